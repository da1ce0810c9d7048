/*
 * A dialog that collects what is needed to check a debit certificate: the DES or TriDES algorithm,
 * the TRNS_AUT flag and the certificate's parts as hex fields. The caller reads the Selected
 * properties after the dialog closes. The field widths of 4, 3, 3, 6 and 4 bytes add up to 20.
 */
using System.Windows.Forms;
using RALNONO.Gui.CustomControls;
using RALNONO.SmartCard.Acos6Sam;

namespace Acos6SamCardToolWidget
{
    /// <summary>
    /// The parts of the 20-byte debit certificate block to verify.
    /// </summary>
    public class FormVerifyDebitCertificate : FormParameters
    {
        private CCardCommands _cardCommands;
        private ComboBox ComboBoxAlgorithm;
        private CheckBox CheckBoxTransactionAuth;
        private DataGridViewHex DataGridViewHexDebitCertificate;
        private DataGridViewHex DataGridViewHexAmount;
        private DataGridViewHex DataGridViewHexNewBalance;
        private DataGridViewHex DataGridViewHexATREF;
        private DataGridViewHex DataGridViewHexTTREF;

        public FormVerifyDebitCertificate(CCardCommands cardCommands)
        {
            _cardCommands = cardCommands;
            this.Text = "Verify Debit Certificate";
            ComboBoxAlgorithm = addComboBox("Algorithm:", ENCRYPTION_ALGORITHM.DES, ENCRYPTION_ALGORITHM.TriDES);
            // The flag starts unchecked, so SelectedTransactionAuthIsEnabled is false unless the
            // user ticks it.
            CheckBoxTransactionAuth = addCheckBox("TRNS_AUT enabled", false);
            DataGridViewHexDebitCertificate = addHexField("Debit certificate:", 4);
            DataGridViewHexAmount = addHexField("Amount:", 3);
            DataGridViewHexNewBalance = addHexField("New balance:", 3);
            DataGridViewHexATREF = addHexField("ATREF:", 6);
            DataGridViewHexTTREF = addHexField("TTREF:", 4);
            addButtons("Verify");
        }

        public ENCRYPTION_ALGORITHM SelectedAlgorithm { get { return (ENCRYPTION_ALGORITHM)ComboBoxAlgorithm.SelectedItem; } }
        public bool SelectedTransactionAuthIsEnabled { get { return CheckBoxTransactionAuth.Checked; } }
        /// <summary>
        /// Each of these getters hands back its field's bytes as GetHexData returns them, with no
        /// trimming or padding; the amount and the new balance are 3 bytes each.
        /// </summary>
        public byte[] SelectedDebitCertificate { get { return DataGridViewHexDebitCertificate.GetHexData(); } }
        public byte[] SelectedAmount { get { return DataGridViewHexAmount.GetHexData(); } }
        public byte[] SelectedNewBalance { get { return DataGridViewHexNewBalance.GetHexData(); } }
        public byte[] SelectedATREF { get { return DataGridViewHexATREF.GetHexData(); } }
        public byte[] SelectedTTREF { get { return DataGridViewHexTTREF.GetHexData(); } }
    }
}
