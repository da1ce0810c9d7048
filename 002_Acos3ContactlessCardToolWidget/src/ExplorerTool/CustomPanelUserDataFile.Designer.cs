namespace Acos3ContactlessCardToolWidget.ExplorerTool
{
	partial class CustomPanelUserDataFile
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

        #region Windows form designer & code
            
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPanelUserDataFile));
            this.PanelData = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CheckBoxWriteAC2 = new System.Windows.Forms.CheckBox();
            this.CheckBoxWriteSM = new System.Windows.Forms.CheckBox();
            this.CheckBoxWriteAC5 = new System.Windows.Forms.CheckBox();
            this.CheckBoxWriteAC4 = new System.Windows.Forms.CheckBox();
            this.CheckBoxWriteAC3 = new System.Windows.Forms.CheckBox();
            this.CheckBoxWriteAC1 = new System.Windows.Forms.CheckBox();
            this.CheckBoxWritePIN = new System.Windows.Forms.CheckBox();
            this.CheckBoxWriteIC = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CheckBoxReadAC2 = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadSM = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadAC5 = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadAC4 = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadAC3 = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadAC1 = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadPIN = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadIC = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DataGridViewHexRecord = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.LinkLabelUpdate = new System.Windows.Forms.LinkLabel();
            this.PanelData.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelData
            // 
            this.PanelData.AccessibleDescription = null;
            this.PanelData.AccessibleName = null;
            resources.ApplyResources(this.PanelData, "PanelData");
            this.PanelData.BackgroundImage = null;
            this.PanelData.Controls.Add(this.groupBox1);
            this.PanelData.Controls.Add(this.groupBox2);
            this.PanelData.Controls.Add(this.label2);
            this.PanelData.Controls.Add(this.DataGridViewHexRecord);
            this.PanelData.Name = "PanelData";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.CheckBoxWriteAC2);
            this.groupBox1.Controls.Add(this.CheckBoxWriteSM);
            this.groupBox1.Controls.Add(this.CheckBoxWriteAC5);
            this.groupBox1.Controls.Add(this.CheckBoxWriteAC4);
            this.groupBox1.Controls.Add(this.CheckBoxWriteAC3);
            this.groupBox1.Controls.Add(this.CheckBoxWriteAC1);
            this.groupBox1.Controls.Add(this.CheckBoxWritePIN);
            this.groupBox1.Controls.Add(this.CheckBoxWriteIC);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // CheckBoxWriteAC2
            // 
            this.CheckBoxWriteAC2.AccessibleDescription = null;
            this.CheckBoxWriteAC2.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteAC2, "CheckBoxWriteAC2");
            this.CheckBoxWriteAC2.BackgroundImage = null;
            this.CheckBoxWriteAC2.Font = null;
            this.CheckBoxWriteAC2.Name = "CheckBoxWriteAC2";
            this.CheckBoxWriteAC2.UseVisualStyleBackColor = true;
            // 
            // CheckBoxWriteSM
            // 
            this.CheckBoxWriteSM.AccessibleDescription = null;
            this.CheckBoxWriteSM.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteSM, "CheckBoxWriteSM");
            this.CheckBoxWriteSM.BackgroundImage = null;
            this.CheckBoxWriteSM.Font = null;
            this.CheckBoxWriteSM.Name = "CheckBoxWriteSM";
            this.CheckBoxWriteSM.UseVisualStyleBackColor = true;
            // 
            // CheckBoxWriteAC5
            // 
            this.CheckBoxWriteAC5.AccessibleDescription = null;
            this.CheckBoxWriteAC5.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteAC5, "CheckBoxWriteAC5");
            this.CheckBoxWriteAC5.BackgroundImage = null;
            this.CheckBoxWriteAC5.Font = null;
            this.CheckBoxWriteAC5.Name = "CheckBoxWriteAC5";
            this.CheckBoxWriteAC5.UseVisualStyleBackColor = true;
            // 
            // CheckBoxWriteAC4
            // 
            this.CheckBoxWriteAC4.AccessibleDescription = null;
            this.CheckBoxWriteAC4.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteAC4, "CheckBoxWriteAC4");
            this.CheckBoxWriteAC4.BackgroundImage = null;
            this.CheckBoxWriteAC4.Font = null;
            this.CheckBoxWriteAC4.Name = "CheckBoxWriteAC4";
            this.CheckBoxWriteAC4.UseVisualStyleBackColor = true;
            // 
            // CheckBoxWriteAC3
            // 
            this.CheckBoxWriteAC3.AccessibleDescription = null;
            this.CheckBoxWriteAC3.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteAC3, "CheckBoxWriteAC3");
            this.CheckBoxWriteAC3.BackgroundImage = null;
            this.CheckBoxWriteAC3.Font = null;
            this.CheckBoxWriteAC3.Name = "CheckBoxWriteAC3";
            this.CheckBoxWriteAC3.UseVisualStyleBackColor = true;
            // 
            // CheckBoxWriteAC1
            // 
            this.CheckBoxWriteAC1.AccessibleDescription = null;
            this.CheckBoxWriteAC1.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteAC1, "CheckBoxWriteAC1");
            this.CheckBoxWriteAC1.BackgroundImage = null;
            this.CheckBoxWriteAC1.Font = null;
            this.CheckBoxWriteAC1.Name = "CheckBoxWriteAC1";
            this.CheckBoxWriteAC1.UseVisualStyleBackColor = true;
            // 
            // CheckBoxWritePIN
            // 
            this.CheckBoxWritePIN.AccessibleDescription = null;
            this.CheckBoxWritePIN.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWritePIN, "CheckBoxWritePIN");
            this.CheckBoxWritePIN.BackgroundImage = null;
            this.CheckBoxWritePIN.Font = null;
            this.CheckBoxWritePIN.Name = "CheckBoxWritePIN";
            this.CheckBoxWritePIN.UseVisualStyleBackColor = true;
            // 
            // CheckBoxWriteIC
            // 
            this.CheckBoxWriteIC.AccessibleDescription = null;
            this.CheckBoxWriteIC.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteIC, "CheckBoxWriteIC");
            this.CheckBoxWriteIC.BackgroundImage = null;
            this.CheckBoxWriteIC.Font = null;
            this.CheckBoxWriteIC.Name = "CheckBoxWriteIC";
            this.CheckBoxWriteIC.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.CheckBoxReadAC2);
            this.groupBox2.Controls.Add(this.CheckBoxReadSM);
            this.groupBox2.Controls.Add(this.CheckBoxReadAC5);
            this.groupBox2.Controls.Add(this.CheckBoxReadAC4);
            this.groupBox2.Controls.Add(this.CheckBoxReadAC3);
            this.groupBox2.Controls.Add(this.CheckBoxReadAC1);
            this.groupBox2.Controls.Add(this.CheckBoxReadPIN);
            this.groupBox2.Controls.Add(this.CheckBoxReadIC);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // CheckBoxReadAC2
            // 
            this.CheckBoxReadAC2.AccessibleDescription = null;
            this.CheckBoxReadAC2.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadAC2, "CheckBoxReadAC2");
            this.CheckBoxReadAC2.BackgroundImage = null;
            this.CheckBoxReadAC2.Font = null;
            this.CheckBoxReadAC2.Name = "CheckBoxReadAC2";
            this.CheckBoxReadAC2.UseVisualStyleBackColor = true;
            // 
            // CheckBoxReadSM
            // 
            this.CheckBoxReadSM.AccessibleDescription = null;
            this.CheckBoxReadSM.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadSM, "CheckBoxReadSM");
            this.CheckBoxReadSM.BackgroundImage = null;
            this.CheckBoxReadSM.Font = null;
            this.CheckBoxReadSM.Name = "CheckBoxReadSM";
            this.CheckBoxReadSM.UseVisualStyleBackColor = true;
            // 
            // CheckBoxReadAC5
            // 
            this.CheckBoxReadAC5.AccessibleDescription = null;
            this.CheckBoxReadAC5.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadAC5, "CheckBoxReadAC5");
            this.CheckBoxReadAC5.BackgroundImage = null;
            this.CheckBoxReadAC5.Font = null;
            this.CheckBoxReadAC5.Name = "CheckBoxReadAC5";
            this.CheckBoxReadAC5.UseVisualStyleBackColor = true;
            // 
            // CheckBoxReadAC4
            // 
            this.CheckBoxReadAC4.AccessibleDescription = null;
            this.CheckBoxReadAC4.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadAC4, "CheckBoxReadAC4");
            this.CheckBoxReadAC4.BackgroundImage = null;
            this.CheckBoxReadAC4.Font = null;
            this.CheckBoxReadAC4.Name = "CheckBoxReadAC4";
            this.CheckBoxReadAC4.UseVisualStyleBackColor = true;
            // 
            // CheckBoxReadAC3
            // 
            this.CheckBoxReadAC3.AccessibleDescription = null;
            this.CheckBoxReadAC3.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadAC3, "CheckBoxReadAC3");
            this.CheckBoxReadAC3.BackgroundImage = null;
            this.CheckBoxReadAC3.Font = null;
            this.CheckBoxReadAC3.Name = "CheckBoxReadAC3";
            this.CheckBoxReadAC3.UseVisualStyleBackColor = true;
            // 
            // CheckBoxReadAC1
            // 
            this.CheckBoxReadAC1.AccessibleDescription = null;
            this.CheckBoxReadAC1.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadAC1, "CheckBoxReadAC1");
            this.CheckBoxReadAC1.BackgroundImage = null;
            this.CheckBoxReadAC1.Font = null;
            this.CheckBoxReadAC1.Name = "CheckBoxReadAC1";
            this.CheckBoxReadAC1.UseVisualStyleBackColor = true;
            // 
            // CheckBoxReadPIN
            // 
            this.CheckBoxReadPIN.AccessibleDescription = null;
            this.CheckBoxReadPIN.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadPIN, "CheckBoxReadPIN");
            this.CheckBoxReadPIN.BackgroundImage = null;
            this.CheckBoxReadPIN.Font = null;
            this.CheckBoxReadPIN.Name = "CheckBoxReadPIN";
            this.CheckBoxReadPIN.UseVisualStyleBackColor = true;
            // 
            // CheckBoxReadIC
            // 
            this.CheckBoxReadIC.AccessibleDescription = null;
            this.CheckBoxReadIC.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadIC, "CheckBoxReadIC");
            this.CheckBoxReadIC.BackgroundImage = null;
            this.CheckBoxReadIC.Font = null;
            this.CheckBoxReadIC.Name = "CheckBoxReadIC";
            this.CheckBoxReadIC.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // DataGridViewHexRecord
            // 
            this.DataGridViewHexRecord.AccessibleDescription = null;
            this.DataGridViewHexRecord.AccessibleName = null;
            this.DataGridViewHexRecord.AllowUserToAddRows = false;
            this.DataGridViewHexRecord.AllowUserToDeleteRows = false;
            this.DataGridViewHexRecord.AllowUserToResizeColumns = false;
            this.DataGridViewHexRecord.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexRecord, "DataGridViewHexRecord");
            this.DataGridViewHexRecord.AutoResize = true;
            this.DataGridViewHexRecord.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexRecord.BackgroundImage = null;
            this.DataGridViewHexRecord.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexRecord.ColumnHeadersVisible = false;
            this.DataGridViewHexRecord.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexRecord.Font = null;
            this.DataGridViewHexRecord.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexRecord.Name = "DataGridViewHexRecord";
            this.DataGridViewHexRecord.NumberOfColumns = 0;
            this.DataGridViewHexRecord.NumberOfEnabledCells = 0;
            this.DataGridViewHexRecord.NumberOfRows = 0;
            this.DataGridViewHexRecord.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexRecord.RowHeadersVisible = false;
            this.DataGridViewHexRecord.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexRecord.ShowCellErrors = false;
            this.DataGridViewHexRecord.ShowCellToolTips = false;
            this.DataGridViewHexRecord.ShowEditingIcon = false;
            this.DataGridViewHexRecord.ShowRowErrors = false;
            this.DataGridViewHexRecord.UseColorScheme = true;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // LinkLabelUpdate
            // 
            this.LinkLabelUpdate.AccessibleDescription = null;
            this.LinkLabelUpdate.AccessibleName = null;
            resources.ApplyResources(this.LinkLabelUpdate, "LinkLabelUpdate");
            this.LinkLabelUpdate.LinkColor = System.Drawing.Color.Blue;
            this.LinkLabelUpdate.Name = "LinkLabelUpdate";
            this.LinkLabelUpdate.TabStop = true;
            this.LinkLabelUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelUpdate_LinkClicked);
            // 
            // CustomPanelUserDataFile
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.LinkLabelUpdate);
            this.Controls.Add(this.PanelData);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.Name = "CustomPanelUserDataFile";
            this.PanelData.ResumeLayout(false);
            this.PanelData.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion
		
		private System.Windows.Forms.Panel PanelData;
		private System.Windows.Forms.Label label2;
		private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRecord;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox CheckBoxReadAC2;
		private System.Windows.Forms.CheckBox CheckBoxReadSM;
		private System.Windows.Forms.CheckBox CheckBoxReadAC5;
		private System.Windows.Forms.CheckBox CheckBoxReadAC4;
		private System.Windows.Forms.CheckBox CheckBoxReadAC3;
		private System.Windows.Forms.CheckBox CheckBoxReadAC1;
		private System.Windows.Forms.CheckBox CheckBoxReadPIN;
		private System.Windows.Forms.CheckBox CheckBoxReadIC;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox CheckBoxWriteAC2;
		private System.Windows.Forms.CheckBox CheckBoxWriteSM;
		private System.Windows.Forms.CheckBox CheckBoxWriteAC5;
		private System.Windows.Forms.CheckBox CheckBoxWriteAC4;
		private System.Windows.Forms.CheckBox CheckBoxWriteAC3;
		private System.Windows.Forms.CheckBox CheckBoxWriteAC1;
		private System.Windows.Forms.CheckBox CheckBoxWritePIN;
		private System.Windows.Forms.CheckBox CheckBoxWriteIC;
		private System.Windows.Forms.LinkLabel LinkLabelUpdate;
    }
}
