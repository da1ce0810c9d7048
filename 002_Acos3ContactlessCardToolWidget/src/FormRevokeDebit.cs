/*
 * Dialog that collects the inputs for revoking a debit on a card and produces a MAC for it. The
 * amount, TTREFD, ATREF and key are entered in hex grids. TTREFD and ATREF can also be filled by
 * the Inquire Account button, which asks the card through the shared controller. Computing writes
 * the MAC into a read-only grid and into an editable parameter grid. Revoke or Cancel records the
 * user's response and closes the form. The caller then reads SelectedMAC, which is whatever the
 * parameter grid holds at that time.
 */
using System;
using System.Timers;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RALNONO.SmartCard;
using RALNONO.SmartCard.Acos3Combi;


namespace Acos3ContactlessCardToolWidget
{
    public class FormRevokeDebit : FormNotifier
    {
        #region Helper Methods

        /// <summary>
        /// Reads the amount (3 bytes), TTREFD (4), ATREF (6) and key (8 or 16) from their grids and
        /// asks the controller for the MAC. The result is copied into both MAC grids, so the
        /// parameter grid starts from the computed value but can still be hand-edited before
        /// Revoke.
        /// </summary>
        private void computeRevokeDebit()
        {
            byte[] amount;
            byte[] ttrefd;
            byte[] atref;

            amount = this.DataGridViewHexAmount.GetHexData();
            ttrefd = this.DataGridViewHexTTREFD.GetHexData();
            atref = this.DataGridViewHexATREF.GetHexData();

            byte[] revokeDebitKey = this.DataGridViewHexRevokeDebitKey.GetHexData();
            // DES is the fallback. TriDES is used only while the 3DES radio button is checked.
            ENCRYPTION_ALGORITHM algo = ENCRYPTION_ALGORITHM.DES;

            if (this.RadioButton3DES.Checked)
                algo = ENCRYPTION_ALGORITHM.TriDES;

            byte[] debitChallenge;
            byte[] mac = this.controller.computeRevokeDebitMAC(
                amount, ttrefd, atref, revokeDebitKey, algo, out debitChallenge);

            this.DataGridViewHexComputedMAC.SetHexData(mac);
            this.DataGridViewHexParameterMAC.SetHexData(mac);
        }
     

        #endregion

        #region Properties

        /// <summary>
        /// Returns the parameter grid rather than the computed one, so any manual edit made after
        /// computing is what the caller receives.
        /// </summary>
        public byte[] SelectedMAC
        {
            get
            {
                return this.DataGridViewHexParameterMAC.GetHexData();
            }     
        }

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first because it wires the CheckedChanged handlers.
        /// Checking DES here then fires the DES handler before the grids are sized below. The third
        /// InitializeHexGrid argument is the enabled cell count, so the computed MAC grid gets none
        /// and stays display-only.
        /// </summary>
        public FormRevokeDebit(CCardCommands controller)
        {
            InitializeComponent();

            this.controller = controller;
            this.RadioButtonDES.Checked = true;

            this.DataGridViewHexAmount.InitializeHexGrid(1, 3, 3);
            this.DataGridViewHexTTREFD.InitializeHexGrid(1, 4, 4);
            this.DataGridViewHexRevokeDebitKey.InitializeHexGrid(1, 8, 8);
            this.DataGridViewHexATREF.InitializeHexGrid(1, 6, 6);
            this.DataGridViewHexComputedMAC.InitializeHexGrid(1, 4, 0);
            this.DataGridViewHexParameterMAC.InitializeHexGrid(1, 4, 4);
        }   

        #endregion

        #region Event Handlers

