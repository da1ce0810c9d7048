/*
 * A dialog that collects credit inputs in hex grids, has the card-command controller compute a
 * credit MAC from them, and holds the values the caller will send. The user types the amount,
 * TTREFC, ATREF and key, or loads TTREFC and ATREF from the card through inquireAccount, then
 * picks DES or 3DES. Computing the MAC copies results into the parameter grids. The Credit button
 * sets the response to Accept and closes the form, after which the caller reads the Selected
 * properties, which read the parameter grids as they stand at that moment. When editing ends on a
 * grid's last cell, focus moves to the next input.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RALNONO.Gui;
using RALNONO.Gui.CustomControls;
using RALNONO.SmartCard.Acos3Combi;
using RALNONO.Utilities;

namespace Acos3ContactlessCardToolWidget
{
    public class FormCredit : FormNotifier
    {
        /// <summary>
        /// Card-command object supplied by the caller; every card and MAC operation in this form
        /// goes through it.
        /// </summary>
        private CCardCommands controller;

        public FormCredit(CCardCommands controller)
        {
            InitializeComponent();

            this.controller = controller;

            // This runs after InitializeComponent, so the DES handler fires and sizes the key grid
            // before it is initialised to one row of 8 bytes below.
            this.RadioButtonDES.Checked = true;
            this.DataGridViewHexAmount.InitializeHexGrid(1, 3, 3);
            this.DataGridViewHexTTREFC.InitializeHexGrid(1, 4, 4);
            this.DataGridViewHexCreditKey.InitializeHexGrid(1, 8, 8);
            this.DataGridViewHexATREF.InitializeHexGrid(1, 6, 6);
            // The computed MAC grid passes 0 where every other grid passes its full cell count.
            this.DataGridViewHexComputedMAC.InitializeHexGrid(1, 4, 0);
            this.DataGridViewHexParameterAmount.InitializeHexGrid(1, 3, 3);
            this.DataGridViewHexParameterTTREFC.InitializeHexGrid(1, 4, 4);
            this.DataGridViewHexParameterMAC.InitializeHexGrid(1, 4, 4);
        }

        /// <summary>
        /// This and the two properties below read the parameter grids, not the input grids, so a
        /// caller sees any edits made after the MAC was computed.
        /// </summary>
        public byte[] SelectedTTREFC
        {
            get { return this.DataGridViewHexParameterTTREFC.GetHexData(); }
        }

        public byte[] SelectedMAC
        {
            get { return this.DataGridViewHexParameterMAC.GetHexData(); }
        }

        public byte[] SelectedAmount
        {
            get { return this.DataGridViewHexParameterAmount.GetHexData(); }
        }

        private void computeCreditMAC()
        {
            byte[] amount = this.DataGridViewHexAmount.GetHexData();
            byte[] ttrefc = this.DataGridViewHexTTREFC.GetHexData();
            byte[] atref =  this.DataGridViewHexATREF.GetHexData();
            byte[] credit_key = this.DataGridViewHexCreditKey.GetHexData();
            byte[] ttrefh;
            // DES is the default; 3DES is used only when its radio button is checked.
            RALNONO.SmartCard.Acos3Combi.ENCRYPTION_ALGORITHM credit_algo = RALNONO.SmartCard.Acos3Combi.ENCRYPTION_ALGORITHM.DES;

            if (this.RadioButton3DES.Checked) credit_algo = RALNONO.SmartCard.Acos3Combi.ENCRYPTION_ALGORITHM.TriDES;

            // The controller returns the MAC and, through ttrefh, a second TTREFC-style value; the
            // amount and key are passed exactly as read from the grids.
            byte[] mac = this.controller.computeCreditMAC(amount, ttrefc, atref, credit_key, credit_algo, out ttrefh);

            this.DataGridViewHexComputedMAC.SetHexData(mac);
            this.DataGridViewHexParameterTTREFC.SetHexData(ttrefh);
            this.DataGridViewHexParameterMAC.SetHexData(mac);
            this.DataGridViewHexParameterAmount.SetHexData(amount);
            this.DataGridViewHexParameterTTREFC.SetHexData(ttrefc);
        }

        /// <summary>
        /// Splits a number into 3 big-endian bytes, e.g. 70000 gives 70000/65536 = 1, remainder
        /// 4464; 4464/256 = 17 (0x11), remainder 112 (0x70), so {0x01, 0x11, 0x70}. Convert.ToByte
        /// throws OverflowException for any number of 2^24 or more, and for any negative number.
        /// </summary>
        private byte[] decimalToHex(int number)
        {
            byte[] ret = new byte[3];
            int newnum = number;

            ret[0] = Convert.ToByte(newnum / (Convert.ToInt32(Math.Pow(2, 16))));
            newnum = newnum % (Convert.ToInt32(Math.Pow(2, 16)));
            ret[1] = Convert.ToByte(newnum / (Convert.ToInt32(Math.Pow(2, 8))));
            newnum = newnum % (Convert.ToInt32(Math.Pow(2, 8)));
            ret[2] = Convert.ToByte(newnum);

            return ret;
        }

        /// <summary>
        /// CheckedChanged fires on both radio buttons when the choice flips, so each handler acts
        /// only for the button that became checked.
        /// </summary>
        private void RadioButtonDES_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton r = (RadioButton)sender;

            if (r.Checked)
            {
                this.DataGridViewHexCreditKey.ResizeHexGrid(1, 8, 8, false);
            }
        }

        private void RadioButton3DES_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton r = (RadioButton)sender;

            if (r.Checked)
            {
                // A 3DES key takes two rows of 8 cells, 16 bytes in all, against one row of 8 for
                // DES.
                this.DataGridViewHexCreditKey.ResizeHexGrid(2, 8, 16, false);
            }
        }

        #region System Generated
        //==================
        // Windows Form Code
        //==================
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton RadioButton3DES;
        private System.Windows.Forms.RadioButton RadioButtonDES;
        private System.Windows.Forms.GroupBox groupBox3;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexAmount;
        private System.Windows.Forms.GroupBox groupBox6;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexCreditKey;
        private System.Windows.Forms.GroupBox groupBox5;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexATREF;
        private System.Windows.Forms.GroupBox groupBox4;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexTTREFC;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonCredit;
        private System.Windows.Forms.Button ButtonInquireAccount;
        private System.Windows.Forms.GroupBox groupBox7;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexComputedMAC;
        private System.Windows.Forms.Button ButtonComputeCreditMAC;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox10;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexParameterTTREFC;
        private System.Windows.Forms.GroupBox groupBox9;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexParameterAmount;
        private System.Windows.Forms.GroupBox groupBox11;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexParameterMAC;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// If the controller returns null, 8 zero bytes are shown instead, so the grid is still
        /// overwritten.
        /// </summary>
        private void ButtonGetCardRandomNumber_Click(object sender, EventArgs e)
        {
            byte[] ret = this.controller.startSession();
            if (ret == null) ret = new byte[8];
            this.DataGridViewHexTTREFC.SetHexData(ret);
        }

        private void ButtonGenerateRandomNumber_Click(object sender, EventArgs e)
        {
            byte[] rndnum = Utilities.getRandomNumber(8);
            this.DataGridViewHexCreditKey.SetHexData(rndnum);
        }

        /// <summary>
        /// The Credit button is wired to this handler in InitializeComponent, so Accept is set
        /// before the form closes.
        /// </summary>
        private void ButtonAuthenticate_Click(object sender, EventArgs e)
        {
            this._response = USER_RESPONSE.Accept;
            this.Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this._response = USER_RESPONSE.Cancel;
            this.Close();
        }

        /// <summary>
        /// Fills the TTREFC and ATREF input grids from the card's account data, ready for computing
        /// the MAC.
        /// </summary>
        private void ButtonInquireAccount_Click(object sender, EventArgs e)
        {
            Acos3InquireAccountData accountdata = this.controller.inquireAccount();

            this.DataGridViewHexTTREFC.SetHexData(accountdata.TTREFC);
            this.DataGridViewHexATREF.SetHexData(accountdata.ATREF);
        }

        private void ButtonComputeCreditMAC_Click(object sender, EventArgs e)
        {
            this.computeCreditMAC();
        }

        /// <summary>
        /// The handlers from here down chain focus through the form: TTREFC to ATREF to the DES
        /// option, key to the compute button, and parameter MAC to amount to TTREFC to the Credit
        /// button.
        /// </summary>
        private void DataGridViewHexAmount_EventEditEndAtLastCell()
        {
            this.ButtonInquireAccount.Focus();
        }

        private void DataGridViewHexTTREFC_EventEditEndAtLastCell()
        {
            this.DataGridViewHexATREF.Focus();
        }

        private void DataGridViewHexATREF_EventEditEndAtLastCell()
        {
            this.RadioButtonDES.Focus();
        }

        private void DataGridViewHexCreditKey_EventEditEndAtLastCell()
        {
            this.ButtonComputeCreditMAC.Focus();
        }

        private void DataGridViewHexParameterMAC_EventEditEndAtLastCell()
        {
            this.DataGridViewHexParameterAmount.Focus();
        }

        private void DataGridViewHexParameterAmount_EventEditEndAtLastCell()
        {
            this.DataGridViewHexParameterTTREFC.Focus();
        }

        private void DataGridViewHexParameterTTREFC_EventEditEndAtLastCell()
        {
            this.ButtonCredit.Focus();
        }

        private void DataGridViewHexComputedMAC_EventEditEndAtLastCell()
        {
            this.ButtonCredit.Focus();
        }

        /// <summary>
        /// Releases the designer's component container, which owns the hex grids created with it,
        /// before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control, applies layout and text from the form's resources, and wires the
        /// click, CheckedChanged and last-cell events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCredit));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexComputedMAC = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.ButtonComputeCreditMAC = new System.Windows.Forms.Button();
            this.ButtonInquireAccount = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexCreditKey = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexATREF = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexTTREFC = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexAmount = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.RadioButton3DES = new System.Windows.Forms.RadioButton();
            this.RadioButtonDES = new System.Windows.Forms.RadioButton();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonCredit = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexParameterMAC = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexParameterTTREFC = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexParameterAmount = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexComputedMAC)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexCreditKey)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexATREF)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexTTREFC)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAmount)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexParameterMAC)).BeginInit();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexParameterTTREFC)).BeginInit();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexParameterAmount)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.groupBox7);
            this.groupBox1.Controls.Add(this.ButtonComputeCreditMAC);
            this.groupBox1.Controls.Add(this.ButtonInquireAccount);
            this.groupBox1.Controls.Add(this.groupBox6);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox7
            // 
            this.groupBox7.AccessibleDescription = null;
            this.groupBox7.AccessibleName = null;
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.BackColor = System.Drawing.Color.LightGray;
            this.groupBox7.BackgroundImage = null;
            this.groupBox7.Controls.Add(this.DataGridViewHexComputedMAC);
            this.groupBox7.Font = null;
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // DataGridViewHexComputedMAC
            // 
            this.DataGridViewHexComputedMAC.AccessibleDescription = null;
            this.DataGridViewHexComputedMAC.AccessibleName = null;
            this.DataGridViewHexComputedMAC.AllowUserToAddRows = false;
            this.DataGridViewHexComputedMAC.AllowUserToDeleteRows = false;
            this.DataGridViewHexComputedMAC.AllowUserToResizeColumns = false;
            this.DataGridViewHexComputedMAC.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexComputedMAC, "DataGridViewHexComputedMAC");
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
            this.DataGridViewHexComputedMAC.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexComputedMAC_EventEditEndAtLastCell);
            // 
            // ButtonComputeCreditMAC
            // 
            this.ButtonComputeCreditMAC.AccessibleDescription = null;
            this.ButtonComputeCreditMAC.AccessibleName = null;
            resources.ApplyResources(this.ButtonComputeCreditMAC, "ButtonComputeCreditMAC");
            this.ButtonComputeCreditMAC.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonComputeCreditMAC.BackgroundImage = null;
            this.ButtonComputeCreditMAC.Font = null;
            this.ButtonComputeCreditMAC.Name = "ButtonComputeCreditMAC";
            this.ButtonComputeCreditMAC.UseVisualStyleBackColor = false;
            this.ButtonComputeCreditMAC.Click += new System.EventHandler(this.ButtonComputeCreditMAC_Click);
            // 
            // ButtonInquireAccount
            // 
            this.ButtonInquireAccount.AccessibleDescription = null;
            this.ButtonInquireAccount.AccessibleName = null;
            resources.ApplyResources(this.ButtonInquireAccount, "ButtonInquireAccount");
            this.ButtonInquireAccount.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonInquireAccount.BackgroundImage = null;
            this.ButtonInquireAccount.Font = null;
            this.ButtonInquireAccount.Name = "ButtonInquireAccount";
            this.ButtonInquireAccount.UseVisualStyleBackColor = false;
            this.ButtonInquireAccount.Click += new System.EventHandler(this.ButtonInquireAccount_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.AccessibleDescription = null;
            this.groupBox6.AccessibleName = null;
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.BackColor = System.Drawing.Color.LightGray;
            this.groupBox6.BackgroundImage = null;
            this.groupBox6.Controls.Add(this.DataGridViewHexCreditKey);
            this.groupBox6.Font = null;
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // DataGridViewHexCreditKey
            // 
            this.DataGridViewHexCreditKey.AccessibleDescription = null;
            this.DataGridViewHexCreditKey.AccessibleName = null;
            this.DataGridViewHexCreditKey.AllowUserToAddRows = false;
            this.DataGridViewHexCreditKey.AllowUserToDeleteRows = false;
            this.DataGridViewHexCreditKey.AllowUserToResizeColumns = false;
            this.DataGridViewHexCreditKey.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexCreditKey, "DataGridViewHexCreditKey");
            this.DataGridViewHexCreditKey.AutoResize = true;
            this.DataGridViewHexCreditKey.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexCreditKey.BackgroundImage = null;
            this.DataGridViewHexCreditKey.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexCreditKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexCreditKey.ColumnHeadersVisible = false;
            this.DataGridViewHexCreditKey.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexCreditKey.Font = null;
            this.DataGridViewHexCreditKey.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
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
            // groupBox5
            // 
            this.groupBox5.AccessibleDescription = null;
            this.groupBox5.AccessibleName = null;
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.BackColor = System.Drawing.Color.LightGray;
            this.groupBox5.BackgroundImage = null;
            this.groupBox5.Controls.Add(this.DataGridViewHexATREF);
            this.groupBox5.Font = null;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // DataGridViewHexATREF
            // 
            this.DataGridViewHexATREF.AccessibleDescription = null;
            this.DataGridViewHexATREF.AccessibleName = null;
            this.DataGridViewHexATREF.AllowUserToAddRows = false;
            this.DataGridViewHexATREF.AllowUserToDeleteRows = false;
            this.DataGridViewHexATREF.AllowUserToResizeColumns = false;
            this.DataGridViewHexATREF.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexATREF, "DataGridViewHexATREF");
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
            this.DataGridViewHexATREF.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexATREF_EventEditEndAtLastCell);
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackColor = System.Drawing.Color.LightGray;
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.DataGridViewHexTTREFC);
            this.groupBox4.Font = null;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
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
            this.DataGridViewHexTTREFC.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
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
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackColor = System.Drawing.Color.LightGray;
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.DataGridViewHexAmount);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // DataGridViewHexAmount
            // 
            this.DataGridViewHexAmount.AccessibleDescription = null;
            this.DataGridViewHexAmount.AccessibleName = null;
            this.DataGridViewHexAmount.AllowUserToAddRows = false;
            this.DataGridViewHexAmount.AllowUserToDeleteRows = false;
            this.DataGridViewHexAmount.AllowUserToResizeColumns = false;
            this.DataGridViewHexAmount.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexAmount, "DataGridViewHexAmount");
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
            this.DataGridViewHexAmount.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexAmount_EventEditEndAtLastCell);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackColor = System.Drawing.Color.LightGray;
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.RadioButton3DES);
            this.groupBox2.Controls.Add(this.RadioButtonDES);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // RadioButton3DES
            // 
            this.RadioButton3DES.AccessibleDescription = null;
            this.RadioButton3DES.AccessibleName = null;
            resources.ApplyResources(this.RadioButton3DES, "RadioButton3DES");
            this.RadioButton3DES.BackgroundImage = null;
            this.RadioButton3DES.Font = null;
            this.RadioButton3DES.Name = "RadioButton3DES";
            this.RadioButton3DES.TabStop = true;
            this.RadioButton3DES.UseVisualStyleBackColor = true;
            this.RadioButton3DES.CheckedChanged += new System.EventHandler(this.RadioButton3DES_CheckedChanged);
            // 
            // RadioButtonDES
            // 
            this.RadioButtonDES.AccessibleDescription = null;
            this.RadioButtonDES.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonDES, "RadioButtonDES");
            this.RadioButtonDES.BackgroundImage = null;
            this.RadioButtonDES.Font = null;
            this.RadioButtonDES.Name = "RadioButtonDES";
            this.RadioButtonDES.TabStop = true;
            this.RadioButtonDES.UseVisualStyleBackColor = true;
            this.RadioButtonDES.CheckedChanged += new System.EventHandler(this.RadioButtonDES_CheckedChanged);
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
            // ButtonCredit
            // 
            this.ButtonCredit.AccessibleDescription = null;
            this.ButtonCredit.AccessibleName = null;
            resources.ApplyResources(this.ButtonCredit, "ButtonCredit");
            this.ButtonCredit.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCredit.BackgroundImage = null;
            this.ButtonCredit.Font = null;
            this.ButtonCredit.Name = "ButtonCredit";
            this.ButtonCredit.UseVisualStyleBackColor = false;
            this.ButtonCredit.Click += new System.EventHandler(this.ButtonAuthenticate_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.AccessibleDescription = null;
            this.groupBox8.AccessibleName = null;
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.BackgroundImage = null;
            this.groupBox8.Controls.Add(this.groupBox11);
            this.groupBox8.Controls.Add(this.groupBox10);
            this.groupBox8.Controls.Add(this.groupBox9);
            this.groupBox8.Font = null;
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // groupBox11
            // 
            this.groupBox11.AccessibleDescription = null;
            this.groupBox11.AccessibleName = null;
            resources.ApplyResources(this.groupBox11, "groupBox11");
            this.groupBox11.BackColor = System.Drawing.Color.LightGray;
            this.groupBox11.BackgroundImage = null;
            this.groupBox11.Controls.Add(this.DataGridViewHexParameterMAC);
            this.groupBox11.Font = null;
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.TabStop = false;
            // 
            // DataGridViewHexParameterMAC
            // 
            this.DataGridViewHexParameterMAC.AccessibleDescription = null;
            this.DataGridViewHexParameterMAC.AccessibleName = null;
            this.DataGridViewHexParameterMAC.AllowUserToAddRows = false;
            this.DataGridViewHexParameterMAC.AllowUserToDeleteRows = false;
            this.DataGridViewHexParameterMAC.AllowUserToResizeColumns = false;
            this.DataGridViewHexParameterMAC.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexParameterMAC, "DataGridViewHexParameterMAC");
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
            this.DataGridViewHexParameterMAC.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexParameterMAC_EventEditEndAtLastCell);
            // 
            // groupBox10
            // 
            this.groupBox10.AccessibleDescription = null;
            this.groupBox10.AccessibleName = null;
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.BackColor = System.Drawing.Color.LightGray;
            this.groupBox10.BackgroundImage = null;
            this.groupBox10.Controls.Add(this.DataGridViewHexParameterTTREFC);
            this.groupBox10.Font = null;
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // DataGridViewHexParameterTTREFC
            // 
            this.DataGridViewHexParameterTTREFC.AccessibleDescription = null;
            this.DataGridViewHexParameterTTREFC.AccessibleName = null;
            this.DataGridViewHexParameterTTREFC.AllowUserToAddRows = false;
            this.DataGridViewHexParameterTTREFC.AllowUserToDeleteRows = false;
            this.DataGridViewHexParameterTTREFC.AllowUserToResizeColumns = false;
            this.DataGridViewHexParameterTTREFC.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexParameterTTREFC, "DataGridViewHexParameterTTREFC");
            this.DataGridViewHexParameterTTREFC.AutoResize = true;
            this.DataGridViewHexParameterTTREFC.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexParameterTTREFC.BackgroundImage = null;
            this.DataGridViewHexParameterTTREFC.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexParameterTTREFC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexParameterTTREFC.ColumnHeadersVisible = false;
            this.DataGridViewHexParameterTTREFC.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexParameterTTREFC.Font = null;
            this.DataGridViewHexParameterTTREFC.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexParameterTTREFC.Name = "DataGridViewHexParameterTTREFC";
            this.DataGridViewHexParameterTTREFC.NumberOfColumns = 0;
            this.DataGridViewHexParameterTTREFC.NumberOfEnabledCells = 0;
            this.DataGridViewHexParameterTTREFC.NumberOfRows = 0;
            this.DataGridViewHexParameterTTREFC.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexParameterTTREFC.RowHeadersVisible = false;
            this.DataGridViewHexParameterTTREFC.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexParameterTTREFC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexParameterTTREFC.ShowCellErrors = false;
            this.DataGridViewHexParameterTTREFC.ShowCellToolTips = false;
            this.DataGridViewHexParameterTTREFC.ShowEditingIcon = false;
            this.DataGridViewHexParameterTTREFC.ShowRowErrors = false;
            this.DataGridViewHexParameterTTREFC.UseColorScheme = true;
            this.DataGridViewHexParameterTTREFC.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexParameterTTREFC_EventEditEndAtLastCell);
            // 
            // groupBox9
            // 
            this.groupBox9.AccessibleDescription = null;
            this.groupBox9.AccessibleName = null;
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.BackColor = System.Drawing.Color.LightGray;
            this.groupBox9.BackgroundImage = null;
            this.groupBox9.Controls.Add(this.DataGridViewHexParameterAmount);
            this.groupBox9.Font = null;
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            // 
            // DataGridViewHexParameterAmount
            // 
            this.DataGridViewHexParameterAmount.AccessibleDescription = null;
            this.DataGridViewHexParameterAmount.AccessibleName = null;
            this.DataGridViewHexParameterAmount.AllowUserToAddRows = false;
            this.DataGridViewHexParameterAmount.AllowUserToDeleteRows = false;
            this.DataGridViewHexParameterAmount.AllowUserToResizeColumns = false;
            this.DataGridViewHexParameterAmount.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexParameterAmount, "DataGridViewHexParameterAmount");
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
            this.DataGridViewHexParameterAmount.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexParameterAmount_EventEditEndAtLastCell);
            // 
            // $this
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonCredit);
            this.Controls.Add(this.groupBox1);
            this.Icon = null;
            this.Name = "FormCredit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexComputedMAC)).EndInit();
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexCreditKey)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexATREF)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexTTREFC)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAmount)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexParameterMAC)).EndInit();
            this.groupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexParameterTTREFC)).EndInit();
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexParameterAmount)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
