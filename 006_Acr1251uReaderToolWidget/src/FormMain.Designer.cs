namespace Acr1251uReaderToolWidget
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.ACR1251ConnectionPanel = new Acr1251uReaderToolWidget.UICustomConnectionPanel();
            this.ACR1251DeviceSettingsPanel = new Acr1251uReaderToolWidget.UICustomDeviceSettings();
            this.TabControlTransmit = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.ACR1251DeviceTransmitPanel = new Acr1251uReaderToolWidget.UICustomDeviceTransmit();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.ACR1251DirectTransmitPanel = new Acr1251uReaderToolWidget.UICustomDirectTransmit();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.ACR1251ApduTransmitPanel = new Acr1251uReaderToolWidget.UICustomApduTransmit();
            this.TabPageNdefTool = new System.Windows.Forms.TabPage();
            this.Acr1251NdefToolPanel = new Acr1251uReaderToolWidget.UICustomNdefTool();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.TabControlTransmit.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.TabPageNdefTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.TabControlTransmit);
            this.splitContainer1.Size = new System.Drawing.Size(896, 628);
            this.splitContainer1.SplitterDistance = 244;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.ACR1251ConnectionPanel);
            this.splitContainer2.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ACR1251DeviceSettingsPanel);
            this.splitContainer2.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainer2.Size = new System.Drawing.Size(896, 244);
            this.splitContainer2.SplitterDistance = 386;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;
            // 
            // ACR1251ConnectionPanel
            // 
            this.ACR1251ConnectionPanel.BackColor = System.Drawing.Color.White;
            this.ACR1251ConnectionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ACR1251ConnectionPanel.Location = new System.Drawing.Point(3, 3);
            this.ACR1251ConnectionPanel.Name = "ACR1251ConnectionPanel";
            this.ACR1251ConnectionPanel.Size = new System.Drawing.Size(380, 238);
            this.ACR1251ConnectionPanel.TabIndex = 0;
            this.ACR1251ConnectionPanel.Load += new System.EventHandler(this.ACR1251ConnectionPanel_Load);
            // 
            // ACR1251DeviceSettingsPanel
            // 
            this.ACR1251DeviceSettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ACR1251DeviceSettingsPanel.Location = new System.Drawing.Point(3, 3);
            this.ACR1251DeviceSettingsPanel.Name = "ACR1251DeviceSettingsPanel";
            this.ACR1251DeviceSettingsPanel.SelectedBuzzerDuration = 0;
            this.ACR1251DeviceSettingsPanel.SelectedTab = Acr1251uReaderToolWidget.DEVICE_SETTINGS_TABS.Information;
            this.ACR1251DeviceSettingsPanel.Size = new System.Drawing.Size(503, 238);
            this.ACR1251DeviceSettingsPanel.TabIndex = 0;
            // 
            // TabControlTransmit
            // 
            this.TabControlTransmit.Controls.Add(this.tabPage5);
            this.TabControlTransmit.Controls.Add(this.tabPage6);
            this.TabControlTransmit.Controls.Add(this.tabPage7);
            this.TabControlTransmit.Controls.Add(this.TabPageNdefTool);
            this.TabControlTransmit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabControlTransmit.Location = new System.Drawing.Point(0, 0);
            this.TabControlTransmit.Name = "TabControlTransmit";
            this.TabControlTransmit.SelectedIndex = 0;
            this.TabControlTransmit.Size = new System.Drawing.Size(896, 383);
            this.TabControlTransmit.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.ACR1251DeviceTransmitPanel);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(888, 357);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "Control Transmit";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // ACR1251DeviceTransmitPanel
            // 
            this.ACR1251DeviceTransmitPanel.BackColor = System.Drawing.Color.White;
            this.ACR1251DeviceTransmitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ACR1251DeviceTransmitPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ACR1251DeviceTransmitPanel.Location = new System.Drawing.Point(3, 3);
            this.ACR1251DeviceTransmitPanel.Name = "ACR1251DeviceTransmitPanel";
            this.ACR1251DeviceTransmitPanel.Size = new System.Drawing.Size(882, 351);
            this.ACR1251DeviceTransmitPanel.TabIndex = 0;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.ACR1251DirectTransmitPanel);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(888, 357);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "Direct Transmit";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // ACR1251DirectTransmitPanel
            // 
            this.ACR1251DirectTransmitPanel.BackColor = System.Drawing.Color.White;
            this.ACR1251DirectTransmitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ACR1251DirectTransmitPanel.Location = new System.Drawing.Point(3, 3);
            this.ACR1251DirectTransmitPanel.Name = "ACR1251DirectTransmitPanel";
            this.ACR1251DirectTransmitPanel.Size = new System.Drawing.Size(882, 351);
            this.ACR1251DirectTransmitPanel.TabIndex = 0;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.ACR1251ApduTransmitPanel);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(888, 357);
            this.tabPage7.TabIndex = 2;
            this.tabPage7.Text = "APDU Transmit";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // ACR1251ApduTransmitPanel
            // 
            this.ACR1251ApduTransmitPanel.BackColor = System.Drawing.Color.White;
            this.ACR1251ApduTransmitPanel.Controller = null;
            this.ACR1251ApduTransmitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ACR1251ApduTransmitPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ACR1251ApduTransmitPanel.Location = new System.Drawing.Point(3, 3);
            this.ACR1251ApduTransmitPanel.Name = "ACR1251ApduTransmitPanel";
            this.ACR1251ApduTransmitPanel.Size = new System.Drawing.Size(882, 351);
            this.ACR1251ApduTransmitPanel.TabIndex = 0;
            // 
            // TabPageNdefTool
            // 
            this.TabPageNdefTool.AutoScroll = true;
            this.TabPageNdefTool.Controls.Add(this.Acr1251NdefToolPanel);
            this.TabPageNdefTool.Location = new System.Drawing.Point(4, 22);
            this.TabPageNdefTool.Name = "TabPageNdefTool";
            this.TabPageNdefTool.Padding = new System.Windows.Forms.Padding(3);
            this.TabPageNdefTool.Size = new System.Drawing.Size(888, 357);
            this.TabPageNdefTool.TabIndex = 3;
            this.TabPageNdefTool.Text = "NDEF Tool";
            this.TabPageNdefTool.UseVisualStyleBackColor = true;
            // 
            // Acr1251NdefToolPanel
            // 
            this.Acr1251NdefToolPanel.controller = null;
            this.Acr1251NdefToolPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Acr1251NdefToolPanel.Location = new System.Drawing.Point(3, 3);
            this.Acr1251NdefToolPanel.Name = "Acr1251NdefToolPanel";
            this.Acr1251NdefToolPanel.nfcController = null;
            this.Acr1251NdefToolPanel.Size = new System.Drawing.Size(882, 351);
            this.Acr1251NdefToolPanel.TabIndex = 0;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(896, 628);
            this.Controls.Add(this.splitContainer1);
            this.KeyPreview = true;
            this.Name = "FormMain";
            this.Text = "FormMain";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.TabControlTransmit.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.TabPageNdefTool.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private UICustomDeviceSettings ACR1251DeviceSettingsPanel;
        private System.Windows.Forms.TabControl TabControlTransmit;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private UICustomDirectTransmit ACR1251DirectTransmitPanel;
        private System.Windows.Forms.TabPage tabPage7;
        private UICustomApduTransmit ACR1251ApduTransmitPanel;
        private UICustomConnectionPanel ACR1251ConnectionPanel;
        private UICustomDeviceTransmit ACR1251DeviceTransmitPanel;
        private System.Windows.Forms.TabPage TabPageNdefTool;
        private UICustomNdefTool Acr1251NdefToolPanel;
    }
}