        /// <summary>
        /// CheckedChanged fires on both the button gaining and the one losing the check, so only
        /// the newly checked button resizes the key grid.
        /// </summary>
        private void RadioButtonDES_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                this.DataGridViewHexRevokeDebitKey.ResizeHexGrid(1, 8, 8, false);
            }
        }

        /// <summary>
        /// 3DES uses 2 rows of 8 cells, giving 16 enabled key bytes, against DES's single row of 8.
        /// </summary>
        private void RadioButton3DES_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                this.DataGridViewHexRevokeDebitKey.ResizeHexGrid(2, 8, 16, false);
            }       
        }

        /// <summary>
        /// The response is set before Close so the caller can tell Accept from Cancel after the
        /// dialog ends.
        /// </summary>
        private void ButtonRevoke_Click(object sender, System.EventArgs e)
        {
            this._response = USER_RESPONSE.Accept;
            this.Close();
        }

        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            this._response = USER_RESPONSE.Cancel;
            this.Close();            
        }

        /// <summary>
        /// Overwrites only TTREFD and ATREF with the card's values; the amount and key grids keep
        /// what was typed.
        /// </summary>
        private void ButtonInquireAccount_Click(object sender, System.EventArgs e)
        {
            Acos3InquireAccountData data = this.controller.inquireAccount();

            this.DataGridViewHexTTREFD.SetHexData(data.TTREFD);
            this.DataGridViewHexATREF.SetHexData(data.ATREF);
        }

        /// <summary>
        /// After computing, focus jumps to Revoke as the next step.
        /// </summary>
        private void ButtonComputeDebitMAC_Click(object sender, System.EventArgs e)
        {
            this.computeRevokeDebit();
            ButtonRevoke.Focus();
        }

        /// <summary>
        /// These handlers chain focus: Amount, Inquire Account; TTREFD, ATREF, DES radio; key,
        /// Compute; computed MAC, parameter MAC, Revoke.
        /// </summary>
        private void DataGridViewHexAmount_EventEditEndAtLastCell()
        {
            this.ButtonInquireAccount.Focus();
        }

        private void DataGridViewHexTTREFD_EventEditEndAtLastCell()
        {
            this.DataGridViewHexATREF.Focus();
        }

        private void DataGridViewHexATREF_EventEditEndAtLastCell()
        {
            this.RadioButtonDES.Focus();
        }

        private void DataGridViewHexRevokeDebitKey_EventEditEndAtLastCell()
        {
            this.ButtonComputeDebitMAC.Focus();
        }

        private void DataGridViewHexComputedMAC_EventEditEndAtLastCell()
        {
            this.DataGridViewHexParameterMAC.Focus();
        }

        private void DataGridViewHexParameterMAC_EventEditEndAtLastCell()
        {
            this.ButtonRevoke.Focus();
        }

        #endregion

        #region Windows Dispose

        /// <summary>
        /// Disposes the components container, which owns the hex grids created with it, then lets
        /// the base form release the rest.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
            
			base.Dispose( disposing );
		}

        #endregion

        #region Variables

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Windows Controls

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton RadioButton3DES;
        private System.Windows.Forms.RadioButton RadioButtonDES;
        private System.Windows.Forms.GroupBox groupBox3;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexAmount;
        private System.Windows.Forms.GroupBox groupBox6;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRevokeDebitKey;
        private System.Windows.Forms.GroupBox groupBox5;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexATREF;
        private System.Windows.Forms.GroupBox groupBox4;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexTTREFD;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonRevoke;
        private System.Windows.Forms.Button ButtonInquireAccount;
        private System.Windows.Forms.GroupBox groupBox7;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexComputedMAC;
        private System.Windows.Forms.Button ButtonComputeDebitMAC;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox11;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexParameterMAC;

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the layout and connects every click, CheckedChanged and last-cell event handler
        /// used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRevokeDebit));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexComputedMAC = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.ButtonComputeDebitMAC = new System.Windows.Forms.Button();
            this.ButtonInquireAccount = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexRevokeDebitKey = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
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
            this.ButtonRevoke = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexParameterMAC = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexComputedMAC)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRevokeDebitKey)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexATREF)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexTTREFD)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAmount)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexParameterMAC)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox7);
            this.groupBox1.Controls.Add(this.ButtonComputeDebitMAC);
            this.groupBox1.Controls.Add(this.ButtonInquireAccount);
            this.groupBox1.Controls.Add(this.groupBox6);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.Color.LightGray;
            this.groupBox7.Controls.Add(this.DataGridViewHexComputedMAC);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // DataGridViewHexComputedMAC
            // 
            this.DataGridViewHexComputedMAC.AllowUserToAddRows = false;
            this.DataGridViewHexComputedMAC.AllowUserToDeleteRows = false;
            this.DataGridViewHexComputedMAC.AllowUserToResizeColumns = false;
            this.DataGridViewHexComputedMAC.AllowUserToResizeRows = false;
            this.DataGridViewHexComputedMAC.AutoResize = true;
            this.DataGridViewHexComputedMAC.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexComputedMAC.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexComputedMAC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexComputedMAC.ColumnHeadersVisible = false;
            this.DataGridViewHexComputedMAC.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexComputedMAC.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            resources.ApplyResources(this.DataGridViewHexComputedMAC, "DataGridViewHexComputedMAC");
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
            // ButtonComputeDebitMAC
            // 
            this.ButtonComputeDebitMAC.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.ButtonComputeDebitMAC, "ButtonComputeDebitMAC");
            this.ButtonComputeDebitMAC.Name = "ButtonComputeDebitMAC";
            this.ButtonComputeDebitMAC.UseVisualStyleBackColor = false;
            this.ButtonComputeDebitMAC.Click += new System.EventHandler(this.ButtonComputeDebitMAC_Click);
            // 
            // ButtonInquireAccount
            // 
            this.ButtonInquireAccount.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.ButtonInquireAccount, "ButtonInquireAccount");
            this.ButtonInquireAccount.Name = "ButtonInquireAccount";
            this.ButtonInquireAccount.UseVisualStyleBackColor = false;
            this.ButtonInquireAccount.Click += new System.EventHandler(this.ButtonInquireAccount_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.BackColor = System.Drawing.Color.LightGray;
            this.groupBox6.Controls.Add(this.DataGridViewHexRevokeDebitKey);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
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
            this.DataGridViewHexRevokeDebitKey.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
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
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.LightGray;
            this.groupBox5.Controls.Add(this.DataGridViewHexATREF);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // DataGridViewHexATREF
            // 
            this.DataGridViewHexATREF.AllowUserToAddRows = false;
            this.DataGridViewHexATREF.AllowUserToDeleteRows = false;
            this.DataGridViewHexATREF.AllowUserToResizeColumns = false;
            this.DataGridViewHexATREF.AllowUserToResizeRows = false;
            this.DataGridViewHexATREF.AutoResize = true;
            this.DataGridViewHexATREF.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexATREF.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexATREF.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexATREF.ColumnHeadersVisible = false;
            this.DataGridViewHexATREF.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexATREF.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            resources.ApplyResources(this.DataGridViewHexATREF, "DataGridViewHexATREF");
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
            this.groupBox4.BackColor = System.Drawing.Color.LightGray;
            this.groupBox4.Controls.Add(this.DataGridViewHexTTREFD);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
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
            this.DataGridViewHexTTREFD.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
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
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.LightGray;
            this.groupBox3.Controls.Add(this.DataGridViewHexAmount);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // DataGridViewHexAmount
            // 
            this.DataGridViewHexAmount.AllowUserToAddRows = false;
            this.DataGridViewHexAmount.AllowUserToDeleteRows = false;
            this.DataGridViewHexAmount.AllowUserToResizeColumns = false;
            this.DataGridViewHexAmount.AllowUserToResizeRows = false;
            this.DataGridViewHexAmount.AutoResize = true;
            this.DataGridViewHexAmount.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexAmount.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexAmount.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexAmount.ColumnHeadersVisible = false;
            this.DataGridViewHexAmount.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexAmount.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            resources.ApplyResources(this.DataGridViewHexAmount, "DataGridViewHexAmount");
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
            this.groupBox2.BackColor = System.Drawing.Color.LightGray;
            this.groupBox2.Controls.Add(this.RadioButton3DES);
            this.groupBox2.Controls.Add(this.RadioButtonDES);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // RadioButton3DES
            // 
            resources.ApplyResources(this.RadioButton3DES, "RadioButton3DES");
            this.RadioButton3DES.Name = "RadioButton3DES";
            this.RadioButton3DES.TabStop = true;
            this.RadioButton3DES.UseVisualStyleBackColor = true;
            this.RadioButton3DES.CheckedChanged += new System.EventHandler(this.RadioButton3DES_CheckedChanged);
            // 
            // RadioButtonDES
            // 
            resources.ApplyResources(this.RadioButtonDES, "RadioButtonDES");
            this.RadioButtonDES.Name = "RadioButtonDES";
            this.RadioButtonDES.TabStop = true;
            this.RadioButtonDES.UseVisualStyleBackColor = true;
            this.RadioButtonDES.CheckedChanged += new System.EventHandler(this.RadioButtonDES_CheckedChanged);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonRevoke
            // 
            this.ButtonRevoke.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.ButtonRevoke, "ButtonRevoke");
            this.ButtonRevoke.Name = "ButtonRevoke";
            this.ButtonRevoke.UseVisualStyleBackColor = false;
            this.ButtonRevoke.Click += new System.EventHandler(this.ButtonRevoke_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.groupBox11);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // groupBox11
            // 
            this.groupBox11.BackColor = System.Drawing.Color.LightGray;
            this.groupBox11.Controls.Add(this.DataGridViewHexParameterMAC);
            resources.ApplyResources(this.groupBox11, "groupBox11");
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.TabStop = false;
            // 
            // DataGridViewHexParameterMAC
            // 
            this.DataGridViewHexParameterMAC.AllowUserToAddRows = false;
            this.DataGridViewHexParameterMAC.AllowUserToDeleteRows = false;
            this.DataGridViewHexParameterMAC.AllowUserToResizeColumns = false;
            this.DataGridViewHexParameterMAC.AllowUserToResizeRows = false;
            this.DataGridViewHexParameterMAC.AutoResize = true;
            this.DataGridViewHexParameterMAC.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexParameterMAC.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexParameterMAC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexParameterMAC.ColumnHeadersVisible = false;
            this.DataGridViewHexParameterMAC.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexParameterMAC.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            resources.ApplyResources(this.DataGridViewHexParameterMAC, "DataGridViewHexParameterMAC");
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
            // FormRevokeDebit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ControlBox = false;
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonRevoke);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormRevokeDebit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexComputedMAC)).EndInit();
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRevokeDebitKey)).EndInit();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexATREF)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexTTREFD)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAmount)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexParameterMAC)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Card command object used for both the account inquiry and the MAC computation; it is
        /// assigned once, in the constructor.
        /// </summary>
        private CCardCommands controller;

        #endregion
    }
}
