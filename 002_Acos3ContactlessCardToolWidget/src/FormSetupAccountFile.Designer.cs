namespace Acos3ContactlessCardToolWidget
{
    partial class FormSetupAccountFile
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSetupAccountFile));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.DataGridViewHexTTREFD = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.DataGridViewHexTTREFC = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.DataGridViewHexAID = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.NumericUpDownMaxBalance = new System.Windows.Forms.NumericUpDown();
            this.CheckBoxInquireAuth = new System.Windows.Forms.CheckBox();
            this.CheckBoxTransAuth = new System.Windows.Forms.CheckBox();
            this.CheckBoxEnableRevokeDebit = new System.Windows.Forms.CheckBox();
            this.CheckBoxDebitPin = new System.Windows.Forms.CheckBox();
            this.CheckBoxDebitMac = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.DataGridViewHexRevokeDebitKey = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label18 = new System.Windows.Forms.Label();
            this.DataGridViewHexCertifyKey = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.DataGridViewHexRightHalfRevokeDebitKey = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.DataGridViewHexRightHalfCertifyKey = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.DataGridViewHexRightHalfCreditKey = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.DataGridViewHexRightHalfDebitKey = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.DataGridViewHexCreditKey = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.DataGridViewHexDebitKey = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonSetup = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexTTREFD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexTTREFC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownMaxBalance)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRevokeDebitKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexCertifyKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRightHalfRevokeDebitKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRightHalfCertifyKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRightHalfCreditKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRightHalfDebitKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexCreditKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexDebitKey)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.NumericUpDownMaxBalance);
            this.groupBox1.Controls.Add(this.CheckBoxInquireAuth);
            this.groupBox1.Controls.Add(this.CheckBoxTransAuth);
            this.groupBox1.Controls.Add(this.CheckBoxEnableRevokeDebit);
            this.groupBox1.Controls.Add(this.CheckBoxDebitPin);
            this.groupBox1.Controls.Add(this.CheckBoxDebitMac);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.DataGridViewHexTTREFD);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.DataGridViewHexTTREFC);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.DataGridViewHexAID);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // DataGridViewHexTTREFD
            // 
            this.DataGridViewHexTTREFD.AllowUserToAddRows = false;
            this.DataGridViewHexTTREFD.AllowUserToDeleteRows = false;
            this.DataGridViewHexTTREFD.AllowUserToResizeColumns = false;
            this.DataGridViewHexTTREFD.AllowUserToResizeRows = false;
            this.DataGridViewHexTTREFD.AutoResize = true;
            this.DataGridViewHexTTREFD.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexTTREFD.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexTTREFD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexTTREFD.ColumnHeadersVisible = false;
            this.DataGridViewHexTTREFD.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexTTREFD.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            resources.ApplyResources(this.DataGridViewHexTTREFD, "DataGridViewHexTTREFD");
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
            this.DataGridViewHexTTREFD.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexTTREFD_EventEditEndAtLastCell);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // DataGridViewHexTTREFC
            // 
            this.DataGridViewHexTTREFC.AllowUserToAddRows = false;
            this.DataGridViewHexTTREFC.AllowUserToDeleteRows = false;
            this.DataGridViewHexTTREFC.AllowUserToResizeColumns = false;
            this.DataGridViewHexTTREFC.AllowUserToResizeRows = false;
            this.DataGridViewHexTTREFC.AutoResize = true;
            this.DataGridViewHexTTREFC.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexTTREFC.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexTTREFC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexTTREFC.ColumnHeadersVisible = false;
            this.DataGridViewHexTTREFC.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexTTREFC.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            resources.ApplyResources(this.DataGridViewHexTTREFC, "DataGridViewHexTTREFC");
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
            this.DataGridViewHexTTREFC.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexTTREFC_EventEditEndAtLastCell);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // DataGridViewHexAID
            // 
            this.DataGridViewHexAID.AllowUserToAddRows = false;
            this.DataGridViewHexAID.AllowUserToDeleteRows = false;
            this.DataGridViewHexAID.AllowUserToResizeColumns = false;
            this.DataGridViewHexAID.AllowUserToResizeRows = false;
            this.DataGridViewHexAID.AutoResize = true;
            this.DataGridViewHexAID.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexAID.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexAID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexAID.ColumnHeadersVisible = false;
            this.DataGridViewHexAID.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexAID.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            resources.ApplyResources(this.DataGridViewHexAID, "DataGridViewHexAID");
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
            this.DataGridViewHexAID.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexAID_EventEditEndAtLastCell);
            // 
            // NumericUpDownMaxBalance
            // 
            resources.ApplyResources(this.NumericUpDownMaxBalance, "NumericUpDownMaxBalance");
            this.NumericUpDownMaxBalance.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this.NumericUpDownMaxBalance.Name = "NumericUpDownMaxBalance";
            this.NumericUpDownMaxBalance.Leave += new System.EventHandler(this.NumericUpDownMaxBalance_Leave);
            this.NumericUpDownMaxBalance.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NumericUpDownMaxBalance_KeyUp);
            // 
            // CheckBoxInquireAuth
            // 
            resources.ApplyResources(this.CheckBoxInquireAuth, "CheckBoxInquireAuth");
            this.CheckBoxInquireAuth.Name = "CheckBoxInquireAuth";
            this.CheckBoxInquireAuth.UseVisualStyleBackColor = true;
            // 
            // CheckBoxTransAuth
            // 
            resources.ApplyResources(this.CheckBoxTransAuth, "CheckBoxTransAuth");
            this.CheckBoxTransAuth.Name = "CheckBoxTransAuth";
            this.CheckBoxTransAuth.UseVisualStyleBackColor = true;
            // 
            // CheckBoxEnableRevokeDebit
            // 
            resources.ApplyResources(this.CheckBoxEnableRevokeDebit, "CheckBoxEnableRevokeDebit");
            this.CheckBoxEnableRevokeDebit.Name = "CheckBoxEnableRevokeDebit";
            this.CheckBoxEnableRevokeDebit.UseVisualStyleBackColor = true;
            // 
            // CheckBoxDebitPin
            // 
            resources.ApplyResources(this.CheckBoxDebitPin, "CheckBoxDebitPin");
            this.CheckBoxDebitPin.Name = "CheckBoxDebitPin";
            this.CheckBoxDebitPin.UseVisualStyleBackColor = true;
            // 
            // CheckBoxDebitMac
            // 
            resources.ApplyResources(this.CheckBoxDebitMac, "CheckBoxDebitMac");
            this.CheckBoxDebitMac.Name = "CheckBoxDebitMac";
            this.CheckBoxDebitMac.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.DataGridViewHexRevokeDebitKey);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.DataGridViewHexCertifyKey);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.DataGridViewHexRightHalfRevokeDebitKey);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.DataGridViewHexRightHalfCertifyKey);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.DataGridViewHexRightHalfCreditKey);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.DataGridViewHexRightHalfDebitKey);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.DataGridViewHexCreditKey);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.DataGridViewHexDebitKey);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Name = "label15";
            // 
            // DataGridViewHexRevokeDebitKey
            // 
            this.DataGridViewHexRevokeDebitKey.AllowUserToAddRows = false;
            this.DataGridViewHexRevokeDebitKey.AllowUserToDeleteRows = false;
            this.DataGridViewHexRevokeDebitKey.AllowUserToResizeColumns = false;
            this.DataGridViewHexRevokeDebitKey.AllowUserToResizeRows = false;
            this.DataGridViewHexRevokeDebitKey.AutoResize = true;
            this.DataGridViewHexRevokeDebitKey.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexRevokeDebitKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexRevokeDebitKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexRevokeDebitKey.ColumnHeadersVisible = false;
            this.DataGridViewHexRevokeDebitKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexRevokeDebitKey.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            resources.ApplyResources(this.DataGridViewHexRevokeDebitKey, "DataGridViewHexRevokeDebitKey");
            this.DataGridViewHexRevokeDebitKey.Name = "DataGridViewHexRevokeDebitKey";
            this.DataGridViewHexRevokeDebitKey.NumberOfColumns = 0;
            this.DataGridViewHexRevokeDebitKey.NumberOfEnabledCells = 0;
            this.DataGridViewHexRevokeDebitKey.NumberOfRows = 0;
            this.DataGridViewHexRevokeDebitKey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexRevokeDebitKey.RowHeadersVisible = false;
            this.DataGridViewHexRevokeDebitKey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexRevokeDebitKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexRevokeDebitKey.ShowCellErrors = false;
            this.DataGridViewHexRevokeDebitKey.ShowCellToolTips = false;
            this.DataGridViewHexRevokeDebitKey.ShowEditingIcon = false;
            this.DataGridViewHexRevokeDebitKey.ShowRowErrors = false;
            this.DataGridViewHexRevokeDebitKey.UseColorScheme = true;
            this.DataGridViewHexRevokeDebitKey.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexRevokeDebitKey_EventEditEndAtLastCell);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Name = "label18";
            // 
            // DataGridViewHexCertifyKey
            // 
            this.DataGridViewHexCertifyKey.AllowUserToAddRows = false;
            this.DataGridViewHexCertifyKey.AllowUserToDeleteRows = false;
            this.DataGridViewHexCertifyKey.AllowUserToResizeColumns = false;
            this.DataGridViewHexCertifyKey.AllowUserToResizeRows = false;
            this.DataGridViewHexCertifyKey.AutoResize = true;
            this.DataGridViewHexCertifyKey.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexCertifyKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexCertifyKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexCertifyKey.ColumnHeadersVisible = false;
            this.DataGridViewHexCertifyKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexCertifyKey.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            resources.ApplyResources(this.DataGridViewHexCertifyKey, "DataGridViewHexCertifyKey");
            this.DataGridViewHexCertifyKey.Name = "DataGridViewHexCertifyKey";
            this.DataGridViewHexCertifyKey.NumberOfColumns = 0;
            this.DataGridViewHexCertifyKey.NumberOfEnabledCells = 0;
            this.DataGridViewHexCertifyKey.NumberOfRows = 0;
            this.DataGridViewHexCertifyKey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexCertifyKey.RowHeadersVisible = false;
            this.DataGridViewHexCertifyKey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexCertifyKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexCertifyKey.ShowCellErrors = false;
            this.DataGridViewHexCertifyKey.ShowCellToolTips = false;
            this.DataGridViewHexCertifyKey.ShowEditingIcon = false;
            this.DataGridViewHexCertifyKey.ShowRowErrors = false;
            this.DataGridViewHexCertifyKey.UseColorScheme = true;
            this.DataGridViewHexCertifyKey.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexCertifyKey_EventEditEndAtLastCell);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Name = "label10";
            // 
            // DataGridViewHexRightHalfRevokeDebitKey
            // 
            this.DataGridViewHexRightHalfRevokeDebitKey.AllowUserToAddRows = false;
            this.DataGridViewHexRightHalfRevokeDebitKey.AllowUserToDeleteRows = false;
            this.DataGridViewHexRightHalfRevokeDebitKey.AllowUserToResizeColumns = false;
            this.DataGridViewHexRightHalfRevokeDebitKey.AllowUserToResizeRows = false;
            this.DataGridViewHexRightHalfRevokeDebitKey.AutoResize = true;
            this.DataGridViewHexRightHalfRevokeDebitKey.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexRightHalfRevokeDebitKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexRightHalfRevokeDebitKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexRightHalfRevokeDebitKey.ColumnHeadersVisible = false;
            this.DataGridViewHexRightHalfRevokeDebitKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexRightHalfRevokeDebitKey.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            resources.ApplyResources(this.DataGridViewHexRightHalfRevokeDebitKey, "DataGridViewHexRightHalfRevokeDebitKey");
            this.DataGridViewHexRightHalfRevokeDebitKey.Name = "DataGridViewHexRightHalfRevokeDebitKey";
            this.DataGridViewHexRightHalfRevokeDebitKey.NumberOfColumns = 0;
            this.DataGridViewHexRightHalfRevokeDebitKey.NumberOfEnabledCells = 0;
            this.DataGridViewHexRightHalfRevokeDebitKey.NumberOfRows = 0;
            this.DataGridViewHexRightHalfRevokeDebitKey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexRightHalfRevokeDebitKey.RowHeadersVisible = false;
            this.DataGridViewHexRightHalfRevokeDebitKey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexRightHalfRevokeDebitKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexRightHalfRevokeDebitKey.ShowCellErrors = false;
            this.DataGridViewHexRightHalfRevokeDebitKey.ShowCellToolTips = false;
            this.DataGridViewHexRightHalfRevokeDebitKey.ShowEditingIcon = false;
            this.DataGridViewHexRightHalfRevokeDebitKey.ShowRowErrors = false;
            this.DataGridViewHexRightHalfRevokeDebitKey.UseColorScheme = true;
            this.DataGridViewHexRightHalfRevokeDebitKey.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexRightHalfRevokeDebitKey_EventEditEndAtLastCell);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Name = "label11";
            // 
            // DataGridViewHexRightHalfCertifyKey
            // 
            this.DataGridViewHexRightHalfCertifyKey.AllowUserToAddRows = false;
            this.DataGridViewHexRightHalfCertifyKey.AllowUserToDeleteRows = false;
            this.DataGridViewHexRightHalfCertifyKey.AllowUserToResizeColumns = false;
            this.DataGridViewHexRightHalfCertifyKey.AllowUserToResizeRows = false;
            this.DataGridViewHexRightHalfCertifyKey.AutoResize = true;
            this.DataGridViewHexRightHalfCertifyKey.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexRightHalfCertifyKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexRightHalfCertifyKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexRightHalfCertifyKey.ColumnHeadersVisible = false;
            this.DataGridViewHexRightHalfCertifyKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexRightHalfCertifyKey.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            resources.ApplyResources(this.DataGridViewHexRightHalfCertifyKey, "DataGridViewHexRightHalfCertifyKey");
            this.DataGridViewHexRightHalfCertifyKey.Name = "DataGridViewHexRightHalfCertifyKey";
            this.DataGridViewHexRightHalfCertifyKey.NumberOfColumns = 0;
            this.DataGridViewHexRightHalfCertifyKey.NumberOfEnabledCells = 0;
            this.DataGridViewHexRightHalfCertifyKey.NumberOfRows = 0;
            this.DataGridViewHexRightHalfCertifyKey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexRightHalfCertifyKey.RowHeadersVisible = false;
            this.DataGridViewHexRightHalfCertifyKey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexRightHalfCertifyKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexRightHalfCertifyKey.ShowCellErrors = false;
            this.DataGridViewHexRightHalfCertifyKey.ShowCellToolTips = false;
            this.DataGridViewHexRightHalfCertifyKey.ShowEditingIcon = false;
            this.DataGridViewHexRightHalfCertifyKey.ShowRowErrors = false;
            this.DataGridViewHexRightHalfCertifyKey.UseColorScheme = true;
            this.DataGridViewHexRightHalfCertifyKey.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexRightHalfCertifyKey_EventEditEndAtLastCell);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            // 
            // DataGridViewHexRightHalfCreditKey
            // 
            this.DataGridViewHexRightHalfCreditKey.AllowUserToAddRows = false;
            this.DataGridViewHexRightHalfCreditKey.AllowUserToDeleteRows = false;
            this.DataGridViewHexRightHalfCreditKey.AllowUserToResizeColumns = false;
            this.DataGridViewHexRightHalfCreditKey.AllowUserToResizeRows = false;
            this.DataGridViewHexRightHalfCreditKey.AutoResize = true;
            this.DataGridViewHexRightHalfCreditKey.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexRightHalfCreditKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexRightHalfCreditKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexRightHalfCreditKey.ColumnHeadersVisible = false;
            this.DataGridViewHexRightHalfCreditKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexRightHalfCreditKey.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            resources.ApplyResources(this.DataGridViewHexRightHalfCreditKey, "DataGridViewHexRightHalfCreditKey");
            this.DataGridViewHexRightHalfCreditKey.Name = "DataGridViewHexRightHalfCreditKey";
            this.DataGridViewHexRightHalfCreditKey.NumberOfColumns = 0;
            this.DataGridViewHexRightHalfCreditKey.NumberOfEnabledCells = 0;
            this.DataGridViewHexRightHalfCreditKey.NumberOfRows = 0;
            this.DataGridViewHexRightHalfCreditKey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexRightHalfCreditKey.RowHeadersVisible = false;
            this.DataGridViewHexRightHalfCreditKey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexRightHalfCreditKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexRightHalfCreditKey.ShowCellErrors = false;
            this.DataGridViewHexRightHalfCreditKey.ShowCellToolTips = false;
            this.DataGridViewHexRightHalfCreditKey.ShowEditingIcon = false;
            this.DataGridViewHexRightHalfCreditKey.ShowRowErrors = false;
            this.DataGridViewHexRightHalfCreditKey.UseColorScheme = true;
            this.DataGridViewHexRightHalfCreditKey.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexRightHalfCreditKey_EventEditEndAtLastCell);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Name = "label9";
            // 
            // DataGridViewHexRightHalfDebitKey
            // 
            this.DataGridViewHexRightHalfDebitKey.AllowUserToAddRows = false;
            this.DataGridViewHexRightHalfDebitKey.AllowUserToDeleteRows = false;
            this.DataGridViewHexRightHalfDebitKey.AllowUserToResizeColumns = false;
            this.DataGridViewHexRightHalfDebitKey.AllowUserToResizeRows = false;
            this.DataGridViewHexRightHalfDebitKey.AutoResize = true;
            this.DataGridViewHexRightHalfDebitKey.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexRightHalfDebitKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexRightHalfDebitKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexRightHalfDebitKey.ColumnHeadersVisible = false;
            this.DataGridViewHexRightHalfDebitKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexRightHalfDebitKey.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            resources.ApplyResources(this.DataGridViewHexRightHalfDebitKey, "DataGridViewHexRightHalfDebitKey");
            this.DataGridViewHexRightHalfDebitKey.Name = "DataGridViewHexRightHalfDebitKey";
            this.DataGridViewHexRightHalfDebitKey.NumberOfColumns = 0;
            this.DataGridViewHexRightHalfDebitKey.NumberOfEnabledCells = 0;
            this.DataGridViewHexRightHalfDebitKey.NumberOfRows = 0;
            this.DataGridViewHexRightHalfDebitKey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexRightHalfDebitKey.RowHeadersVisible = false;
            this.DataGridViewHexRightHalfDebitKey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexRightHalfDebitKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexRightHalfDebitKey.ShowCellErrors = false;
            this.DataGridViewHexRightHalfDebitKey.ShowCellToolTips = false;
            this.DataGridViewHexRightHalfDebitKey.ShowEditingIcon = false;
            this.DataGridViewHexRightHalfDebitKey.ShowRowErrors = false;
            this.DataGridViewHexRightHalfDebitKey.UseColorScheme = true;
            this.DataGridViewHexRightHalfDebitKey.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexRightHalfDebitKey_EventEditEndAtLastCell);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Name = "label8";
            // 
            // DataGridViewHexCreditKey
            // 
            this.DataGridViewHexCreditKey.AllowUserToAddRows = false;
            this.DataGridViewHexCreditKey.AllowUserToDeleteRows = false;
            this.DataGridViewHexCreditKey.AllowUserToResizeColumns = false;
            this.DataGridViewHexCreditKey.AllowUserToResizeRows = false;
            this.DataGridViewHexCreditKey.AutoResize = true;
            this.DataGridViewHexCreditKey.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexCreditKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexCreditKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexCreditKey.ColumnHeadersVisible = false;
            this.DataGridViewHexCreditKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexCreditKey.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            resources.ApplyResources(this.DataGridViewHexCreditKey, "DataGridViewHexCreditKey");
            this.DataGridViewHexCreditKey.Name = "DataGridViewHexCreditKey";
            this.DataGridViewHexCreditKey.NumberOfColumns = 0;
            this.DataGridViewHexCreditKey.NumberOfEnabledCells = 0;
            this.DataGridViewHexCreditKey.NumberOfRows = 0;
            this.DataGridViewHexCreditKey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexCreditKey.RowHeadersVisible = false;
            this.DataGridViewHexCreditKey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexCreditKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexCreditKey.ShowCellErrors = false;
            this.DataGridViewHexCreditKey.ShowCellToolTips = false;
            this.DataGridViewHexCreditKey.ShowEditingIcon = false;
            this.DataGridViewHexCreditKey.ShowRowErrors = false;
            this.DataGridViewHexCreditKey.UseColorScheme = true;
            this.DataGridViewHexCreditKey.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexCreditKey_EventEditEndAtLastCell);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // DataGridViewHexDebitKey
            // 
            this.DataGridViewHexDebitKey.AllowUserToAddRows = false;
            this.DataGridViewHexDebitKey.AllowUserToDeleteRows = false;
            this.DataGridViewHexDebitKey.AllowUserToResizeColumns = false;
            this.DataGridViewHexDebitKey.AllowUserToResizeRows = false;
            this.DataGridViewHexDebitKey.AutoResize = true;
            this.DataGridViewHexDebitKey.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexDebitKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexDebitKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexDebitKey.ColumnHeadersVisible = false;
            this.DataGridViewHexDebitKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexDebitKey.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            resources.ApplyResources(this.DataGridViewHexDebitKey, "DataGridViewHexDebitKey");
            this.DataGridViewHexDebitKey.Name = "DataGridViewHexDebitKey";
            this.DataGridViewHexDebitKey.NumberOfColumns = 0;
            this.DataGridViewHexDebitKey.NumberOfEnabledCells = 0;
            this.DataGridViewHexDebitKey.NumberOfRows = 0;
            this.DataGridViewHexDebitKey.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexDebitKey.RowHeadersVisible = false;
            this.DataGridViewHexDebitKey.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexDebitKey.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexDebitKey.ShowCellErrors = false;
            this.DataGridViewHexDebitKey.ShowCellToolTips = false;
            this.DataGridViewHexDebitKey.ShowEditingIcon = false;
            this.DataGridViewHexDebitKey.ShowRowErrors = false;
            this.DataGridViewHexDebitKey.UseColorScheme = true;
            this.DataGridViewHexDebitKey.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexDebitKey_EventEditEndAtLastCell);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonSetup
            // 
            this.ButtonSetup.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.ButtonSetup, "ButtonSetup");
            this.ButtonSetup.Name = "ButtonSetup";
            this.ButtonSetup.UseVisualStyleBackColor = true;
            this.ButtonSetup.Click += new System.EventHandler(this.ButtonSetup_Click);
            // 
            // FormSetupAccountFile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ControlBox = false;
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonSetup);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormSetupAccountFile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexTTREFD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexTTREFC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownMaxBalance)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRevokeDebitKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexCertifyKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRightHalfRevokeDebitKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRightHalfCertifyKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRightHalfCreditKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRightHalfDebitKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexCreditKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexDebitKey)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox CheckBoxInquireAuth;
        private System.Windows.Forms.CheckBox CheckBoxTransAuth;
        private System.Windows.Forms.CheckBox CheckBoxEnableRevokeDebit;
        private System.Windows.Forms.CheckBox CheckBoxDebitPin;
        private System.Windows.Forms.CheckBox CheckBoxDebitMac;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown NumericUpDownMaxBalance;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label15;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRevokeDebitKey;
        private System.Windows.Forms.Label label18;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexCertifyKey;
        private System.Windows.Forms.Label label10;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRightHalfRevokeDebitKey;
        private System.Windows.Forms.Label label11;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRightHalfCertifyKey;
        private System.Windows.Forms.Label label7;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRightHalfCreditKey;
        private System.Windows.Forms.Label label9;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRightHalfDebitKey;
        private System.Windows.Forms.Label label8;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexCreditKey;
        private System.Windows.Forms.Label label2;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexDebitKey;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonSetup;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label3;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexTTREFD;
        private System.Windows.Forms.Label label4;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexTTREFC;
        private System.Windows.Forms.Label label5;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexAID;
    }
}
