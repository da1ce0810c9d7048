namespace Acr1251uReaderToolWidget
{
    partial class UICustomApduTransmit
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.PanelApduTransmit = new System.Windows.Forms.Panel();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.PanelDataIn = new System.Windows.Forms.Panel();
            this.DataGridViewHexData = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexLe = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.DataGridViewHexApdu = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.panel18 = new System.Windows.Forms.Panel();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.ToolStripButtonTransmit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonClear = new System.Windows.Forms.ToolStripButton();
            this.label13 = new System.Windows.Forms.Label();
            this.ListViewLogs = new System.Windows.Forms.ListView();
            this.colLogId = new System.Windows.Forms.ColumnHeader();
            this.colApduCommand = new System.Windows.Forms.ColumnHeader();
            this.colApduLe = new System.Windows.Forms.ColumnHeader();
            this.colDataIn = new System.Windows.Forms.ColumnHeader();
            this.colDataOut = new System.Windows.Forms.ColumnHeader();
            this.colSWCode = new System.Windows.Forms.ColumnHeader();
            this.colStatusInfo = new System.Windows.Forms.ColumnHeader();
            this.toolStrip6 = new System.Windows.Forms.ToolStrip();
            this.ToolStripButtonClearLogs = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonExportLogs = new System.Windows.Forms.ToolStripButton();
            this.label14 = new System.Windows.Forms.Label();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.PanelApduTransmit.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.PanelDataIn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexData)).BeginInit();
            this.groupBox17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexLe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexApdu)).BeginInit();
            this.panel18.SuspendLayout();
            this.toolStrip5.SuspendLayout();
            this.toolStrip6.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.PanelApduTransmit);
            this.splitContainer5.Panel1.Controls.Add(this.label13);
            this.splitContainer5.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.ListViewLogs);
            this.splitContainer5.Panel2.Controls.Add(this.toolStrip6);
            this.splitContainer5.Panel2.Controls.Add(this.label14);
            this.splitContainer5.Panel2.Padding = new System.Windows.Forms.Padding(3);
            this.splitContainer5.Size = new System.Drawing.Size(832, 333);
            this.splitContainer5.SplitterDistance = 138;
            this.splitContainer5.TabIndex = 4;
            // 
            // PanelApduTransmit
            // 
            this.PanelApduTransmit.BackColor = System.Drawing.Color.White;
            this.PanelApduTransmit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelApduTransmit.Controls.Add(this.groupBox11);
            this.PanelApduTransmit.Controls.Add(this.groupBox17);
            this.PanelApduTransmit.Controls.Add(this.panel18);
            this.PanelApduTransmit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelApduTransmit.Location = new System.Drawing.Point(3, 20);
            this.PanelApduTransmit.Name = "PanelApduTransmit";
            this.PanelApduTransmit.Padding = new System.Windows.Forms.Padding(3);
            this.PanelApduTransmit.Size = new System.Drawing.Size(826, 115);
            this.PanelApduTransmit.TabIndex = 7;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.PanelDataIn);
            this.groupBox11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox11.Location = new System.Drawing.Point(231, 3);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(590, 82);
            this.groupBox11.TabIndex = 22;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Data In";
            // 
            // PanelDataIn
            // 
            this.PanelDataIn.Controls.Add(this.DataGridViewHexData);
            this.PanelDataIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelDataIn.Location = new System.Drawing.Point(3, 17);
            this.PanelDataIn.Name = "PanelDataIn";
            this.PanelDataIn.Padding = new System.Windows.Forms.Padding(3);
            this.PanelDataIn.Size = new System.Drawing.Size(584, 62);
            this.PanelDataIn.TabIndex = 1;
            this.PanelDataIn.Resize += new System.EventHandler(this.PanelDataIn_Resize);
            // 
            // DataGridViewHexData
            // 
            this.DataGridViewHexData.AllowUserToAddRows = false;
            this.DataGridViewHexData.AllowUserToDeleteRows = false;
            this.DataGridViewHexData.AllowUserToResizeColumns = false;
            this.DataGridViewHexData.AllowUserToResizeRows = false;
            this.DataGridViewHexData.AutoResize = true;
            this.DataGridViewHexData.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexData.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexData.ColumnHeadersVisible = false;
            this.DataGridViewHexData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexData.HexGridDisplayMode = ((RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode)(0));
            this.DataGridViewHexData.Location = new System.Drawing.Point(3, 3);
            this.DataGridViewHexData.Name = "DataGridViewHexData";
            this.DataGridViewHexData.NumberOfColumns = 0;
            this.DataGridViewHexData.NumberOfEnabledCells = 0;
            this.DataGridViewHexData.NumberOfRows = 0;
            this.DataGridViewHexData.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexData.RowHeadersVisible = false;
            this.DataGridViewHexData.RowHeadersWidth = 50;
            this.DataGridViewHexData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewHexData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexData.ShowCellErrors = false;
            this.DataGridViewHexData.ShowCellToolTips = false;
            this.DataGridViewHexData.ShowEditingIcon = false;
            this.DataGridViewHexData.ShowRowErrors = false;
            this.DataGridViewHexData.Size = new System.Drawing.Size(578, 25);
            this.DataGridViewHexData.TabIndex = 3;
            this.DataGridViewHexData.UseColorScheme = true;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.DataGridViewHexLe);
            this.groupBox17.Controls.Add(this.DataGridViewHexApdu);
            this.groupBox17.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox17.Location = new System.Drawing.Point(3, 3);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(228, 82);
            this.groupBox17.TabIndex = 0;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "APDU Command";
            // 
            // DataGridViewHexLe
            // 
            this.DataGridViewHexLe.AllowUserToAddRows = false;
            this.DataGridViewHexLe.AllowUserToDeleteRows = false;
            this.DataGridViewHexLe.AllowUserToResizeColumns = false;
            this.DataGridViewHexLe.AllowUserToResizeRows = false;
            this.DataGridViewHexLe.AutoResize = true;
            this.DataGridViewHexLe.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexLe.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexLe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexLe.ColumnHeadersVisible = false;
            this.DataGridViewHexLe.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexLe.HexGridDisplayMode = ((RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode)(0));
            this.DataGridViewHexLe.Location = new System.Drawing.Point(182, 20);
            this.DataGridViewHexLe.Name = "DataGridViewHexLe";
            this.DataGridViewHexLe.NumberOfColumns = 0;
            this.DataGridViewHexLe.NumberOfEnabledCells = 0;
            this.DataGridViewHexLe.NumberOfRows = 0;
            this.DataGridViewHexLe.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexLe.RowHeadersVisible = false;
            this.DataGridViewHexLe.RowHeadersWidth = 50;
            this.DataGridViewHexLe.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexLe.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewHexLe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexLe.ShowCellErrors = false;
            this.DataGridViewHexLe.ShowCellToolTips = false;
            this.DataGridViewHexLe.ShowEditingIcon = false;
            this.DataGridViewHexLe.ShowRowErrors = false;
            this.DataGridViewHexLe.Size = new System.Drawing.Size(32, 25);
            this.DataGridViewHexLe.TabIndex = 3;
            this.DataGridViewHexLe.UseColorScheme = true;
            // 
            // DataGridViewHexApdu
            // 
            this.DataGridViewHexApdu.AllowUserToAddRows = false;
            this.DataGridViewHexApdu.AllowUserToDeleteRows = false;
            this.DataGridViewHexApdu.AllowUserToResizeColumns = false;
            this.DataGridViewHexApdu.AllowUserToResizeRows = false;
            this.DataGridViewHexApdu.AutoResize = true;
            this.DataGridViewHexApdu.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexApdu.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexApdu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexApdu.ColumnHeadersVisible = false;
            this.DataGridViewHexApdu.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexApdu.HexGridDisplayMode = ((RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode)(0));
            this.DataGridViewHexApdu.Location = new System.Drawing.Point(10, 20);
            this.DataGridViewHexApdu.Name = "DataGridViewHexApdu";
            this.DataGridViewHexApdu.NumberOfColumns = 0;
            this.DataGridViewHexApdu.NumberOfEnabledCells = 0;
            this.DataGridViewHexApdu.NumberOfRows = 0;
            this.DataGridViewHexApdu.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexApdu.RowHeadersVisible = false;
            this.DataGridViewHexApdu.RowHeadersWidth = 50;
            this.DataGridViewHexApdu.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexApdu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewHexApdu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexApdu.ShowCellErrors = false;
            this.DataGridViewHexApdu.ShowCellToolTips = false;
            this.DataGridViewHexApdu.ShowEditingIcon = false;
            this.DataGridViewHexApdu.ShowRowErrors = false;
            this.DataGridViewHexApdu.Size = new System.Drawing.Size(157, 25);
            this.DataGridViewHexApdu.TabIndex = 1;
            this.DataGridViewHexApdu.UseColorScheme = true;
            this.DataGridViewHexApdu.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewHexApdu_CellValueChanged);
            this.DataGridViewHexApdu.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexApdu_EventEditEndAtLastCell);
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.toolStrip5);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel18.Location = new System.Drawing.Point(3, 85);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(818, 25);
            this.panel18.TabIndex = 20;
            // 
            // toolStrip5
            // 
            this.toolStrip5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripButtonTransmit,
            this.toolStripSeparator1,
            this.ToolStripButtonClear});
            this.toolStrip5.Location = new System.Drawing.Point(0, 0);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.Size = new System.Drawing.Size(818, 25);
            this.toolStrip5.TabIndex = 6;
            this.toolStrip5.Text = "toolStrip5";
            // 
            // ToolStripButtonTransmit
            // 
            this.ToolStripButtonTransmit.Image = global::Acr1251uReaderToolWidget.Properties.Resources.lightning;
            this.ToolStripButtonTransmit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonTransmit.Name = "ToolStripButtonTransmit";
            this.ToolStripButtonTransmit.Size = new System.Drawing.Size(168, 22);
            this.ToolStripButtonTransmit.Text = "Transmit APDU Command";
            this.ToolStripButtonTransmit.Click += new System.EventHandler(this.ToolStripButtonTransmit_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolStripButtonClear
            // 
            this.ToolStripButtonClear.Image = global::Acr1251uReaderToolWidget.Properties.Resources.textfield;
            this.ToolStripButtonClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonClear.Name = "ToolStripButtonClear";
            this.ToolStripButtonClear.Size = new System.Drawing.Size(54, 22);
            this.ToolStripButtonClear.Text = "Clear";
            this.ToolStripButtonClear.Click += new System.EventHandler(this.ToolStripButtonClear_Click);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Firebrick;
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Dock = System.Windows.Forms.DockStyle.Top;
            this.label13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(3, 3);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(826, 17);
            this.label13.TabIndex = 6;
            this.label13.Text = "APDU Transmit Command";
            // 
            // ListViewLogs
            // 
            this.ListViewLogs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ListViewLogs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLogId,
            this.colApduCommand,
            this.colApduLe,
            this.colDataIn,
            this.colDataOut,
            this.colSWCode,
            this.colStatusInfo});
            this.ListViewLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListViewLogs.FullRowSelect = true;
            this.ListViewLogs.Location = new System.Drawing.Point(3, 45);
            this.ListViewLogs.MultiSelect = false;
            this.ListViewLogs.Name = "ListViewLogs";
            this.ListViewLogs.Size = new System.Drawing.Size(826, 143);
            this.ListViewLogs.TabIndex = 10;
            this.ListViewLogs.UseCompatibleStateImageBehavior = false;
            this.ListViewLogs.View = System.Windows.Forms.View.Details;
            // 
            // colLogId
            // 
            this.colLogId.Width = 43;
            // 
            // colApduCommand
            // 
            this.colApduCommand.Text = "APDU Command";
            // 
            // colApduLe
            // 
            this.colApduLe.Text = "Le";
            // 
            // colDataIn
            // 
            this.colDataIn.Text = "Parameters";
            // 
            // colDataOut
            // 
            this.colDataOut.Text = "Data Received";
            // 
            // colSWCode
            // 
            this.colSWCode.Text = "SW Status";
            // 
            // colStatusInfo
            // 
            this.colStatusInfo.Text = "Status";
            // 
            // toolStrip6
            // 
            this.toolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripButtonClearLogs,
            this.ToolStripButtonExportLogs});
            this.toolStrip6.Location = new System.Drawing.Point(3, 20);
            this.toolStrip6.Name = "toolStrip6";
            this.toolStrip6.Size = new System.Drawing.Size(826, 25);
            this.toolStrip6.TabIndex = 8;
            this.toolStrip6.Text = "toolStrip6";
            // 
            // ToolStripButtonClearLogs
            // 
            this.ToolStripButtonClearLogs.Image = global::Acr1251uReaderToolWidget.Properties.Resources.page_white;
            this.ToolStripButtonClearLogs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonClearLogs.Name = "ToolStripButtonClearLogs";
            this.ToolStripButtonClearLogs.Size = new System.Drawing.Size(82, 22);
            this.ToolStripButtonClearLogs.Text = "Clear Logs";
            this.ToolStripButtonClearLogs.Click += new System.EventHandler(this.ToolStripButtonClearLogs_Click);
            // 
            // ToolStripButtonExportLogs
            // 
            this.ToolStripButtonExportLogs.Image = global::Acr1251uReaderToolWidget.Properties.Resources.page_go;
            this.ToolStripButtonExportLogs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonExportLogs.Name = "ToolStripButtonExportLogs";
            this.ToolStripButtonExportLogs.Size = new System.Drawing.Size(88, 22);
            this.ToolStripButtonExportLogs.Text = "Export Logs";
            this.ToolStripButtonExportLogs.Click += new System.EventHandler(this.ToolStripButtonExportLogs_Click);
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Firebrick;
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label14.Dock = System.Windows.Forms.DockStyle.Top;
            this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(3, 3);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(826, 17);
            this.label14.TabIndex = 9;
            this.label14.Text = "APDU Logs";
            // 
            // UICustomApduTransmit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.splitContainer5);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UICustomApduTransmit";
            this.Size = new System.Drawing.Size(832, 333);
            this.Resize += new System.EventHandler(this.UICustomApduTransmit_Resize);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.Panel2.PerformLayout();
            this.splitContainer5.ResumeLayout(false);
            this.PanelApduTransmit.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.PanelDataIn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexData)).EndInit();
            this.groupBox17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexLe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexApdu)).EndInit();
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            this.toolStrip6.ResumeLayout(false);
            this.toolStrip6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.Panel PanelApduTransmit;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.ToolStrip toolStrip5;
        private System.Windows.Forms.ToolStripButton ToolStripButtonTransmit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton ToolStripButtonClear;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ToolStrip toolStrip6;
        private System.Windows.Forms.ToolStripButton ToolStripButtonClearLogs;
        private System.Windows.Forms.ToolStripButton ToolStripButtonExportLogs;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ListView ListViewLogs;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexApdu;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexLe;
        private System.Windows.Forms.Panel PanelDataIn;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexData;
        private System.Windows.Forms.ColumnHeader colApduCommand;
        private System.Windows.Forms.ColumnHeader colApduLe;
        private System.Windows.Forms.ColumnHeader colDataIn;
        private System.Windows.Forms.ColumnHeader colStatusInfo;
        private System.Windows.Forms.ColumnHeader colSWCode;
        private System.Windows.Forms.ColumnHeader colLogId;
        private System.Windows.Forms.ColumnHeader colDataOut;



    }

}
