namespace Acos6SamCardToolWidget
{
    partial class CustomPanelFilePropertiesTransparentEF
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPanelFilePropertiesTransparentEF));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexFileSize = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.ComboBoxLifeCycleStates = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.DataGridViewHexShortFileId = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.DataGridViewHexFileID = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexFileSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexShortFileId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexFileID)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.DataGridViewHexFileSize);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.ComboBoxLifeCycleStates);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.DataGridViewHexShortFileId);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.DataGridViewHexFileID);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // DataGridViewHexFileSize
            // 
            this.DataGridViewHexFileSize.AccessibleDescription = null;
            this.DataGridViewHexFileSize.AccessibleName = null;
            this.DataGridViewHexFileSize.AllowUserToAddRows = false;
            this.DataGridViewHexFileSize.AllowUserToDeleteRows = false;
            this.DataGridViewHexFileSize.AllowUserToResizeColumns = false;
            this.DataGridViewHexFileSize.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexFileSize, "DataGridViewHexFileSize");
            this.DataGridViewHexFileSize.AutoResize = true;
            this.DataGridViewHexFileSize.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexFileSize.BackgroundImage = null;
            this.DataGridViewHexFileSize.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexFileSize.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexFileSize.ColumnHeadersVisible = false;
            this.DataGridViewHexFileSize.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexFileSize.Font = null;
            this.DataGridViewHexFileSize.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexFileSize.Name = "DataGridViewHexFileSize";
            this.DataGridViewHexFileSize.NumberOfColumns = 0;
            this.DataGridViewHexFileSize.NumberOfEnabledCells = 0;
            this.DataGridViewHexFileSize.NumberOfRows = 0;
            this.DataGridViewHexFileSize.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexFileSize.RowHeadersVisible = false;
            this.DataGridViewHexFileSize.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexFileSize.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexFileSize.ShowCellErrors = false;
            this.DataGridViewHexFileSize.ShowCellToolTips = false;
            this.DataGridViewHexFileSize.ShowEditingIcon = false;
            this.DataGridViewHexFileSize.ShowRowErrors = false;
            this.DataGridViewHexFileSize.UseColorScheme = true;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // ComboBoxLifeCycleStates
            // 
            this.ComboBoxLifeCycleStates.AccessibleDescription = null;
            this.ComboBoxLifeCycleStates.AccessibleName = null;
            resources.ApplyResources(this.ComboBoxLifeCycleStates, "ComboBoxLifeCycleStates");
            this.ComboBoxLifeCycleStates.BackgroundImage = null;
            this.ComboBoxLifeCycleStates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxLifeCycleStates.Font = null;
            this.ComboBoxLifeCycleStates.FormattingEnabled = true;
            this.ComboBoxLifeCycleStates.Name = "ComboBoxLifeCycleStates";
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Font = null;
            this.label6.Name = "label6";
            // 
            // DataGridViewHexShortFileId
            // 
            this.DataGridViewHexShortFileId.AccessibleDescription = null;
            this.DataGridViewHexShortFileId.AccessibleName = null;
            this.DataGridViewHexShortFileId.AllowUserToAddRows = false;
            this.DataGridViewHexShortFileId.AllowUserToDeleteRows = false;
            this.DataGridViewHexShortFileId.AllowUserToResizeColumns = false;
            this.DataGridViewHexShortFileId.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexShortFileId, "DataGridViewHexShortFileId");
            this.DataGridViewHexShortFileId.AutoResize = true;
            this.DataGridViewHexShortFileId.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexShortFileId.BackgroundImage = null;
            this.DataGridViewHexShortFileId.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexShortFileId.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexShortFileId.ColumnHeadersVisible = false;
            this.DataGridViewHexShortFileId.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexShortFileId.Font = null;
            this.DataGridViewHexShortFileId.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexShortFileId.Name = "DataGridViewHexShortFileId";
            this.DataGridViewHexShortFileId.NumberOfColumns = 0;
            this.DataGridViewHexShortFileId.NumberOfEnabledCells = 0;
            this.DataGridViewHexShortFileId.NumberOfRows = 0;
            this.DataGridViewHexShortFileId.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexShortFileId.RowHeadersVisible = false;
            this.DataGridViewHexShortFileId.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexShortFileId.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexShortFileId.ShowCellErrors = false;
            this.DataGridViewHexShortFileId.ShowCellToolTips = false;
            this.DataGridViewHexShortFileId.ShowEditingIcon = false;
            this.DataGridViewHexShortFileId.ShowRowErrors = false;
            this.DataGridViewHexShortFileId.UseColorScheme = true;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // DataGridViewHexFileID
            // 
            this.DataGridViewHexFileID.AccessibleDescription = null;
            this.DataGridViewHexFileID.AccessibleName = null;
            this.DataGridViewHexFileID.AllowUserToAddRows = false;
            this.DataGridViewHexFileID.AllowUserToDeleteRows = false;
            this.DataGridViewHexFileID.AllowUserToResizeColumns = false;
            this.DataGridViewHexFileID.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexFileID, "DataGridViewHexFileID");
            this.DataGridViewHexFileID.AutoResize = true;
            this.DataGridViewHexFileID.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexFileID.BackgroundImage = null;
            this.DataGridViewHexFileID.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexFileID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexFileID.ColumnHeadersVisible = false;
            this.DataGridViewHexFileID.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexFileID.Font = null;
            this.DataGridViewHexFileID.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexFileID.Name = "DataGridViewHexFileID";
            this.DataGridViewHexFileID.NumberOfColumns = 0;
            this.DataGridViewHexFileID.NumberOfEnabledCells = 0;
            this.DataGridViewHexFileID.NumberOfRows = 0;
            this.DataGridViewHexFileID.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexFileID.RowHeadersVisible = false;
            this.DataGridViewHexFileID.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexFileID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexFileID.ShowCellErrors = false;
            this.DataGridViewHexFileID.ShowCellToolTips = false;
            this.DataGridViewHexFileID.ShowEditingIcon = false;
            this.DataGridViewHexFileID.ShowRowErrors = false;
            this.DataGridViewHexFileID.UseColorScheme = true;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // CustomPanelFilePropertiesTransparentEF
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Name = "CustomPanelFilePropertiesTransparentEF";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexFileSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexShortFileId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexFileID)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexFileID;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexShortFileId;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox ComboBoxLifeCycleStates;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexFileSize;
        private System.Windows.Forms.Label label2;

    }
}
