namespace Acos6SamCardToolWidget
{
    partial class FormGetFileInformation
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGetFileInformation));
            this.DataGridViewHexFileIndex = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.ButtonGetInfo = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexFileIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // DataGridViewHexFileIndex
            // 
            this.DataGridViewHexFileIndex.AccessibleDescription = null;
            this.DataGridViewHexFileIndex.AccessibleName = null;
            this.DataGridViewHexFileIndex.AllowUserToAddRows = false;
            this.DataGridViewHexFileIndex.AllowUserToDeleteRows = false;
            this.DataGridViewHexFileIndex.AllowUserToResizeColumns = false;
            this.DataGridViewHexFileIndex.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexFileIndex, "DataGridViewHexFileIndex");
            this.DataGridViewHexFileIndex.AutoResize = true;
            this.DataGridViewHexFileIndex.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexFileIndex.BackgroundImage = null;
            this.DataGridViewHexFileIndex.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexFileIndex.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexFileIndex.ColumnHeadersVisible = false;
            this.DataGridViewHexFileIndex.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexFileIndex.Font = null;
            this.DataGridViewHexFileIndex.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexFileIndex.Name = "DataGridViewHexFileIndex";
            this.DataGridViewHexFileIndex.NumberOfColumns = 0;
            this.DataGridViewHexFileIndex.NumberOfEnabledCells = 0;
            this.DataGridViewHexFileIndex.NumberOfRows = 0;
            this.DataGridViewHexFileIndex.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexFileIndex.RowHeadersVisible = false;
            this.DataGridViewHexFileIndex.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexFileIndex.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexFileIndex.ShowCellErrors = false;
            this.DataGridViewHexFileIndex.ShowCellToolTips = false;
            this.DataGridViewHexFileIndex.ShowEditingIcon = false;
            this.DataGridViewHexFileIndex.ShowRowErrors = false;
            this.DataGridViewHexFileIndex.UseColorScheme = true;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // ButtonGetInfo
            // 
            this.ButtonGetInfo.AccessibleDescription = null;
            this.ButtonGetInfo.AccessibleName = null;
            resources.ApplyResources(this.ButtonGetInfo, "ButtonGetInfo");
            this.ButtonGetInfo.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonGetInfo.BackgroundImage = null;
            this.ButtonGetInfo.Font = null;
            this.ButtonGetInfo.Name = "ButtonGetInfo";
            this.ButtonGetInfo.UseVisualStyleBackColor = false;
            this.ButtonGetInfo.Click += new System.EventHandler(this.ButtonGetInfo_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.AccessibleDescription = null;
            this.ButtonCancel.AccessibleName = null;
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCancel.BackgroundImage = null;
            this.ButtonCancel.Font = null;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // FormGetFileInformation
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.ButtonGetInfo);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DataGridViewHexFileIndex);
            this.Icon = null;
            this.Name = "FormGetFileInformation";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexFileIndex)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexFileIndex;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button ButtonGetInfo;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
