/*
 * A dialog that collects what is needed to check an Inquire Account reply: the DES or TriDES
 * algorithm, two flags and the block's fields as hex entries. The caller reads the Selected
 * properties after the dialog closes and rebuilds the block from them. The field widths of 4, 4,
 * 1, 3, 6, 3, 4 and 4 bytes add up to 29.
 */
using System.Windows.Forms;
using RALNONO.Gui.CustomControls;
using RALNONO.SmartCard.Acos6Sam;

namespace Acos6SamCardToolWidget
{
    /// <summary>
    /// The parts of the 29-byte Inquire Account block to verify.
    /// </summary>
    public class FormVerifyAcosInquireAccount : FormParameters
    {
        private CCardCommands _cardCommands;
        private ComboBox ComboBoxAlgorithm;
        private CheckBox CheckBoxInqAuth;
        private CheckBox CheckBoxInqAccMac;
        private DataGridViewHex DataGridViewHexReferenceData;
        private DataGridViewHex DataGridViewHexMAC;
        private DataGridViewHex DataGridViewHexTransactionType;
        private DataGridViewHex DataGridViewHexBalance;
        private DataGridViewHex DataGridViewHexATREF;
        private DataGridViewHex DataGridViewHexMaxBalance;
        private DataGridViewHex DataGridViewHexTTREFCredit;
        private DataGridViewHex DataGridViewHexTTREFDebit;

        public FormVerifyAcosInquireAccount(CCardCommands cardCommands)
        {
            _cardCommands = cardCommands;
            this.Text = "Verify Inquire Account";
            // The combo offers only these two algorithms, and SelectedAlgorithm casts the chosen
            // item back to ENCRYPTION_ALGORITHM.
            ComboBoxAlgorithm = addComboBox("Algorithm:", ENCRYPTION_ALGORITHM.DES, ENCRYPTION_ALGORITHM.TriDES);
            // Both flags start unchecked, so by default neither INQ_AUT nor INQ_ACC_MAC is
            // reported as enabled.
            CheckBoxInqAuth = addCheckBox("INQ_AUT enabled", false);
            CheckBoxInqAccMac = addCheckBox("INQ_ACC_MAC enabled", false);
            DataGridViewHexReferenceData = addHexField("Reference data:", 4);
            DataGridViewHexMAC = addHexField("MAC:", 4);
            DataGridViewHexTransactionType = addHexField("Transaction type:", 1);
            DataGridViewHexBalance = addHexField("Balance:", 3);
            DataGridViewHexATREF = addHexField("ATREF:", 6);
            DataGridViewHexMaxBalance = addHexField("Max balance:", 3);
            DataGridViewHexTTREFCredit = addHexField("TTREF credit:", 4);
            DataGridViewHexTTREFDebit = addHexField("TTREF debit:", 4);
            addButtons("Verify");
        }

        public ENCRYPTION_ALGORITHM SelectedAlgorithm { get { return (ENCRYPTION_ALGORITHM)ComboBoxAlgorithm.SelectedItem; } }
        public bool SelectedInqAuthIsEnabled { get { return CheckBoxInqAuth.Checked; } }
        public bool SelectedInqAccMacIsEnabled { get { return CheckBoxInqAccMac.Checked; } }
        /// <summary>
        /// Multi-byte getters return each field's array exactly as GetHexData gives it, with no
        /// cutting or padding, unlike the Update dialogs.
        /// </summary>
        public byte[] SelectedReferenceData { get { return DataGridViewHexReferenceData.GetHexData(); } }
        public byte[] SelectedMAC { get { return DataGridViewHexMAC.GetHexData(); } }
        /// <summary>
        /// The transaction type is a single byte, so only element 0 of its field is read.
        /// </summary>
        public byte SelectedTransactionType { get { return DataGridViewHexTransactionType.GetHexData()[0]; } }
        public byte[] SelectedBalance { get { return DataGridViewHexBalance.GetHexData(); } }
        public byte[] SelectedATREF { get { return DataGridViewHexATREF.GetHexData(); } }
        public byte[] SelectedMaxBalance { get { return DataGridViewHexMaxBalance.GetHexData(); } }
        public byte[] SelectedTTREFCredit { get { return DataGridViewHexTTREFCredit.GetHexData(); } }
        public byte[] SelectedTTREFDebit { get { return DataGridViewHexTTREFDebit.GetHexData(); } }
    }
}
