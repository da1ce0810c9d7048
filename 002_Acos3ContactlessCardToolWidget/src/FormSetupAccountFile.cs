/*
 * Dialog that edits the settings of a card account file: five option flags, a maximum balance, AID
 * and two TTREF values, and eight key grids. A caller can preload the fields through the Selected*
 * properties, show the form, then read them back once it closes. Setup and Cancel each record a
 * response in the inherited _response field and close the form. When editing ends at the last cell
 * of a grid, focus moves to the next grid in a fixed chain that ends on the Setup button.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RALNONO.SmartCard.Acos3Combi;
using RALNONO.Utilities;

namespace Acos3ContactlessCardToolWidget
{
    public partial class FormSetupAccountFile : FormNotifier
    {
        #region members

        private System.ComponentModel.IContainer components = null;

        private CExplorerTool controller;

        #endregion

        #region ctors
        /// <summary>
        /// InitializeComponent must run first because it creates the grids and leaves their row and
        /// column counts at 0; the InitializeHexGrid calls then size them: 1, 8, 8 for the eight
        /// key grids and 1, 4, 4 for the AID and TTREF grids.
        /// </summary>
        public FormSetupAccountFile(CExplorerTool controller)
        {
            InitializeComponent();
            this.controller = controller;
            DataGridViewHexDebitKey.InitializeHexGrid(1, 8, 8);
            DataGridViewHexCreditKey.InitializeHexGrid(1, 8, 8);
            DataGridViewHexCertifyKey.InitializeHexGrid(1, 8, 8);
            DataGridViewHexRevokeDebitKey.InitializeHexGrid(1, 8, 8);
            DataGridViewHexRightHalfDebitKey.InitializeHexGrid(1, 8, 8);
            DataGridViewHexRightHalfCreditKey.InitializeHexGrid(1, 8, 8);
            DataGridViewHexRightHalfCertifyKey.InitializeHexGrid(1, 8, 8);
            DataGridViewHexRightHalfRevokeDebitKey.InitializeHexGrid(1, 8, 8);
            DataGridViewHexAID.InitializeHexGrid(1, 4, 4);
            DataGridViewHexTTREFC.InitializeHexGrid(1, 4, 4);
            DataGridViewHexTTREFD.InitializeHexGrid(1, 4, 4);
        }

        #endregion

        #region interface

        /// <summary>
        /// The getter always reports Account as true, whatever the form shows; the setter in turn
        /// ignores value.Account and only copies the five flags that have check boxes.
        /// </summary>
        public Acos3OptionRegisters SelectedOptionRegisters
        {
            get
            {
                return new Acos3OptionRegisters
                {
                    Account = true,
                    DebMac = this.CheckBoxDebitMac.Checked,
                    DebPin = this.CheckBoxDebitPin.Checked,
                    InqAut = this.CheckBoxInquireAuth.Checked,
                    TrnsAuth = this.CheckBoxTransAuth.Checked,
                    RevDeb = this.CheckBoxEnableRevokeDebit.Checked
                };
            }

            set
            {
                this.CheckBoxDebitMac.Checked = value.DebMac;
                this.CheckBoxDebitPin.Checked = value.DebPin;
                this.CheckBoxTransAuth.Checked = value.TrnsAuth;
                this.CheckBoxInquireAuth.Checked = value.InqAut;
                this.CheckBoxEnableRevokeDebit.Checked = value.RevDeb;
            }
        }

        /// <summary>
        /// The balance travels as a 4-byte array. The getter writes the value big-endian into the
        /// first three bytes and leaves byte 3 at 0. For example, 70000 gives 70000 / 65536 = 1,
        /// remainder 4464; 4464 / 256 = 17, remainder 112, so the result is {0x01, 0x11, 0x70,
        /// 0x00}. The designer caps the control at 16777215, the largest 3-byte value, so no
        /// Convert.ToByte call here can overflow.
        /// </summary>
        public byte[] SelectedMaximumBalance
        {
            get
            {
                byte[] maximumBalanceColumnBytes = new byte[4];
                int maximumBalanceValue = Convert.ToInt32(this.NumericUpDownMaxBalance.Value);
                maximumBalanceColumnBytes[0] = Convert.ToByte(maximumBalanceValue / Convert.ToInt32(Math.Pow(256, 2)));
                maximumBalanceValue %= Convert.ToInt32(Math.Pow(256, 2));
                maximumBalanceColumnBytes[1] = Convert.ToByte(maximumBalanceValue / Convert.ToInt32(Math.Pow(256, 1)));
                maximumBalanceValue %= Convert.ToInt32(Math.Pow(256, 1));                
                maximumBalanceColumnBytes[2] = Convert.ToByte(maximumBalanceValue);
                return maximumBalanceColumnBytes;
            }

            set
            {
                // Utilities.hexToDecimal is called with 0 and 3, matching the three leading bytes
                // the getter fills; if the result falls outside the control's Minimum or Maximum,
                // NumericUpDown throws ArgumentOutOfRangeException.
                int maximumBalanceValue = Utilities.hexToDecimal(value, 0, 3);
                this.NumericUpDownMaxBalance.Value = maximumBalanceValue;
            }
        }

        /// <summary>
        /// This property and the other key, AID and TTREF properties below pass bytes straight to
        /// and from their grid; their lengths come from the sizes set in the constructor.
        /// </summary>
        public byte[] SelectedCreditKey
        {
            get
            {
                return this.DataGridViewHexCreditKey.GetHexData();
            }

            set
            {
                this.DataGridViewHexCreditKey.SetHexData(value);
            }
        }

        public byte[] SelectedCertifyKey
        {
            get
            {
                return this.DataGridViewHexCertifyKey.GetHexData();
            }

            set
            {
                this.DataGridViewHexCertifyKey.SetHexData(value);
            }
        }

        public byte[] SelectedDebitKey
        {
            get
            {
                return this.DataGridViewHexDebitKey.GetHexData();
            }

            set
            {
                this.DataGridViewHexDebitKey.SetHexData(value);
            }
        }

        public byte[] SelectedRevokeDebitKey
        {
            get
            {
                return this.DataGridViewHexRevokeDebitKey.GetHexData();
            }

            set
            {
                this.DataGridViewHexRevokeDebitKey.SetHexData(value);
            }
        }

        public byte[] SelectedRightHalfCreditKey
        {
            get
            {
                return this.DataGridViewHexRightHalfCreditKey.GetHexData();
            }

            set
            {
                this.DataGridViewHexRightHalfCreditKey.SetHexData(value);
            }
        }

        public byte[] SelectedRightHalfCertifyKey
        {
            get
            {
                return this.DataGridViewHexRightHalfCertifyKey.GetHexData();
            }

            set
            {
                this.DataGridViewHexRightHalfCertifyKey.SetHexData(value);
            }
        }

        public byte[] SelectedRightHalfDebitKey
        {
            get
            {
                return this.DataGridViewHexRightHalfDebitKey.GetHexData();
            }

            set
            {
                this.DataGridViewHexRightHalfDebitKey.SetHexData(value);
            }
        }

        public byte[] SelectedRightHalfRevokeDebitKey
        {
            get
            {
                return this.DataGridViewHexRightHalfRevokeDebitKey.GetHexData();
            }

            set
            {
                this.DataGridViewHexRightHalfRevokeDebitKey.SetHexData(value);
            }
        }

        public byte[] SelectedAID
        {
            get
            {
                return this.DataGridViewHexAID.GetHexData();
            }

            set
            {
                this.DataGridViewHexAID.SetHexData(value);
            }
        }

        public byte[] SelectedTTREFC
        {
            get
            {
                return this.DataGridViewHexTTREFC.GetHexData();
            }

            set
            {
                this.DataGridViewHexTTREFC.SetHexData(value);
            }
        }

        public byte[] SelectedTTREFD
        {
            get
            {
                return this.DataGridViewHexTTREFD.GetHexData();
            }

            set
            {
                this.DataGridViewHexTTREFD.SetHexData(value);
            }
        }

        #endregion

        #region event handlers

        /// <summary>
        /// _response is set before Close, so code that checks it after the form closes sees Accept.
        /// </summary>
        private void ButtonSetup_Click(object sender, EventArgs e)
        {
            this._response = USER_RESPONSE.Accept;
            this.Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Any close that runs neither button handler leaves _response at whatever value it
            // already had.
            this._response = USER_RESPONSE.Cancel;
            this.Close();
        }

     

        /// <summary>
        /// Runs after each key release and clamps the control's value to its Minimum and Maximum
        /// bounds, so an out-of-range value never stays in the control.
        /// </summary>
        private void NumericUpDownMaxBalance_KeyUp(object sender, KeyEventArgs e)
        {
            int inputValue = Convert.ToInt32(this.NumericUpDownMaxBalance.Value);
            if ((decimal)inputValue > this.NumericUpDownMaxBalance.Maximum)
                this.NumericUpDownMaxBalance.Value = this.NumericUpDownMaxBalance.Maximum;
            else if ((decimal)inputValue < this.NumericUpDownMaxBalance.Minimum)
                this.NumericUpDownMaxBalance.Value = this.NumericUpDownMaxBalance.Minimum;
        }

        /// <summary>
        /// These handlers form the focus chain AID, TTREFC, TTREFD, then the debit, credit, certify
        /// and revoke-debit key grids, then the right-half grids in the same order. Inserting a
        /// grid means relinking the handler before it.
        /// </summary>
        private void DataGridViewHexAID_EventEditEndAtLastCell()
        {
            this.DataGridViewHexTTREFC.Focus();
        }

        private void DataGridViewHexTTREFC_EventEditEndAtLastCell()
        {
            this.DataGridViewHexTTREFD.Focus();
        }

        private void DataGridViewHexTTREFD_EventEditEndAtLastCell()
        {
            this.DataGridViewHexDebitKey.Focus();
        }

        private void DataGridViewHexDebitKey_EventEditEndAtLastCell()
        {
            this.DataGridViewHexCreditKey.Focus();
        }

        private void DataGridViewHexCreditKey_EventEditEndAtLastCell()
        {
            this.DataGridViewHexCertifyKey.Focus();
        }

        private void DataGridViewHexCertifyKey_EventEditEndAtLastCell()
        {
            this.DataGridViewHexRevokeDebitKey.Focus();
        }

        private void DataGridViewHexRevokeDebitKey_EventEditEndAtLastCell()
        {
            this.DataGridViewHexRightHalfDebitKey.Focus();
        }

        private void DataGridViewHexRightHalfDebitKey_EventEditEndAtLastCell()
        {
            this.DataGridViewHexRightHalfCreditKey.Focus();
        }

        private void DataGridViewHexRightHalfCreditKey_EventEditEndAtLastCell()
        {
            this.DataGridViewHexRightHalfCertifyKey.Focus();
        }

        private void DataGridViewHexRightHalfCertifyKey_EventEditEndAtLastCell()
        {
            this.DataGridViewHexRightHalfRevokeDebitKey.Focus();
        }

        private void DataGridViewHexRightHalfRevokeDebitKey_EventEditEndAtLastCell()
        {
            // The chain ends on the Setup button, so Enter can confirm the dialog once the last
            // key is filled in.
            this.ButtonSetup.Focus();
        }

        private void NumericUpDownMaxBalance_Leave(object sender, EventArgs e)
        {
            // Clearing the text box leaves an empty string; writing "0" on leave keeps the
            // displayed text a number.
            if (string.IsNullOrEmpty(this.NumericUpDownMaxBalance.Text))
                this.NumericUpDownMaxBalance.Text = "0";
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Every hex grid was built with this.components as its container, so disposing
            // components also releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
      
    }
}
