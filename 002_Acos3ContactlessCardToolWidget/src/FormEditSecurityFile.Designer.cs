namespace Acos3ContactlessCardToolWidget
{
    partial class FormEditSecurityFile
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditSecurityFile));
            this.GroupBoxSecurityKeys = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexIssuerCode = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.DataGridViewHexPIN = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexAC5 = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.DataGridViewHexAC4 = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.DataGridViewHexAC3 = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.DataGridViewHexAC2 = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.DataGridViewHexAC1 = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexRightHalfTerminalKey = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.DataGridViewHexRightHalfCardKey = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexTerminalKey = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.DataGridViewHexCardKey = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonSave = new System.Windows.Forms.Button();
            this.GroupBoxSecurityKeys.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexIssuerCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexPIN)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAC5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAC4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAC3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAC1)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRightHalfTerminalKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRightHalfCardKey)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexTerminalKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexCardKey)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupBoxSecurityKeys
            // 
            this.GroupBoxSecurityKeys.AccessibleDescription = null;
            this.GroupBoxSecurityKeys.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxSecurityKeys, "GroupBoxSecurityKeys");
            this.GroupBoxSecurityKeys.BackgroundImage = null;
            this.GroupBoxSecurityKeys.Controls.Add(this.DataGridViewHexIssuerCode);
            this.GroupBoxSecurityKeys.Controls.Add(this.DataGridViewHexPIN);
            this.GroupBoxSecurityKeys.Controls.Add(this.groupBox4);
            this.GroupBoxSecurityKeys.Controls.Add(this.label4);
            this.GroupBoxSecurityKeys.Controls.Add(this.label5);
            this.GroupBoxSecurityKeys.Controls.Add(this.groupBox3);
            this.GroupBoxSecurityKeys.Controls.Add(this.groupBox2);
            this.GroupBoxSecurityKeys.Controls.Add(this.label1);
            this.GroupBoxSecurityKeys.Controls.Add(this.label3);
            this.GroupBoxSecurityKeys.Controls.Add(this.label15);
            this.GroupBoxSecurityKeys.Controls.Add(this.label18);
            this.GroupBoxSecurityKeys.Controls.Add(this.label10);
            this.GroupBoxSecurityKeys.Controls.Add(this.label11);
            this.GroupBoxSecurityKeys.Controls.Add(this.label7);
            this.GroupBoxSecurityKeys.Controls.Add(this.label8);
            this.GroupBoxSecurityKeys.Controls.Add(this.label2);
            this.GroupBoxSecurityKeys.Font = null;
            this.GroupBoxSecurityKeys.Name = "GroupBoxSecurityKeys";
            this.GroupBoxSecurityKeys.TabStop = false;
            // 
            // DataGridViewHexIssuerCode
            // 
            this.DataGridViewHexIssuerCode.AccessibleDescription = null;
            this.DataGridViewHexIssuerCode.AccessibleName = null;
            this.DataGridViewHexIssuerCode.AllowUserToAddRows = false;
            this.DataGridViewHexIssuerCode.AllowUserToDeleteRows = false;
            this.DataGridViewHexIssuerCode.AllowUserToResizeColumns = false;
            this.DataGridViewHexIssuerCode.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexIssuerCode, "DataGridViewHexIssuerCode");
            this.DataGridViewHexIssuerCode.AutoResize = true;
            this.DataGridViewHexIssuerCode.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexIssuerCode.BackgroundImage = null;
            this.DataGridViewHexIssuerCode.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexIssuerCode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexIssuerCode.ColumnHeadersVisible = false;
            this.DataGridViewHexIssuerCode.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexIssuerCode.Font = null;
            this.DataGridViewHexIssuerCode.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexIssuerCode.Name = "DataGridViewHexIssuerCode";
            this.DataGridViewHexIssuerCode.NumberOfColumns = 0;
            this.DataGridViewHexIssuerCode.NumberOfEnabledCells = 0;
            this.DataGridViewHexIssuerCode.NumberOfRows = 0;
            this.DataGridViewHexIssuerCode.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexIssuerCode.RowHeadersVisible = false;
            this.DataGridViewHexIssuerCode.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexIssuerCode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexIssuerCode.ShowCellErrors = false;
            this.DataGridViewHexIssuerCode.ShowCellToolTips = false;
            this.DataGridViewHexIssuerCode.ShowEditingIcon = false;
            this.DataGridViewHexIssuerCode.ShowRowErrors = false;
            this.DataGridViewHexIssuerCode.UseColorScheme = true;
            this.DataGridViewHexIssuerCode.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexIssuerCode_EventEditEndAtLastCell);
            // 
            // DataGridViewHexPIN
            // 
            this.DataGridViewHexPIN.AccessibleDescription = null;
            this.DataGridViewHexPIN.AccessibleName = null;
            this.DataGridViewHexPIN.AllowUserToAddRows = false;
            this.DataGridViewHexPIN.AllowUserToDeleteRows = false;
            this.DataGridViewHexPIN.AllowUserToResizeColumns = false;
            this.DataGridViewHexPIN.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexPIN, "DataGridViewHexPIN");
            this.DataGridViewHexPIN.AutoResize = true;
            this.DataGridViewHexPIN.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexPIN.BackgroundImage = null;
            this.DataGridViewHexPIN.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexPIN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexPIN.ColumnHeadersVisible = false;
            this.DataGridViewHexPIN.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexPIN.Font = null;
            this.DataGridViewHexPIN.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexPIN.Name = "DataGridViewHexPIN";
            this.DataGridViewHexPIN.NumberOfColumns = 0;
            this.DataGridViewHexPIN.NumberOfEnabledCells = 0;
            this.DataGridViewHexPIN.NumberOfRows = 0;
            this.DataGridViewHexPIN.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexPIN.RowHeadersVisible = false;
            this.DataGridViewHexPIN.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexPIN.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexPIN.ShowCellErrors = false;
            this.DataGridViewHexPIN.ShowCellToolTips = false;
            this.DataGridViewHexPIN.ShowEditingIcon = false;
            this.DataGridViewHexPIN.ShowRowErrors = false;
            this.DataGridViewHexPIN.UseColorScheme = true;
            this.DataGridViewHexPIN.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexPIN_EventEditEndAtLastCell);
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.DataGridViewHexAC5);
            this.groupBox4.Controls.Add(this.DataGridViewHexAC4);
            this.groupBox4.Controls.Add(this.DataGridViewHexAC3);
            this.groupBox4.Controls.Add(this.DataGridViewHexAC2);
            this.groupBox4.Controls.Add(this.DataGridViewHexAC1);
            this.groupBox4.Font = null;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // DataGridViewHexAC5
            // 
            this.DataGridViewHexAC5.AccessibleDescription = null;
            this.DataGridViewHexAC5.AccessibleName = null;
            this.DataGridViewHexAC5.AllowUserToAddRows = false;
            this.DataGridViewHexAC5.AllowUserToDeleteRows = false;
            this.DataGridViewHexAC5.AllowUserToResizeColumns = false;
            this.DataGridViewHexAC5.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexAC5, "DataGridViewHexAC5");
            this.DataGridViewHexAC5.AutoResize = true;
            this.DataGridViewHexAC5.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexAC5.BackgroundImage = null;
            this.DataGridViewHexAC5.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexAC5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexAC5.ColumnHeadersVisible = false;
            this.DataGridViewHexAC5.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexAC5.Font = null;
            this.DataGridViewHexAC5.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexAC5.Name = "DataGridViewHexAC5";
            this.DataGridViewHexAC5.NumberOfColumns = 0;
            this.DataGridViewHexAC5.NumberOfEnabledCells = 0;
            this.DataGridViewHexAC5.NumberOfRows = 0;
            this.DataGridViewHexAC5.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexAC5.RowHeadersVisible = false;
            this.DataGridViewHexAC5.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexAC5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexAC5.ShowCellErrors = false;
            this.DataGridViewHexAC5.ShowCellToolTips = false;
            this.DataGridViewHexAC5.ShowEditingIcon = false;
            this.DataGridViewHexAC5.ShowRowErrors = false;
            this.DataGridViewHexAC5.UseColorScheme = true;
            this.DataGridViewHexAC5.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexAC5_EventEditEndAtLastCell);
            // 
            // DataGridViewHexAC4
            // 
            this.DataGridViewHexAC4.AccessibleDescription = null;
            this.DataGridViewHexAC4.AccessibleName = null;
            this.DataGridViewHexAC4.AllowUserToAddRows = false;
            this.DataGridViewHexAC4.AllowUserToDeleteRows = false;
            this.DataGridViewHexAC4.AllowUserToResizeColumns = false;
            this.DataGridViewHexAC4.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexAC4, "DataGridViewHexAC4");
            this.DataGridViewHexAC4.AutoResize = true;
            this.DataGridViewHexAC4.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexAC4.BackgroundImage = null;
            this.DataGridViewHexAC4.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexAC4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexAC4.ColumnHeadersVisible = false;
            this.DataGridViewHexAC4.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexAC4.Font = null;
            this.DataGridViewHexAC4.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexAC4.Name = "DataGridViewHexAC4";
            this.DataGridViewHexAC4.NumberOfColumns = 0;
            this.DataGridViewHexAC4.NumberOfEnabledCells = 0;
            this.DataGridViewHexAC4.NumberOfRows = 0;
            this.DataGridViewHexAC4.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexAC4.RowHeadersVisible = false;
            this.DataGridViewHexAC4.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexAC4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexAC4.ShowCellErrors = false;
            this.DataGridViewHexAC4.ShowCellToolTips = false;
            this.DataGridViewHexAC4.ShowEditingIcon = false;
            this.DataGridViewHexAC4.ShowRowErrors = false;
            this.DataGridViewHexAC4.UseColorScheme = true;
            this.DataGridViewHexAC4.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexAC4_EventEditEndAtLastCell);
            // 
            // DataGridViewHexAC3
            // 
            this.DataGridViewHexAC3.AccessibleDescription = null;
            this.DataGridViewHexAC3.AccessibleName = null;
            this.DataGridViewHexAC3.AllowUserToAddRows = false;
            this.DataGridViewHexAC3.AllowUserToDeleteRows = false;
            this.DataGridViewHexAC3.AllowUserToResizeColumns = false;
            this.DataGridViewHexAC3.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexAC3, "DataGridViewHexAC3");
            this.DataGridViewHexAC3.AutoResize = true;
            this.DataGridViewHexAC3.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexAC3.BackgroundImage = null;
            this.DataGridViewHexAC3.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexAC3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexAC3.ColumnHeadersVisible = false;
            this.DataGridViewHexAC3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexAC3.Font = null;
            this.DataGridViewHexAC3.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexAC3.Name = "DataGridViewHexAC3";
            this.DataGridViewHexAC3.NumberOfColumns = 0;
            this.DataGridViewHexAC3.NumberOfEnabledCells = 0;
            this.DataGridViewHexAC3.NumberOfRows = 0;
            this.DataGridViewHexAC3.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexAC3.RowHeadersVisible = false;
            this.DataGridViewHexAC3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexAC3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexAC3.ShowCellErrors = false;
            this.DataGridViewHexAC3.ShowCellToolTips = false;
            this.DataGridViewHexAC3.ShowEditingIcon = false;
            this.DataGridViewHexAC3.ShowRowErrors = false;
            this.DataGridViewHexAC3.UseColorScheme = true;
            this.DataGridViewHexAC3.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexAC3_EventEditEndAtLastCell);
            // 
            // DataGridViewHexAC2
            // 
            this.DataGridViewHexAC2.AccessibleDescription = null;
            this.DataGridViewHexAC2.AccessibleName = null;
            this.DataGridViewHexAC2.AllowUserToAddRows = false;
            this.DataGridViewHexAC2.AllowUserToDeleteRows = false;
            this.DataGridViewHexAC2.AllowUserToResizeColumns = false;
            this.DataGridViewHexAC2.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexAC2, "DataGridViewHexAC2");
            this.DataGridViewHexAC2.AutoResize = true;
            this.DataGridViewHexAC2.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexAC2.BackgroundImage = null;
            this.DataGridViewHexAC2.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexAC2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexAC2.ColumnHeadersVisible = false;
            this.DataGridViewHexAC2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexAC2.Font = null;
            this.DataGridViewHexAC2.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexAC2.Name = "DataGridViewHexAC2";
            this.DataGridViewHexAC2.NumberOfColumns = 0;
            this.DataGridViewHexAC2.NumberOfEnabledCells = 0;
            this.DataGridViewHexAC2.NumberOfRows = 0;
            this.DataGridViewHexAC2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexAC2.RowHeadersVisible = false;
            this.DataGridViewHexAC2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexAC2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexAC2.ShowCellErrors = false;
            this.DataGridViewHexAC2.ShowCellToolTips = false;
            this.DataGridViewHexAC2.ShowEditingIcon = false;
            this.DataGridViewHexAC2.ShowRowErrors = false;
            this.DataGridViewHexAC2.UseColorScheme = true;
            this.DataGridViewHexAC2.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexAC2_EventEditEndAtLastCell);
            // 
            // DataGridViewHexAC1
            // 
            this.DataGridViewHexAC1.AccessibleDescription = null;
            this.DataGridViewHexAC1.AccessibleName = null;
            this.DataGridViewHexAC1.AllowUserToAddRows = false;
            this.DataGridViewHexAC1.AllowUserToDeleteRows = false;
            this.DataGridViewHexAC1.AllowUserToResizeColumns = false;
            this.DataGridViewHexAC1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexAC1, "DataGridViewHexAC1");
            this.DataGridViewHexAC1.AutoResize = true;
            this.DataGridViewHexAC1.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexAC1.BackgroundImage = null;
            this.DataGridViewHexAC1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexAC1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexAC1.ColumnHeadersVisible = false;
            this.DataGridViewHexAC1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexAC1.Font = null;
            this.DataGridViewHexAC1.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexAC1.Name = "DataGridViewHexAC1";
            this.DataGridViewHexAC1.NumberOfColumns = 0;
            this.DataGridViewHexAC1.NumberOfEnabledCells = 0;
            this.DataGridViewHexAC1.NumberOfRows = 0;
            this.DataGridViewHexAC1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexAC1.RowHeadersVisible = false;
            this.DataGridViewHexAC1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexAC1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexAC1.ShowCellErrors = false;
            this.DataGridViewHexAC1.ShowCellToolTips = false;
            this.DataGridViewHexAC1.ShowEditingIcon = false;
            this.DataGridViewHexAC1.ShowRowErrors = false;
            this.DataGridViewHexAC1.UseColorScheme = true;
            this.DataGridViewHexAC1.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexAC1_EventEditEndAtLastCell);
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.DataGridViewHexRightHalfTerminalKey);
            this.groupBox3.Controls.Add(this.DataGridViewHexRightHalfCardKey);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // DataGridViewHexRightHalfTerminalKey
            // 
            this.DataGridViewHexRightHalfTerminalKey.AccessibleDescription = null;
            this.DataGridViewHexRightHalfTerminalKey.AccessibleName = null;
            this.DataGridViewHexRightHalfTerminalKey.AllowUserToAddRows = false;
            this.DataGridViewHexRightHalfTerminalKey.AllowUserToDeleteRows = false;
            this.DataGridViewHexRightHalfTerminalKey.AllowUserToResizeColumns = false;
            this.DataGridViewHexRightHalfTerminalKey.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexRightHalfTerminalKey, "DataGridViewHexRightHalfTerminalKey");
            this.DataGridViewHexRightHalfTerminalKey.AutoResize = true;
            this.DataGridViewHexRightHalfTerminalKey.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexRightHalfTerminalKey.BackgroundImage = null;
            this.DataGridViewHexRightHalfTerminalKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexRightHalfTerminalKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexRightHalfTerminalKey.ColumnHeadersVisible = false;
            this.DataGridViewHexRightHalfTerminalKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexRightHalfTerminalKey.Font = null;
            this.DataGridViewHexRightHalfTerminalKey.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexRightHalfTerminalKey.Name = "DataGridViewHexRightHalfTerminalKey";
            this.DataGridViewHexRightHalfTerminalKey.NumberOfColumns = 0;
            this.DataGridViewHexRightHalfTerminalKey.NumberOfEnabledCells = 0;
            this.DataGridViewHexRightHalfTerminalKey.NumberOfRows = 0;
            this.DataGridViewHexRightHalfTerminalKey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexRightHalfTerminalKey.RowHeadersVisible = false;
            this.DataGridViewHexRightHalfTerminalKey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexRightHalfTerminalKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexRightHalfTerminalKey.ShowCellErrors = false;
            this.DataGridViewHexRightHalfTerminalKey.ShowCellToolTips = false;
            this.DataGridViewHexRightHalfTerminalKey.ShowEditingIcon = false;
            this.DataGridViewHexRightHalfTerminalKey.ShowRowErrors = false;
            this.DataGridViewHexRightHalfTerminalKey.UseColorScheme = true;
            this.DataGridViewHexRightHalfTerminalKey.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexRightHalfTerminalKey_EventEditEndAtLastCell);
            // 
            // DataGridViewHexRightHalfCardKey
            // 
            this.DataGridViewHexRightHalfCardKey.AccessibleDescription = null;
            this.DataGridViewHexRightHalfCardKey.AccessibleName = null;
            this.DataGridViewHexRightHalfCardKey.AllowUserToAddRows = false;
            this.DataGridViewHexRightHalfCardKey.AllowUserToDeleteRows = false;
            this.DataGridViewHexRightHalfCardKey.AllowUserToResizeColumns = false;
            this.DataGridViewHexRightHalfCardKey.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexRightHalfCardKey, "DataGridViewHexRightHalfCardKey");
            this.DataGridViewHexRightHalfCardKey.AutoResize = true;
            this.DataGridViewHexRightHalfCardKey.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexRightHalfCardKey.BackgroundImage = null;
            this.DataGridViewHexRightHalfCardKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexRightHalfCardKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexRightHalfCardKey.ColumnHeadersVisible = false;
            this.DataGridViewHexRightHalfCardKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexRightHalfCardKey.Font = null;
            this.DataGridViewHexRightHalfCardKey.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexRightHalfCardKey.Name = "DataGridViewHexRightHalfCardKey";
            this.DataGridViewHexRightHalfCardKey.NumberOfColumns = 0;
            this.DataGridViewHexRightHalfCardKey.NumberOfEnabledCells = 0;
            this.DataGridViewHexRightHalfCardKey.NumberOfRows = 0;
            this.DataGridViewHexRightHalfCardKey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexRightHalfCardKey.RowHeadersVisible = false;
            this.DataGridViewHexRightHalfCardKey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexRightHalfCardKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexRightHalfCardKey.ShowCellErrors = false;
            this.DataGridViewHexRightHalfCardKey.ShowCellToolTips = false;
            this.DataGridViewHexRightHalfCardKey.ShowEditingIcon = false;
            this.DataGridViewHexRightHalfCardKey.ShowRowErrors = false;
            this.DataGridViewHexRightHalfCardKey.UseColorScheme = true;
            this.DataGridViewHexRightHalfCardKey.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexRightHalfCardKey_EventEditEndAtLastCell);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.DataGridViewHexTerminalKey);
            this.groupBox2.Controls.Add(this.DataGridViewHexCardKey);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // DataGridViewHexTerminalKey
            // 
            this.DataGridViewHexTerminalKey.AccessibleDescription = null;
            this.DataGridViewHexTerminalKey.AccessibleName = null;
            this.DataGridViewHexTerminalKey.AllowUserToAddRows = false;
            this.DataGridViewHexTerminalKey.AllowUserToDeleteRows = false;
            this.DataGridViewHexTerminalKey.AllowUserToResizeColumns = false;
            this.DataGridViewHexTerminalKey.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexTerminalKey, "DataGridViewHexTerminalKey");
            this.DataGridViewHexTerminalKey.AutoResize = true;
            this.DataGridViewHexTerminalKey.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexTerminalKey.BackgroundImage = null;
            this.DataGridViewHexTerminalKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexTerminalKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexTerminalKey.ColumnHeadersVisible = false;
            this.DataGridViewHexTerminalKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexTerminalKey.Font = null;
            this.DataGridViewHexTerminalKey.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexTerminalKey.Name = "DataGridViewHexTerminalKey";
            this.DataGridViewHexTerminalKey.NumberOfColumns = 0;
            this.DataGridViewHexTerminalKey.NumberOfEnabledCells = 0;
            this.DataGridViewHexTerminalKey.NumberOfRows = 0;
            this.DataGridViewHexTerminalKey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexTerminalKey.RowHeadersVisible = false;
            this.DataGridViewHexTerminalKey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexTerminalKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexTerminalKey.ShowCellErrors = false;
            this.DataGridViewHexTerminalKey.ShowCellToolTips = false;
            this.DataGridViewHexTerminalKey.ShowEditingIcon = false;
            this.DataGridViewHexTerminalKey.ShowRowErrors = false;
            this.DataGridViewHexTerminalKey.UseColorScheme = true;
            this.DataGridViewHexTerminalKey.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexTerminalKey_EventEditEndAtLastCell);
            // 
            // DataGridViewHexCardKey
            // 
            this.DataGridViewHexCardKey.AccessibleDescription = null;
            this.DataGridViewHexCardKey.AccessibleName = null;
            this.DataGridViewHexCardKey.AllowUserToAddRows = false;
            this.DataGridViewHexCardKey.AllowUserToDeleteRows = false;
            this.DataGridViewHexCardKey.AllowUserToResizeColumns = false;
            this.DataGridViewHexCardKey.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexCardKey, "DataGridViewHexCardKey");
            this.DataGridViewHexCardKey.AutoResize = true;
            this.DataGridViewHexCardKey.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexCardKey.BackgroundImage = null;
            this.DataGridViewHexCardKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexCardKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexCardKey.ColumnHeadersVisible = false;
            this.DataGridViewHexCardKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexCardKey.Font = null;
            this.DataGridViewHexCardKey.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexCardKey.Name = "DataGridViewHexCardKey";
            this.DataGridViewHexCardKey.NumberOfColumns = 0;
            this.DataGridViewHexCardKey.NumberOfEnabledCells = 0;
            this.DataGridViewHexCardKey.NumberOfRows = 0;
            this.DataGridViewHexCardKey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexCardKey.RowHeadersVisible = false;
            this.DataGridViewHexCardKey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexCardKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexCardKey.ShowCellErrors = false;
            this.DataGridViewHexCardKey.ShowCellToolTips = false;
            this.DataGridViewHexCardKey.ShowEditingIcon = false;
            this.DataGridViewHexCardKey.ShowRowErrors = false;
            this.DataGridViewHexCardKey.UseColorScheme = true;
            this.DataGridViewHexCardKey.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexCardKey_EventEditEndAtLastCell);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // label15
            // 
            this.label15.AccessibleDescription = null;
            this.label15.AccessibleName = null;
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Name = "label15";
            // 
            // label18
            // 
            this.label18.AccessibleDescription = null;
            this.label18.AccessibleName = null;
            resources.ApplyResources(this.label18, "label18");
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Name = "label18";
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Name = "label10";
            // 
            // label11
            // 
            this.label11.AccessibleDescription = null;
            this.label11.AccessibleName = null;
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Name = "label11";
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Name = "label8";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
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
            // ButtonSave
            // 
            this.ButtonSave.AccessibleDescription = null;
            this.ButtonSave.AccessibleName = null;
            resources.ApplyResources(this.ButtonSave, "ButtonSave");
            this.ButtonSave.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonSave.BackgroundImage = null;
            this.ButtonSave.Font = null;
            this.ButtonSave.Name = "ButtonSave";
            this.ButtonSave.UseVisualStyleBackColor = true;
            this.ButtonSave.Click += new System.EventHandler(this.ButtonSave_Click);
            // 
            // FormEditSecurityFile
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonSave);
            this.Controls.Add(this.GroupBoxSecurityKeys);
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditSecurityFile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.GroupBoxSecurityKeys.ResumeLayout(false);
            this.GroupBoxSecurityKeys.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexIssuerCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexPIN)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAC5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAC4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAC3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAC2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAC1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRightHalfTerminalKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRightHalfCardKey)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexTerminalKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexCardKey)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
