namespace Acos3ContactlessCardToolWidget.ExplorerTool
{
    partial class CustomPanelUserManagementFile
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPanelUserManagementFile));
            this.PanelData = new System.Windows.Forms.Panel();
            this.DataGridViewHexUserDataArea = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.LinkLabelRecord = new System.Windows.Forms.LinkLabel();
            this.LinkLabelBinary = new System.Windows.Forms.LinkLabel();
            this.PanelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexUserDataArea)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelData
            // 
            this.PanelData.AccessibleDescription = null;
            this.PanelData.AccessibleName = null;
            resources.ApplyResources(this.PanelData, "PanelData");
            this.PanelData.BackgroundImage = null;
            this.PanelData.Controls.Add(this.DataGridViewHexUserDataArea);
            this.PanelData.Name = "PanelData";
            // 
            // DataGridViewHexUserDataArea
            // 
            this.DataGridViewHexUserDataArea.AccessibleDescription = null;
            this.DataGridViewHexUserDataArea.AccessibleName = null;
            this.DataGridViewHexUserDataArea.AllowUserToAddRows = false;
            this.DataGridViewHexUserDataArea.AllowUserToDeleteRows = false;
            this.DataGridViewHexUserDataArea.AllowUserToResizeColumns = false;
            this.DataGridViewHexUserDataArea.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexUserDataArea, "DataGridViewHexUserDataArea");
            this.DataGridViewHexUserDataArea.AutoResize = true;
            this.DataGridViewHexUserDataArea.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexUserDataArea.BackgroundImage = null;
            this.DataGridViewHexUserDataArea.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DataGridViewHexUserDataArea.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexUserDataArea.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexUserDataArea.ColumnHeadersVisible = false;
            this.DataGridViewHexUserDataArea.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexUserDataArea.Font = null;
            this.DataGridViewHexUserDataArea.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexUserDataArea.MultiSelect = false;
            this.DataGridViewHexUserDataArea.Name = "DataGridViewHexUserDataArea";
            this.DataGridViewHexUserDataArea.NumberOfColumns = 0;
            this.DataGridViewHexUserDataArea.NumberOfEnabledCells = 0;
            this.DataGridViewHexUserDataArea.NumberOfRows = 0;
            this.DataGridViewHexUserDataArea.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexUserDataArea.RowHeadersVisible = false;
            this.DataGridViewHexUserDataArea.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexUserDataArea.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexUserDataArea.ShowCellErrors = false;
            this.DataGridViewHexUserDataArea.ShowCellToolTips = false;
            this.DataGridViewHexUserDataArea.ShowEditingIcon = false;
            this.DataGridViewHexUserDataArea.ShowRowErrors = false;
            this.DataGridViewHexUserDataArea.UseColorScheme = true;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // LinkLabelRecord
            // 
            this.LinkLabelRecord.AccessibleDescription = null;
            this.LinkLabelRecord.AccessibleName = null;
            resources.ApplyResources(this.LinkLabelRecord, "LinkLabelRecord");
            this.LinkLabelRecord.LinkColor = System.Drawing.Color.Blue;
            this.LinkLabelRecord.Name = "LinkLabelRecord";
            this.LinkLabelRecord.TabStop = true;
            this.LinkLabelRecord.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelRecord_LinkClicked);
            // 
            // LinkLabelBinary
            // 
            this.LinkLabelBinary.AccessibleDescription = null;
            this.LinkLabelBinary.AccessibleName = null;
            resources.ApplyResources(this.LinkLabelBinary, "LinkLabelBinary");
            this.LinkLabelBinary.LinkColor = System.Drawing.Color.Blue;
            this.LinkLabelBinary.Name = "LinkLabelBinary";
            this.LinkLabelBinary.TabStop = true;
            this.LinkLabelBinary.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelBinary_LinkClicked);
            // 
            // CustomPanelUserManagementFile
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.LinkLabelRecord);
            this.Controls.Add(this.LinkLabelBinary);
            this.Controls.Add(this.PanelData);
            this.Controls.Add(this.label1);
            this.Name = "CustomPanelUserManagementFile";
            this.PanelData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexUserDataArea)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel PanelData;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexUserDataArea;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel LinkLabelBinary;
        private System.Windows.Forms.LinkLabel LinkLabelRecord;
    }
}
