/*
 * Gathers the inputs for a debit against an ACOS3 card and hands them back to the code that opened
 * the form. In the upper panel the user reads TTREFD and ATREF from the card through the
 * controller, enters an amount and a DES or 3DES debit key, and computes a MAC. That computation
 * copies its results into the lower parameter grids. After Debit or Cancel sets the inherited
 * response and closes the form, the caller reads the parameter grids and the certificate checkbox
 * through the Selected properties. When the last cell of a hex grid is edited, focus moves to the
 * next field, giving a fixed order of entry.
 */
namespace Acos3ContactlessCardToolWidget
{
    using RALNONO.Gui.CustomControls;
    using RALNONO.SmartCard.Acos3Combi;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormDebit : FormNotifier
    {
        /// <summary>
        /// Card command object passed in by the caller; it is used only for the account inquiry and
        /// the debit MAC computation.
        /// </summary>
        private CCardCommands controller;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private RadioButton RadioButton3DES;
        private RadioButton RadioButtonDES;
        private GroupBox groupBox3;
        private DataGridViewHex DataGridViewHexAmount;
        private GroupBox groupBox6;
        private DataGridViewHex DataGridViewHexDebitKey;
        private GroupBox groupBox5;
        private DataGridViewHex DataGridViewHexATREF;
        private GroupBox groupBox4;
        private DataGridViewHex DataGridViewHexTTREFD;
        private Button ButtonCancel;
        private Button ButtonDebit;
        private Button ButtonInquireAccount;
        private GroupBox groupBox7;
        private DataGridViewHex DataGridViewHexComputedMAC;
        private Button ButtonComputeDebitMAC;
        private GroupBox groupBox8;
        private GroupBox groupBox10;
        private DataGridViewHex DataGridViewHexParameterTTREFD;
        private GroupBox groupBox9;
        private DataGridViewHex DataGridViewHexParameterAmount;
        private GroupBox groupBox11;
        private DataGridViewHex DataGridViewHexParameterMAC;
        private CheckBox CheckBoxGenerateCertificate;
        /// <summary>
        /// Owns the hex grids created in InitializeComponent; Dispose releases it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The Selected properties read the lower parameter grids when called, so they return
        /// whatever the user left there, whether copied in by the MAC computation or typed by hand.
        /// </summary>
        public byte[] SelectedAmount
        {
            get
            {
                return this.DataGridViewHexParameterAmount.GetHexData();
            }
        }

        public bool SelectedGenerateCertificate
        {
            get
            {
                return this.CheckBoxGenerateCertificate.Checked;
            }
        }

        public byte[] SelectedMAC
        {
            get
            {
                return this.DataGridViewHexParameterMAC.GetHexData();
            }
        }

        public byte[] SelectedTTREFD
        {
            get
            {
                return this.DataGridViewHexParameterTTREFD.GetHexData();
            }
        }

        /// <summary>
        /// DES is checked after InitializeComponent has wired the CheckedChanged handlers, so its
        /// handler also runs and sizes the key grid for DES.
        /// </summary>
        public FormDebit(CCardCommands controller)
        {
            this.InitializeComponent();
            this.controller = controller;
            this.RadioButtonDES.Checked = true;
            this.DataGridViewHexAmount.InitializeHexGrid(1, 3, 3);
            this.DataGridViewHexTTREFD.InitializeHexGrid(1, 4, 4);
            this.DataGridViewHexDebitKey.InitializeHexGrid(1, 8, 8);
            this.DataGridViewHexATREF.InitializeHexGrid(1, 6, 6);
            // The computed-MAC grid gets four columns but zero as its last argument, while each of
            // the other grids gets a last argument equal to its column count.
            this.DataGridViewHexComputedMAC.InitializeHexGrid(1, 4, 0);
            this.DataGridViewHexParameterAmount.InitializeHexGrid(1, 3, 3);
            this.DataGridViewHexParameterTTREFD.InitializeHexGrid(1, 4, 4);
            this.DataGridViewHexParameterMAC.InitializeHexGrid(1, 4, 4);
        }

        /// <summary>
        /// Wired to the Debit button: it records Accept for the caller and closes the form; no card
        /// command is sent here.
        /// </summary>
        private void ButtonAuthenticate_Click(object sender, EventArgs e)
        {
            this._response = USER_RESPONSE.Accept;
            base.Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this._response = USER_RESPONSE.Cancel;
            base.Close();
        }

        /// <summary>
        /// Focus moves to Debit so the user can confirm right after the MAC appears.
        /// </summary>
        private void ButtonComputeDebitMAC_Click(object sender, EventArgs e)
        {
            this.computeDebitMAC();
            this.ButtonDebit.Focus();
        }

        /// <summary>
        /// Fills the TTREFD and ATREF grids from the card's answer; computeDebitMAC later reads
        /// those grids back, so the values need not be typed by hand.
        /// </summary>
        private void ButtonInquireAccount_Click(object sender, EventArgs e)
        {
            Acos3InquireAccountData data = this.controller.inquireAccount();
            this.DataGridViewHexTTREFD.SetHexData(data.TTREFD);
            this.DataGridViewHexATREF.SetHexData(data.ATREF);
        }

        /// <summary>
        /// Reads the four upper grids as bytes, picks the algorithm from the radio buttons, and
        /// asks the controller for the MAC and for a TTREFD value returned through the out
        /// parameter. The MAC goes to both the display grid and the parameter MAC grid, and the
        /// amount is copied unchanged into the parameter amount grid.
        /// </summary>
        private void computeDebitMAC()
        {
            byte[] hexData = this.DataGridViewHexAmount.GetHexData();
            byte[] ttrefdOriginal = this.DataGridViewHexTTREFD.GetHexData();
            byte[] atref = this.DataGridViewHexATREF.GetHexData();
            byte[] debitKey = this.DataGridViewHexDebitKey.GetHexData();
            ENCRYPTION_ALGORITHM keySize = 0;
            if (this.RadioButton3DES.Checked)
            {
                keySize = ENCRYPTION_ALGORITHM.TriDES;
            }
            byte[] ttrefdForVerification = null;
            byte[] buffer5 = this.controller.computeDebitMAC(hexData, ttrefdOriginal, atref, debitKey, keySize, out ttrefdForVerification);
            this.DataGridViewHexComputedMAC.SetHexData(buffer5);
            this.DataGridViewHexParameterTTREFD.SetHexData(ttrefdForVerification);
            this.DataGridViewHexParameterMAC.SetHexData(buffer5);
            this.DataGridViewHexParameterAmount.SetHexData(hexData);
            this.DataGridViewHexParameterTTREFD.SetHexData(ttrefdOriginal);
        }

        /// <summary>
        /// The EventEditEndAtLastCell handlers chain focus: amount to Inquire; TTREFD to ATREF to
        /// the DES button; debit key to Compute MAC; computed MAC to parameter MAC, then amount,
        /// then TTREFD, and finally Debit.
        /// </summary>
        private void DataGridViewHexAmount_EventEditEndAtLastCell()
        {
            this.ButtonInquireAccount.Focus();
        }

        private void DataGridViewHexATREF_EventEditEndAtLastCell()
        {
            this.RadioButtonDES.Focus();
        }

        private void DataGridViewHexComputedMAC_EventEditEndAtLastCell()
        {
            this.DataGridViewHexParameterMAC.Focus();
        }

        private void DataGridViewHexDebitKey_EventEditEndAtLastCell()
        {
            this.ButtonComputeDebitMAC.Focus();
        }

        private void DataGridViewHexParameterAmount_EventEditEndAtLastCell()
        {
            this.DataGridViewHexParameterTTREFD.Focus();
        }

        private void DataGridViewHexParameterMAC_EventEditEndAtLastCell()
        {
            this.DataGridViewHexParameterAmount.Focus();
        }

        private void DataGridViewHexParameterTTREFD_EventEditEndAtLastCell()
        {
            this.ButtonDebit.Focus();
        }

        private void DataGridViewHexTTREFD_EventEditEndAtLastCell()
        {
            this.DataGridViewHexATREF.Focus();
        }

        /// <summary>
        /// The grids were created with components as their container, so disposing it releases them
        /// before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FormDebit));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexComputedMAC = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.ButtonComputeDebitMAC = new System.Windows.Forms.Button();
            this.ButtonInquireAccount = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexDebitKey = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexATREF = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexTTREFD = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexAmount = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.RadioButton3DES = new System.Windows.Forms.RadioButton();
            this.RadioButtonDES = new System.Windows.Forms.RadioButton();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonDebit = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.CheckBoxGenerateCertificate = new System.Windows.Forms.CheckBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexParameterMAC = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexParameterTTREFD = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexParameterAmount = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((ISupportInitialize)this.DataGridViewHexComputedMAC).BeginInit();
            this.groupBox6.SuspendLayout();
            ((ISupportInitialize)this.DataGridViewHexDebitKey).BeginInit();
            this.groupBox5.SuspendLayout();
            ((ISupportInitialize)this.DataGridViewHexATREF).BeginInit();
            this.groupBox4.SuspendLayout();
            ((ISupportInitialize)this.DataGridViewHexTTREFD).BeginInit();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)this.DataGridViewHexAmount).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((ISupportInitialize)this.DataGridViewHexParameterMAC).BeginInit();
            this.groupBox10.SuspendLayout();
            ((ISupportInitialize)this.DataGridViewHexParameterTTREFD).BeginInit();
            this.groupBox9.SuspendLayout();
            ((ISupportInitialize)this.DataGridViewHexParameterAmount).BeginInit();
            base.SuspendLayout();
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            manager.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.groupBox7);
            this.groupBox1.Controls.Add(this.ButtonComputeDebitMAC);
            this.groupBox1.Controls.Add(this.ButtonInquireAccount);
            this.groupBox1.Controls.Add(this.groupBox6);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox7.AccessibleDescription = null;
            this.groupBox7.AccessibleName = null;
            manager.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.BackColor = System.Drawing.Color.LightGray;
            this.groupBox7.BackgroundImage = null;
            this.groupBox7.Controls.Add(this.DataGridViewHexComputedMAC);
            this.groupBox7.Font = null;
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            this.DataGridViewHexComputedMAC.AccessibleDescription = null;
            this.DataGridViewHexComputedMAC.AccessibleName = null;
            this.DataGridViewHexComputedMAC.AllowUserToAddRows = false;
            this.DataGridViewHexComputedMAC.AllowUserToDeleteRows = false;
            this.DataGridViewHexComputedMAC.AllowUserToResizeColumns = false;
            this.DataGridViewHexComputedMAC.AllowUserToResizeRows = false;
            manager.ApplyResources(this.DataGridViewHexComputedMAC, "DataGridViewHexComputedMAC");
            this.DataGridViewHexComputedMAC.AutoResize = true;
            this.DataGridViewHexComputedMAC.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexComputedMAC.BackgroundImage = null;
            this.DataGridViewHexComputedMAC.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexComputedMAC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexComputedMAC.ColumnHeadersVisible = false;
            this.DataGridViewHexComputedMAC.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexComputedMAC.Font = null;
            this.DataGridViewHexComputedMAC.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexComputedMAC.Name = "DataGridViewHexComputedMAC";
            this.DataGridViewHexComputedMAC.NumberOfColumns = 0;
            this.DataGridViewHexComputedMAC.NumberOfEnabledCells = 0;
            this.DataGridViewHexComputedMAC.NumberOfRows = 0;
            this.DataGridViewHexComputedMAC.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexComputedMAC.RowHeadersVisible = false;
            this.DataGridViewHexComputedMAC.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexComputedMAC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexComputedMAC.ShowCellErrors = false;
            this.DataGridViewHexComputedMAC.ShowCellToolTips = false;
            this.DataGridViewHexComputedMAC.ShowEditingIcon = false;
            this.DataGridViewHexComputedMAC.ShowRowErrors = false;
            this.DataGridViewHexComputedMAC.UseColorScheme = true;
            this.DataGridViewHexComputedMAC.EventEditEndAtLastCell +=new DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexComputedMAC_EventEditEndAtLastCell);
            this.ButtonComputeDebitMAC.AccessibleDescription = null;
            this.ButtonComputeDebitMAC.AccessibleName = null;
            manager.ApplyResources(this.ButtonComputeDebitMAC, "ButtonComputeDebitMAC");
            this.ButtonComputeDebitMAC.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonComputeDebitMAC.BackgroundImage = null;
            this.ButtonComputeDebitMAC.Font = null;
            this.ButtonComputeDebitMAC.Name = "ButtonComputeDebitMAC";
            this.ButtonComputeDebitMAC.UseVisualStyleBackColor = false;
            this.ButtonComputeDebitMAC.Click += new System.EventHandler(this.ButtonComputeDebitMAC_Click);
            this.ButtonInquireAccount.AccessibleDescription = null;
            this.ButtonInquireAccount.AccessibleName = null;
            manager.ApplyResources(this.ButtonInquireAccount, "ButtonInquireAccount");
            this.ButtonInquireAccount.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonInquireAccount.BackgroundImage = null;
            this.ButtonInquireAccount.Font = null;
            this.ButtonInquireAccount.Name = "ButtonInquireAccount";
            this.ButtonInquireAccount.UseVisualStyleBackColor = false;
            this.ButtonInquireAccount.Click += new System.EventHandler(this.ButtonInquireAccount_Click);
            this.groupBox6.AccessibleDescription = null;
            this.groupBox6.AccessibleName = null;
            manager.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.BackColor = System.Drawing.Color.LightGray;
            this.groupBox6.BackgroundImage = null;
            this.groupBox6.Controls.Add(this.DataGridViewHexDebitKey);
            this.groupBox6.Font = null;
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            this.DataGridViewHexDebitKey.AccessibleDescription = null;
            this.DataGridViewHexDebitKey.AccessibleName = null;
            this.DataGridViewHexDebitKey.AllowUserToAddRows = false;
            this.DataGridViewHexDebitKey.AllowUserToDeleteRows = false;
            this.DataGridViewHexDebitKey.AllowUserToResizeColumns = false;
            this.DataGridViewHexDebitKey.AllowUserToResizeRows = false;
            manager.ApplyResources(this.DataGridViewHexDebitKey, "DataGridViewHexDebitKey");
            this.DataGridViewHexDebitKey.AutoResize = true;
            this.DataGridViewHexDebitKey.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexDebitKey.BackgroundImage = null;
            this.DataGridViewHexDebitKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexDebitKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexDebitKey.ColumnHeadersVisible = false;
            this.DataGridViewHexDebitKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexDebitKey.Font = null;
            this.DataGridViewHexDebitKey.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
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
            this.DataGridViewHexDebitKey.EventEditEndAtLastCell +=new DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexDebitKey_EventEditEndAtLastCell);
            this.groupBox5.AccessibleDescription = null;
            this.groupBox5.AccessibleName = null;
            manager.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.BackColor = System.Drawing.Color.LightGray;
            this.groupBox5.BackgroundImage = null;
            this.groupBox5.Controls.Add(this.DataGridViewHexATREF);
            this.groupBox5.Font = null;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            this.DataGridViewHexATREF.AccessibleDescription = null;
            this.DataGridViewHexATREF.AccessibleName = null;
            this.DataGridViewHexATREF.AllowUserToAddRows = false;
            this.DataGridViewHexATREF.AllowUserToDeleteRows = false;
            this.DataGridViewHexATREF.AllowUserToResizeColumns = false;
            this.DataGridViewHexATREF.AllowUserToResizeRows = false;
            manager.ApplyResources(this.DataGridViewHexATREF, "DataGridViewHexATREF");
            this.DataGridViewHexATREF.AutoResize = true;
            this.DataGridViewHexATREF.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexATREF.BackgroundImage = null;
            this.DataGridViewHexATREF.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexATREF.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexATREF.ColumnHeadersVisible = false;
            this.DataGridViewHexATREF.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexATREF.Font = null;
            this.DataGridViewHexATREF.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexATREF.Name = "DataGridViewHexATREF";
            this.DataGridViewHexATREF.NumberOfColumns = 0;
            this.DataGridViewHexATREF.NumberOfEnabledCells = 0;
            this.DataGridViewHexATREF.NumberOfRows = 0;
            this.DataGridViewHexATREF.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexATREF.RowHeadersVisible = false;
            this.DataGridViewHexATREF.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexATREF.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexATREF.ShowCellErrors = false;
            this.DataGridViewHexATREF.ShowCellToolTips = false;
            this.DataGridViewHexATREF.ShowEditingIcon = false;
            this.DataGridViewHexATREF.ShowRowErrors = false;
            this.DataGridViewHexATREF.UseColorScheme = true;
            this.DataGridViewHexATREF.EventEditEndAtLastCell +=new DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexATREF_EventEditEndAtLastCell);
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            manager.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackColor = System.Drawing.Color.LightGray;
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.DataGridViewHexTTREFD);
            this.groupBox4.Font = null;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            this.DataGridViewHexTTREFD.AccessibleDescription = null;
            this.DataGridViewHexTTREFD.AccessibleName = null;
            this.DataGridViewHexTTREFD.AllowUserToAddRows = false;
            this.DataGridViewHexTTREFD.AllowUserToDeleteRows = false;
            this.DataGridViewHexTTREFD.AllowUserToResizeColumns = false;
            this.DataGridViewHexTTREFD.AllowUserToResizeRows = false;
            manager.ApplyResources(this.DataGridViewHexTTREFD, "DataGridViewHexTTREFD");
            this.DataGridViewHexTTREFD.AutoResize = true;
            this.DataGridViewHexTTREFD.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexTTREFD.BackgroundImage = null;
            this.DataGridViewHexTTREFD.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexTTREFD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexTTREFD.ColumnHeadersVisible = false;
            this.DataGridViewHexTTREFD.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexTTREFD.Font = null;
            this.DataGridViewHexTTREFD.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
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
            this.DataGridViewHexTTREFD.EventEditEndAtLastCell +=new DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexTTREFD_EventEditEndAtLastCell);
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            manager.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackColor = System.Drawing.Color.LightGray;
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.DataGridViewHexAmount);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.DataGridViewHexAmount.AccessibleDescription = null;
            this.DataGridViewHexAmount.AccessibleName = null;
            this.DataGridViewHexAmount.AllowUserToAddRows = false;
            this.DataGridViewHexAmount.AllowUserToDeleteRows = false;
            this.DataGridViewHexAmount.AllowUserToResizeColumns = false;
            this.DataGridViewHexAmount.AllowUserToResizeRows = false;
            manager.ApplyResources(this.DataGridViewHexAmount, "DataGridViewHexAmount");
            this.DataGridViewHexAmount.AutoResize = true;
            this.DataGridViewHexAmount.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexAmount.BackgroundImage = null;
            this.DataGridViewHexAmount.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexAmount.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexAmount.ColumnHeadersVisible = false;
            this.DataGridViewHexAmount.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexAmount.Font = null;
            this.DataGridViewHexAmount.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexAmount.Name = "DataGridViewHexAmount";
            this.DataGridViewHexAmount.NumberOfColumns = 0;
            this.DataGridViewHexAmount.NumberOfEnabledCells = 0;
            this.DataGridViewHexAmount.NumberOfRows = 0;
            this.DataGridViewHexAmount.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexAmount.RowHeadersVisible = false;
            this.DataGridViewHexAmount.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexAmount.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexAmount.ShowCellErrors = false;
            this.DataGridViewHexAmount.ShowCellToolTips = false;
            this.DataGridViewHexAmount.ShowEditingIcon = false;
            this.DataGridViewHexAmount.ShowRowErrors = false;
            this.DataGridViewHexAmount.UseColorScheme = true;
            this.DataGridViewHexAmount.EventEditEndAtLastCell +=new DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexAmount_EventEditEndAtLastCell);
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            manager.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackColor = System.Drawing.Color.LightGray;
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.RadioButton3DES);
            this.groupBox2.Controls.Add(this.RadioButtonDES);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.RadioButton3DES.AccessibleDescription = null;
            this.RadioButton3DES.AccessibleName = null;
            manager.ApplyResources(this.RadioButton3DES, "RadioButton3DES");
            this.RadioButton3DES.BackgroundImage = null;
            this.RadioButton3DES.Font = null;
            this.RadioButton3DES.Name = "RadioButton3DES";
            this.RadioButton3DES.TabStop = true;
            this.RadioButton3DES.UseVisualStyleBackColor = true;
            this.RadioButton3DES.CheckedChanged += new System.EventHandler(this.RadioButton3DES_CheckedChanged);
            this.RadioButtonDES.AccessibleDescription = null;
            this.RadioButtonDES.AccessibleName = null;
            manager.ApplyResources(this.RadioButtonDES, "RadioButtonDES");
            this.RadioButtonDES.BackgroundImage = null;
            this.RadioButtonDES.Font = null;
            this.RadioButtonDES.Name = "RadioButtonDES";
            this.RadioButtonDES.TabStop = true;
            this.RadioButtonDES.UseVisualStyleBackColor = true;
            this.RadioButtonDES.CheckedChanged += new System.EventHandler(this.RadioButtonDES_CheckedChanged);
            this.ButtonCancel.AccessibleDescription = null;
            this.ButtonCancel.AccessibleName = null;
            manager.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCancel.BackgroundImage = null;
            this.ButtonCancel.Font = null;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            this.ButtonDebit.AccessibleDescription = null;
            this.ButtonDebit.AccessibleName = null;
            manager.ApplyResources(this.ButtonDebit, "ButtonDebit");
            this.ButtonDebit.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonDebit.BackgroundImage = null;
            this.ButtonDebit.Font = null;
            this.ButtonDebit.Name = "ButtonDebit";
            this.ButtonDebit.UseVisualStyleBackColor = false;
            this.ButtonDebit.Click += new System.EventHandler(this.ButtonAuthenticate_Click);
            this.groupBox8.AccessibleDescription = null;
            this.groupBox8.AccessibleName = null;
            manager.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.BackgroundImage = null;
            this.groupBox8.Controls.Add(this.CheckBoxGenerateCertificate);
            this.groupBox8.Controls.Add(this.groupBox11);
            this.groupBox8.Controls.Add(this.groupBox10);
            this.groupBox8.Controls.Add(this.groupBox9);
            this.groupBox8.Font = null;
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            this.CheckBoxGenerateCertificate.AccessibleDescription = null;
            this.CheckBoxGenerateCertificate.AccessibleName = null;
            manager.ApplyResources(this.CheckBoxGenerateCertificate, "CheckBoxGenerateCertificate");
            this.CheckBoxGenerateCertificate.BackgroundImage = null;
            this.CheckBoxGenerateCertificate.Font = null;
            this.CheckBoxGenerateCertificate.Name = "CheckBoxGenerateCertificate";
            this.CheckBoxGenerateCertificate.UseVisualStyleBackColor = true;
            this.groupBox11.AccessibleDescription = null;
            this.groupBox11.AccessibleName = null;
            manager.ApplyResources(this.groupBox11, "groupBox11");
            this.groupBox11.BackColor = System.Drawing.Color.LightGray;
            this.groupBox11.BackgroundImage = null;
            this.groupBox11.Controls.Add(this.DataGridViewHexParameterMAC);
            this.groupBox11.Font = null;
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.TabStop = false;
            this.DataGridViewHexParameterMAC.AccessibleDescription = null;
            this.DataGridViewHexParameterMAC.AccessibleName = null;
            this.DataGridViewHexParameterMAC.AllowUserToAddRows = false;
            this.DataGridViewHexParameterMAC.AllowUserToDeleteRows = false;
            this.DataGridViewHexParameterMAC.AllowUserToResizeColumns = false;
            this.DataGridViewHexParameterMAC.AllowUserToResizeRows = false;
            manager.ApplyResources(this.DataGridViewHexParameterMAC, "DataGridViewHexParameterMAC");
            this.DataGridViewHexParameterMAC.AutoResize = true;
            this.DataGridViewHexParameterMAC.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexParameterMAC.BackgroundImage = null;
            this.DataGridViewHexParameterMAC.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexParameterMAC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexParameterMAC.ColumnHeadersVisible = false;
            this.DataGridViewHexParameterMAC.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexParameterMAC.Font = null;
            this.DataGridViewHexParameterMAC.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexParameterMAC.Name = "DataGridViewHexParameterMAC";
            this.DataGridViewHexParameterMAC.NumberOfColumns = 0;
            this.DataGridViewHexParameterMAC.NumberOfEnabledCells = 0;
            this.DataGridViewHexParameterMAC.NumberOfRows = 0;
            this.DataGridViewHexParameterMAC.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexParameterMAC.RowHeadersVisible = false;
            this.DataGridViewHexParameterMAC.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexParameterMAC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexParameterMAC.ShowCellErrors = false;
            this.DataGridViewHexParameterMAC.ShowCellToolTips = false;
            this.DataGridViewHexParameterMAC.ShowEditingIcon = false;
            this.DataGridViewHexParameterMAC.ShowRowErrors = false;
            this.DataGridViewHexParameterMAC.UseColorScheme = true;
            this.DataGridViewHexParameterMAC.EventEditEndAtLastCell +=new DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexParameterMAC_EventEditEndAtLastCell);
            this.groupBox10.AccessibleDescription = null;
            this.groupBox10.AccessibleName = null;
            manager.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.BackColor = System.Drawing.Color.LightGray;
            this.groupBox10.BackgroundImage = null;
            this.groupBox10.Controls.Add(this.DataGridViewHexParameterTTREFD);
            this.groupBox10.Font = null;
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            this.DataGridViewHexParameterTTREFD.AccessibleDescription = null;
            this.DataGridViewHexParameterTTREFD.AccessibleName = null;
            this.DataGridViewHexParameterTTREFD.AllowUserToAddRows = false;
            this.DataGridViewHexParameterTTREFD.AllowUserToDeleteRows = false;
            this.DataGridViewHexParameterTTREFD.AllowUserToResizeColumns = false;
            this.DataGridViewHexParameterTTREFD.AllowUserToResizeRows = false;
            manager.ApplyResources(this.DataGridViewHexParameterTTREFD, "DataGridViewHexParameterTTREFD");
            this.DataGridViewHexParameterTTREFD.AutoResize = true;
            this.DataGridViewHexParameterTTREFD.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexParameterTTREFD.BackgroundImage = null;
            this.DataGridViewHexParameterTTREFD.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexParameterTTREFD.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexParameterTTREFD.ColumnHeadersVisible = false;
            this.DataGridViewHexParameterTTREFD.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexParameterTTREFD.Font = null;
            this.DataGridViewHexParameterTTREFD.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexParameterTTREFD.Name = "DataGridViewHexParameterTTREFD";
            this.DataGridViewHexParameterTTREFD.NumberOfColumns = 0;
            this.DataGridViewHexParameterTTREFD.NumberOfEnabledCells = 0;
            this.DataGridViewHexParameterTTREFD.NumberOfRows = 0;
            this.DataGridViewHexParameterTTREFD.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexParameterTTREFD.RowHeadersVisible = false;
            this.DataGridViewHexParameterTTREFD.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexParameterTTREFD.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexParameterTTREFD.ShowCellErrors = false;
            this.DataGridViewHexParameterTTREFD.ShowCellToolTips = false;
            this.DataGridViewHexParameterTTREFD.ShowEditingIcon = false;
            this.DataGridViewHexParameterTTREFD.ShowRowErrors = false;
            this.DataGridViewHexParameterTTREFD.UseColorScheme = true;
            this.DataGridViewHexParameterTTREFD.EventEditEndAtLastCell +=new DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexParameterTTREFD_EventEditEndAtLastCell);
            this.groupBox9.AccessibleDescription = null;
            this.groupBox9.AccessibleName = null;
            manager.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.BackColor = System.Drawing.Color.LightGray;
            this.groupBox9.BackgroundImage = null;
            this.groupBox9.Controls.Add(this.DataGridViewHexParameterAmount);
            this.groupBox9.Font = null;
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            this.DataGridViewHexParameterAmount.AccessibleDescription = null;
            this.DataGridViewHexParameterAmount.AccessibleName = null;
            this.DataGridViewHexParameterAmount.AllowUserToAddRows = false;
            this.DataGridViewHexParameterAmount.AllowUserToDeleteRows = false;
            this.DataGridViewHexParameterAmount.AllowUserToResizeColumns = false;
            this.DataGridViewHexParameterAmount.AllowUserToResizeRows = false;
            manager.ApplyResources(this.DataGridViewHexParameterAmount, "DataGridViewHexParameterAmount");
            this.DataGridViewHexParameterAmount.AutoResize = true;
            this.DataGridViewHexParameterAmount.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexParameterAmount.BackgroundImage = null;
            this.DataGridViewHexParameterAmount.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexParameterAmount.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexParameterAmount.ColumnHeadersVisible = false;
            this.DataGridViewHexParameterAmount.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexParameterAmount.Font = null;
            this.DataGridViewHexParameterAmount.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexParameterAmount.Name = "DataGridViewHexParameterAmount";
            this.DataGridViewHexParameterAmount.NumberOfColumns = 0;
            this.DataGridViewHexParameterAmount.NumberOfEnabledCells = 0;
            this.DataGridViewHexParameterAmount.NumberOfRows = 0;
            this.DataGridViewHexParameterAmount.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexParameterAmount.RowHeadersVisible = false;
            this.DataGridViewHexParameterAmount.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexParameterAmount.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexParameterAmount.ShowCellErrors = false;
            this.DataGridViewHexParameterAmount.ShowCellToolTips = false;
            this.DataGridViewHexParameterAmount.ShowEditingIcon = false;
            this.DataGridViewHexParameterAmount.ShowRowErrors = false;
            this.DataGridViewHexParameterAmount.UseColorScheme = true;
            this.DataGridViewHexParameterAmount.EventEditEndAtLastCell +=new DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexParameterAmount_EventEditEndAtLastCell);
            base.AccessibleDescription = null;
            base.AccessibleName = null;
            manager.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImage = null;
            base.ControlBox = false;
            base.Controls.Add(this.groupBox8);
            base.Controls.Add(this.ButtonCancel);
            base.Controls.Add(this.ButtonDebit);
            base.Controls.Add(this.groupBox1);
            base.Icon = null;
            base.Name = "FormDebit";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            ((ISupportInitialize)this.DataGridViewHexComputedMAC).EndInit();
            this.groupBox6.ResumeLayout(false);
            ((ISupportInitialize)this.DataGridViewHexDebitKey).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((ISupportInitialize)this.DataGridViewHexATREF).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((ISupportInitialize)this.DataGridViewHexTTREFD).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((ISupportInitialize)this.DataGridViewHexAmount).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            ((ISupportInitialize)this.DataGridViewHexParameterMAC).EndInit();
            this.groupBox10.ResumeLayout(false);
            ((ISupportInitialize)this.DataGridViewHexParameterTTREFD).EndInit();
            this.groupBox9.ResumeLayout(false);
            ((ISupportInitialize)this.DataGridViewHexParameterAmount).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// With 3DES the key grid becomes two rows of eight, 0x10 = 16 cells, twice the single DES
        /// row. The Checked test skips the event raised when this button is unchecked.
        /// </summary>
        private void RadioButton3DES_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton button = (RadioButton)sender;
            if (button.Checked)
            {
                this.DataGridViewHexDebitKey.ResizeHexGrid(2, 8, 0x10, false);
            }
        }

        /// <summary>
        /// Restores the single row of eight cells used for DES.
        /// </summary>
        private void RadioButtonDES_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton button = (RadioButton)sender;
            if (button.Checked)
            {
                this.DataGridViewHexDebitKey.ResizeHexGrid(1, 8, 8, false);
            }
        }
    }
}
