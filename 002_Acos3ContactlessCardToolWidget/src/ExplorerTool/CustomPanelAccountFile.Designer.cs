namespace Acos3ContactlessCardToolWidget.ExplorerTool
{
    partial class CustomPanelAccountFile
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPanelAccountFile));
            this.PanelData = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexBackupChecksum = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.TextBoxBackupATC = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexChecksum = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.TextBoxATC = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.DataGridViewHexRecord3 = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.TextBoxBalance1 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.TextBoxBackupTransactionType = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.DataGridViewHexRecord2 = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.TextBoxMaxBalance = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.DataGridViewHexTTREFD = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.DataGridViewHexTTREFC = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.DataGridViewHexAID = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.DataGridViewHexRecord4 = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.DataGridViewHexRecord1 = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TextBoxBalance0 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.TextBoxTransactionType = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DataGridViewHexRecord0 = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.LinkLabelUpdateMaxBalance = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.PanelData.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexBackupChecksum)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexChecksum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord3)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord2)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexTTREFD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexTTREFC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord0)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelData
            // 
            this.PanelData.AccessibleDescription = null;
            this.PanelData.AccessibleName = null;
            resources.ApplyResources(this.PanelData, "PanelData");
            this.PanelData.BackgroundImage = null;
            this.PanelData.Controls.Add(this.groupBox4);
            this.PanelData.Controls.Add(this.groupBox2);
            this.PanelData.Controls.Add(this.label15);
            this.PanelData.Controls.Add(this.DataGridViewHexRecord3);
            this.PanelData.Controls.Add(this.groupBox5);
            this.PanelData.Controls.Add(this.label18);
            this.PanelData.Controls.Add(this.DataGridViewHexRecord2);
            this.PanelData.Controls.Add(this.groupBox3);
            this.PanelData.Controls.Add(this.label10);
            this.PanelData.Controls.Add(this.DataGridViewHexTTREFD);
            this.PanelData.Controls.Add(this.label11);
            this.PanelData.Controls.Add(this.DataGridViewHexTTREFC);
            this.PanelData.Controls.Add(this.label7);
            this.PanelData.Controls.Add(this.DataGridViewHexAID);
            this.PanelData.Controls.Add(this.label9);
            this.PanelData.Controls.Add(this.DataGridViewHexRecord4);
            this.PanelData.Controls.Add(this.label8);
            this.PanelData.Controls.Add(this.DataGridViewHexRecord1);
            this.PanelData.Controls.Add(this.groupBox1);
            this.PanelData.Controls.Add(this.label2);
            this.PanelData.Controls.Add(this.DataGridViewHexRecord0);
            this.PanelData.Name = "PanelData";
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.DataGridViewHexBackupChecksum);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.TextBoxBackupATC);
            this.groupBox4.Font = null;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // DataGridViewHexBackupChecksum
            // 
            this.DataGridViewHexBackupChecksum.AccessibleDescription = null;
            this.DataGridViewHexBackupChecksum.AccessibleName = null;
            this.DataGridViewHexBackupChecksum.AllowUserToAddRows = false;
            this.DataGridViewHexBackupChecksum.AllowUserToDeleteRows = false;
            this.DataGridViewHexBackupChecksum.AllowUserToResizeColumns = false;
            this.DataGridViewHexBackupChecksum.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexBackupChecksum, "DataGridViewHexBackupChecksum");
            this.DataGridViewHexBackupChecksum.AutoResize = true;
            this.DataGridViewHexBackupChecksum.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexBackupChecksum.BackgroundImage = null;
            this.DataGridViewHexBackupChecksum.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexBackupChecksum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexBackupChecksum.ColumnHeadersVisible = false;
            this.DataGridViewHexBackupChecksum.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexBackupChecksum.Font = null;
            this.DataGridViewHexBackupChecksum.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexBackupChecksum.Name = "DataGridViewHexBackupChecksum";
            this.DataGridViewHexBackupChecksum.NumberOfColumns = 0;
            this.DataGridViewHexBackupChecksum.NumberOfEnabledCells = 0;
            this.DataGridViewHexBackupChecksum.NumberOfRows = 0;
            this.DataGridViewHexBackupChecksum.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexBackupChecksum.RowHeadersVisible = false;
            this.DataGridViewHexBackupChecksum.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexBackupChecksum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexBackupChecksum.ShowCellErrors = false;
            this.DataGridViewHexBackupChecksum.ShowCellToolTips = false;
            this.DataGridViewHexBackupChecksum.ShowEditingIcon = false;
            this.DataGridViewHexBackupChecksum.ShowRowErrors = false;
            this.DataGridViewHexBackupChecksum.UseColorScheme = true;
            // 
            // label12
            // 
            this.label12.AccessibleDescription = null;
            this.label12.AccessibleName = null;
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.Name = "label12";
            // 
            // label14
            // 
            this.label14.AccessibleDescription = null;
            this.label14.AccessibleName = null;
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.Name = "label14";
            // 
            // TextBoxBackupATC
            // 
            this.TextBoxBackupATC.AccessibleDescription = null;
            this.TextBoxBackupATC.AccessibleName = null;
            resources.ApplyResources(this.TextBoxBackupATC, "TextBoxBackupATC");
            this.TextBoxBackupATC.BackColor = System.Drawing.Color.White;
            this.TextBoxBackupATC.BackgroundImage = null;
            this.TextBoxBackupATC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxBackupATC.Name = "TextBoxBackupATC";
            this.TextBoxBackupATC.ReadOnly = true;
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.DataGridViewHexChecksum);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.TextBoxATC);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // DataGridViewHexChecksum
            // 
            this.DataGridViewHexChecksum.AccessibleDescription = null;
            this.DataGridViewHexChecksum.AccessibleName = null;
            this.DataGridViewHexChecksum.AllowUserToAddRows = false;
            this.DataGridViewHexChecksum.AllowUserToDeleteRows = false;
            this.DataGridViewHexChecksum.AllowUserToResizeColumns = false;
            this.DataGridViewHexChecksum.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexChecksum, "DataGridViewHexChecksum");
            this.DataGridViewHexChecksum.AutoResize = true;
            this.DataGridViewHexChecksum.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexChecksum.BackgroundImage = null;
            this.DataGridViewHexChecksum.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexChecksum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexChecksum.ColumnHeadersVisible = false;
            this.DataGridViewHexChecksum.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexChecksum.Font = null;
            this.DataGridViewHexChecksum.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexChecksum.Name = "DataGridViewHexChecksum";
            this.DataGridViewHexChecksum.NumberOfColumns = 0;
            this.DataGridViewHexChecksum.NumberOfEnabledCells = 0;
            this.DataGridViewHexChecksum.NumberOfRows = 0;
            this.DataGridViewHexChecksum.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexChecksum.RowHeadersVisible = false;
            this.DataGridViewHexChecksum.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexChecksum.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexChecksum.ShowCellErrors = false;
            this.DataGridViewHexChecksum.ShowCellToolTips = false;
            this.DataGridViewHexChecksum.ShowEditingIcon = false;
            this.DataGridViewHexChecksum.ShowRowErrors = false;
            this.DataGridViewHexChecksum.UseColorScheme = true;
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Name = "label5";
            // 
            // TextBoxATC
            // 
            this.TextBoxATC.AccessibleDescription = null;
            this.TextBoxATC.AccessibleName = null;
            resources.ApplyResources(this.TextBoxATC, "TextBoxATC");
            this.TextBoxATC.BackColor = System.Drawing.Color.White;
            this.TextBoxATC.BackgroundImage = null;
            this.TextBoxATC.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxATC.Name = "TextBoxATC";
            this.TextBoxATC.ReadOnly = true;
            // 
            // label15
            // 
            this.label15.AccessibleDescription = null;
            this.label15.AccessibleName = null;
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.Name = "label15";
            // 
            // DataGridViewHexRecord3
            // 
            this.DataGridViewHexRecord3.AccessibleDescription = null;
            this.DataGridViewHexRecord3.AccessibleName = null;
            this.DataGridViewHexRecord3.AllowUserToAddRows = false;
            this.DataGridViewHexRecord3.AllowUserToDeleteRows = false;
            this.DataGridViewHexRecord3.AllowUserToResizeColumns = false;
            this.DataGridViewHexRecord3.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexRecord3, "DataGridViewHexRecord3");
            this.DataGridViewHexRecord3.AutoResize = true;
            this.DataGridViewHexRecord3.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexRecord3.BackgroundImage = null;
            this.DataGridViewHexRecord3.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexRecord3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexRecord3.ColumnHeadersVisible = false;
            this.DataGridViewHexRecord3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexRecord3.Font = null;
            this.DataGridViewHexRecord3.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexRecord3.Name = "DataGridViewHexRecord3";
            this.DataGridViewHexRecord3.NumberOfColumns = 0;
            this.DataGridViewHexRecord3.NumberOfEnabledCells = 0;
            this.DataGridViewHexRecord3.NumberOfRows = 0;
            this.DataGridViewHexRecord3.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexRecord3.RowHeadersVisible = false;
            this.DataGridViewHexRecord3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexRecord3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexRecord3.ShowCellErrors = false;
            this.DataGridViewHexRecord3.ShowCellToolTips = false;
            this.DataGridViewHexRecord3.ShowEditingIcon = false;
            this.DataGridViewHexRecord3.ShowRowErrors = false;
            this.DataGridViewHexRecord3.UseColorScheme = true;
            // 
            // groupBox5
            // 
            this.groupBox5.AccessibleDescription = null;
            this.groupBox5.AccessibleName = null;
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.BackgroundImage = null;
            this.groupBox5.Controls.Add(this.TextBoxBalance1);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.TextBoxBackupTransactionType);
            this.groupBox5.Font = null;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // TextBoxBalance1
            // 
            this.TextBoxBalance1.AccessibleDescription = null;
            this.TextBoxBalance1.AccessibleName = null;
            resources.ApplyResources(this.TextBoxBalance1, "TextBoxBalance1");
            this.TextBoxBalance1.BackColor = System.Drawing.Color.White;
            this.TextBoxBalance1.BackgroundImage = null;
            this.TextBoxBalance1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxBalance1.Name = "TextBoxBalance1";
            this.TextBoxBalance1.ReadOnly = true;
            // 
            // label16
            // 
            this.label16.AccessibleDescription = null;
            this.label16.AccessibleName = null;
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.White;
            this.label16.Name = "label16";
            // 
            // label17
            // 
            this.label17.AccessibleDescription = null;
            this.label17.AccessibleName = null;
            resources.ApplyResources(this.label17, "label17");
            this.label17.BackColor = System.Drawing.Color.White;
            this.label17.Name = "label17";
            // 
            // TextBoxBackupTransactionType
            // 
            this.TextBoxBackupTransactionType.AccessibleDescription = null;
            this.TextBoxBackupTransactionType.AccessibleName = null;
            resources.ApplyResources(this.TextBoxBackupTransactionType, "TextBoxBackupTransactionType");
            this.TextBoxBackupTransactionType.BackColor = System.Drawing.Color.White;
            this.TextBoxBackupTransactionType.BackgroundImage = null;
            this.TextBoxBackupTransactionType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxBackupTransactionType.Name = "TextBoxBackupTransactionType";
            this.TextBoxBackupTransactionType.ReadOnly = true;
            // 
            // label18
            // 
            this.label18.AccessibleDescription = null;
            this.label18.AccessibleName = null;
            resources.ApplyResources(this.label18, "label18");
            this.label18.BackColor = System.Drawing.Color.White;
            this.label18.Name = "label18";
            // 
            // DataGridViewHexRecord2
            // 
            this.DataGridViewHexRecord2.AccessibleDescription = null;
            this.DataGridViewHexRecord2.AccessibleName = null;
            this.DataGridViewHexRecord2.AllowUserToAddRows = false;
            this.DataGridViewHexRecord2.AllowUserToDeleteRows = false;
            this.DataGridViewHexRecord2.AllowUserToResizeColumns = false;
            this.DataGridViewHexRecord2.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexRecord2, "DataGridViewHexRecord2");
            this.DataGridViewHexRecord2.AutoResize = true;
            this.DataGridViewHexRecord2.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexRecord2.BackgroundImage = null;
            this.DataGridViewHexRecord2.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexRecord2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexRecord2.ColumnHeadersVisible = false;
            this.DataGridViewHexRecord2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexRecord2.Font = null;
            this.DataGridViewHexRecord2.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexRecord2.Name = "DataGridViewHexRecord2";
            this.DataGridViewHexRecord2.NumberOfColumns = 0;
            this.DataGridViewHexRecord2.NumberOfEnabledCells = 0;
            this.DataGridViewHexRecord2.NumberOfRows = 0;
            this.DataGridViewHexRecord2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexRecord2.RowHeadersVisible = false;
            this.DataGridViewHexRecord2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexRecord2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexRecord2.ShowCellErrors = false;
            this.DataGridViewHexRecord2.ShowCellToolTips = false;
            this.DataGridViewHexRecord2.ShowEditingIcon = false;
            this.DataGridViewHexRecord2.ShowRowErrors = false;
            this.DataGridViewHexRecord2.UseColorScheme = true;
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.TextBoxMaxBalance);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // TextBoxMaxBalance
            // 
            this.TextBoxMaxBalance.AccessibleDescription = null;
            this.TextBoxMaxBalance.AccessibleName = null;
            resources.ApplyResources(this.TextBoxMaxBalance, "TextBoxMaxBalance");
            this.TextBoxMaxBalance.BackColor = System.Drawing.Color.White;
            this.TextBoxMaxBalance.BackgroundImage = null;
            this.TextBoxMaxBalance.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxMaxBalance.Name = "TextBoxMaxBalance";
            this.TextBoxMaxBalance.ReadOnly = true;
            // 
            // label13
            // 
            this.label13.AccessibleDescription = null;
            this.label13.AccessibleName = null;
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.Name = "label13";
            // 
            // label10
            // 
            this.label10.AccessibleDescription = null;
            this.label10.AccessibleName = null;
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Name = "label10";
            // 
            // DataGridViewHexTTREFD
            // 
            this.DataGridViewHexTTREFD.AccessibleDescription = null;
            this.DataGridViewHexTTREFD.AccessibleName = null;
            this.DataGridViewHexTTREFD.AllowUserToAddRows = false;
            this.DataGridViewHexTTREFD.AllowUserToDeleteRows = false;
            this.DataGridViewHexTTREFD.AllowUserToResizeColumns = false;
            this.DataGridViewHexTTREFD.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexTTREFD, "DataGridViewHexTTREFD");
            this.DataGridViewHexTTREFD.AutoResize = true;
            this.DataGridViewHexTTREFD.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexTTREFD.BackgroundImage = null;
            this.DataGridViewHexTTREFD.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexTTREFD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexTTREFD.ColumnHeadersVisible = false;
            this.DataGridViewHexTTREFD.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexTTREFD.Font = null;
            this.DataGridViewHexTTREFD.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexTTREFD.Name = "DataGridViewHexTTREFD";
            this.DataGridViewHexTTREFD.NumberOfColumns = 0;
            this.DataGridViewHexTTREFD.NumberOfEnabledCells = 0;
            this.DataGridViewHexTTREFD.NumberOfRows = 0;
            this.DataGridViewHexTTREFD.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexTTREFD.RowHeadersVisible = false;
            this.DataGridViewHexTTREFD.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexTTREFD.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexTTREFD.ShowCellErrors = false;
            this.DataGridViewHexTTREFD.ShowCellToolTips = false;
            this.DataGridViewHexTTREFD.ShowEditingIcon = false;
            this.DataGridViewHexTTREFD.ShowRowErrors = false;
            this.DataGridViewHexTTREFD.UseColorScheme = true;
            // 
            // label11
            // 
            this.label11.AccessibleDescription = null;
            this.label11.AccessibleName = null;
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.Name = "label11";
            // 
            // DataGridViewHexTTREFC
            // 
            this.DataGridViewHexTTREFC.AccessibleDescription = null;
            this.DataGridViewHexTTREFC.AccessibleName = null;
            this.DataGridViewHexTTREFC.AllowUserToAddRows = false;
            this.DataGridViewHexTTREFC.AllowUserToDeleteRows = false;
            this.DataGridViewHexTTREFC.AllowUserToResizeColumns = false;
            this.DataGridViewHexTTREFC.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexTTREFC, "DataGridViewHexTTREFC");
            this.DataGridViewHexTTREFC.AutoResize = true;
            this.DataGridViewHexTTREFC.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexTTREFC.BackgroundImage = null;
            this.DataGridViewHexTTREFC.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexTTREFC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexTTREFC.ColumnHeadersVisible = false;
            this.DataGridViewHexTTREFC.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexTTREFC.Font = null;
            this.DataGridViewHexTTREFC.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexTTREFC.Name = "DataGridViewHexTTREFC";
            this.DataGridViewHexTTREFC.NumberOfColumns = 0;
            this.DataGridViewHexTTREFC.NumberOfEnabledCells = 0;
            this.DataGridViewHexTTREFC.NumberOfRows = 0;
            this.DataGridViewHexTTREFC.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexTTREFC.RowHeadersVisible = false;
            this.DataGridViewHexTTREFC.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexTTREFC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexTTREFC.ShowCellErrors = false;
            this.DataGridViewHexTTREFC.ShowCellToolTips = false;
            this.DataGridViewHexTTREFC.ShowEditingIcon = false;
            this.DataGridViewHexTTREFC.ShowRowErrors = false;
            this.DataGridViewHexTTREFC.UseColorScheme = true;
            // 
            // label7
            // 
            this.label7.AccessibleDescription = null;
            this.label7.AccessibleName = null;
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Name = "label7";
            // 
            // DataGridViewHexAID
            // 
            this.DataGridViewHexAID.AccessibleDescription = null;
            this.DataGridViewHexAID.AccessibleName = null;
            this.DataGridViewHexAID.AllowUserToAddRows = false;
            this.DataGridViewHexAID.AllowUserToDeleteRows = false;
            this.DataGridViewHexAID.AllowUserToResizeColumns = false;
            this.DataGridViewHexAID.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexAID, "DataGridViewHexAID");
            this.DataGridViewHexAID.AutoResize = true;
            this.DataGridViewHexAID.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexAID.BackgroundImage = null;
            this.DataGridViewHexAID.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexAID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexAID.ColumnHeadersVisible = false;
            this.DataGridViewHexAID.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexAID.Font = null;
            this.DataGridViewHexAID.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexAID.Name = "DataGridViewHexAID";
            this.DataGridViewHexAID.NumberOfColumns = 0;
            this.DataGridViewHexAID.NumberOfEnabledCells = 0;
            this.DataGridViewHexAID.NumberOfRows = 0;
            this.DataGridViewHexAID.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexAID.RowHeadersVisible = false;
            this.DataGridViewHexAID.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexAID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexAID.ShowCellErrors = false;
            this.DataGridViewHexAID.ShowCellToolTips = false;
            this.DataGridViewHexAID.ShowEditingIcon = false;
            this.DataGridViewHexAID.ShowRowErrors = false;
            this.DataGridViewHexAID.UseColorScheme = true;
            // 
            // label9
            // 
            this.label9.AccessibleDescription = null;
            this.label9.AccessibleName = null;
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Name = "label9";
            // 
            // DataGridViewHexRecord4
            // 
            this.DataGridViewHexRecord4.AccessibleDescription = null;
            this.DataGridViewHexRecord4.AccessibleName = null;
            this.DataGridViewHexRecord4.AllowUserToAddRows = false;
            this.DataGridViewHexRecord4.AllowUserToDeleteRows = false;
            this.DataGridViewHexRecord4.AllowUserToResizeColumns = false;
            this.DataGridViewHexRecord4.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexRecord4, "DataGridViewHexRecord4");
            this.DataGridViewHexRecord4.AutoResize = true;
            this.DataGridViewHexRecord4.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexRecord4.BackgroundImage = null;
            this.DataGridViewHexRecord4.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexRecord4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexRecord4.ColumnHeadersVisible = false;
            this.DataGridViewHexRecord4.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexRecord4.Font = null;
            this.DataGridViewHexRecord4.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexRecord4.Name = "DataGridViewHexRecord4";
            this.DataGridViewHexRecord4.NumberOfColumns = 0;
            this.DataGridViewHexRecord4.NumberOfEnabledCells = 0;
            this.DataGridViewHexRecord4.NumberOfRows = 0;
            this.DataGridViewHexRecord4.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexRecord4.RowHeadersVisible = false;
            this.DataGridViewHexRecord4.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexRecord4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexRecord4.ShowCellErrors = false;
            this.DataGridViewHexRecord4.ShowCellToolTips = false;
            this.DataGridViewHexRecord4.ShowEditingIcon = false;
            this.DataGridViewHexRecord4.ShowRowErrors = false;
            this.DataGridViewHexRecord4.UseColorScheme = true;
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Name = "label8";
            // 
            // DataGridViewHexRecord1
            // 
            this.DataGridViewHexRecord1.AccessibleDescription = null;
            this.DataGridViewHexRecord1.AccessibleName = null;
            this.DataGridViewHexRecord1.AllowUserToAddRows = false;
            this.DataGridViewHexRecord1.AllowUserToDeleteRows = false;
            this.DataGridViewHexRecord1.AllowUserToResizeColumns = false;
            this.DataGridViewHexRecord1.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexRecord1, "DataGridViewHexRecord1");
            this.DataGridViewHexRecord1.AutoResize = true;
            this.DataGridViewHexRecord1.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexRecord1.BackgroundImage = null;
            this.DataGridViewHexRecord1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexRecord1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexRecord1.ColumnHeadersVisible = false;
            this.DataGridViewHexRecord1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexRecord1.Font = null;
            this.DataGridViewHexRecord1.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexRecord1.Name = "DataGridViewHexRecord1";
            this.DataGridViewHexRecord1.NumberOfColumns = 0;
            this.DataGridViewHexRecord1.NumberOfEnabledCells = 0;
            this.DataGridViewHexRecord1.NumberOfRows = 0;
            this.DataGridViewHexRecord1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexRecord1.RowHeadersVisible = false;
            this.DataGridViewHexRecord1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexRecord1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexRecord1.ShowCellErrors = false;
            this.DataGridViewHexRecord1.ShowCellToolTips = false;
            this.DataGridViewHexRecord1.ShowEditingIcon = false;
            this.DataGridViewHexRecord1.ShowRowErrors = false;
            this.DataGridViewHexRecord1.UseColorScheme = true;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.TextBoxBalance0);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.TextBoxTransactionType);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // TextBoxBalance0
            // 
            this.TextBoxBalance0.AccessibleDescription = null;
            this.TextBoxBalance0.AccessibleName = null;
            resources.ApplyResources(this.TextBoxBalance0, "TextBoxBalance0");
            this.TextBoxBalance0.BackColor = System.Drawing.Color.White;
            this.TextBoxBalance0.BackgroundImage = null;
            this.TextBoxBalance0.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxBalance0.Name = "TextBoxBalance0";
            this.TextBoxBalance0.ReadOnly = true;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            // 
            // TextBoxTransactionType
            // 
            this.TextBoxTransactionType.AccessibleDescription = null;
            this.TextBoxTransactionType.AccessibleName = null;
            resources.ApplyResources(this.TextBoxTransactionType, "TextBoxTransactionType");
            this.TextBoxTransactionType.BackColor = System.Drawing.Color.White;
            this.TextBoxTransactionType.BackgroundImage = null;
            this.TextBoxTransactionType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxTransactionType.Name = "TextBoxTransactionType";
            this.TextBoxTransactionType.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // DataGridViewHexRecord0
            // 
            this.DataGridViewHexRecord0.AccessibleDescription = null;
            this.DataGridViewHexRecord0.AccessibleName = null;
            this.DataGridViewHexRecord0.AllowUserToAddRows = false;
            this.DataGridViewHexRecord0.AllowUserToDeleteRows = false;
            this.DataGridViewHexRecord0.AllowUserToResizeColumns = false;
            this.DataGridViewHexRecord0.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexRecord0, "DataGridViewHexRecord0");
            this.DataGridViewHexRecord0.AutoResize = true;
            this.DataGridViewHexRecord0.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexRecord0.BackgroundImage = null;
            this.DataGridViewHexRecord0.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexRecord0.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexRecord0.ColumnHeadersVisible = false;
            this.DataGridViewHexRecord0.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexRecord0.Font = null;
            this.DataGridViewHexRecord0.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexRecord0.Name = "DataGridViewHexRecord0";
            this.DataGridViewHexRecord0.NumberOfColumns = 0;
            this.DataGridViewHexRecord0.NumberOfEnabledCells = 0;
            this.DataGridViewHexRecord0.NumberOfRows = 0;
            this.DataGridViewHexRecord0.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexRecord0.RowHeadersVisible = false;
            this.DataGridViewHexRecord0.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexRecord0.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexRecord0.ShowCellErrors = false;
            this.DataGridViewHexRecord0.ShowCellToolTips = false;
            this.DataGridViewHexRecord0.ShowEditingIcon = false;
            this.DataGridViewHexRecord0.ShowRowErrors = false;
            this.DataGridViewHexRecord0.UseColorScheme = true;
            // 
            // LinkLabelUpdateMaxBalance
            // 
            this.LinkLabelUpdateMaxBalance.AccessibleDescription = null;
            this.LinkLabelUpdateMaxBalance.AccessibleName = null;
            resources.ApplyResources(this.LinkLabelUpdateMaxBalance, "LinkLabelUpdateMaxBalance");
            this.LinkLabelUpdateMaxBalance.LinkColor = System.Drawing.Color.Blue;
            this.LinkLabelUpdateMaxBalance.Name = "LinkLabelUpdateMaxBalance";
            this.LinkLabelUpdateMaxBalance.TabStop = true;
            this.LinkLabelUpdateMaxBalance.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelUpdate_LinkClicked);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // CustomPanelAccountFile
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.PanelData);
            this.Controls.Add(this.LinkLabelUpdateMaxBalance);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.Name = "CustomPanelAccountFile";
            this.PanelData.ResumeLayout(false);
            this.PanelData.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexBackupChecksum)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexChecksum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord3)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord2)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexTTREFD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexTTREFC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord0)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel PanelData;
        private System.Windows.Forms.Label label2;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRecord0;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TextBoxATC;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TextBoxTransactionType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexChecksum;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRecord1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label10;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexTTREFD;
        private System.Windows.Forms.Label label11;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexTTREFC;
        private System.Windows.Forms.Label label7;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexAID;
        private System.Windows.Forms.Label label9;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRecord4;
        private System.Windows.Forms.GroupBox groupBox4;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexBackupChecksum;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox TextBoxBackupATC;
        private System.Windows.Forms.Label label15;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRecord3;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox TextBoxBackupTransactionType;
        private System.Windows.Forms.Label label18;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRecord2;
        private System.Windows.Forms.LinkLabel LinkLabelUpdateMaxBalance;
        private System.Windows.Forms.TextBox TextBoxBalance1;
        private System.Windows.Forms.TextBox TextBoxMaxBalance;
        private System.Windows.Forms.TextBox TextBoxBalance0;
    }
}
