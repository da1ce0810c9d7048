/*
 * A single dialog serves both encryption and decryption. FormMode sets the window title and the
 * accept button text to Decrypt when it is 2, and to Encrypt for any other value. The crypto mode,
 * key, algorithm, eight data bytes and the automatic Get Response choice are read back through the
 * Selected properties.
 */
using System.Windows.Forms;
using RALNONO.Gui.CustomControls;
using RALNONO.SmartCard.Acos6Sam;

namespace Acos6SamCardToolWidget
{
    /// <summary>
    /// Encrypt (FormMode 1) or Decrypt (FormMode 2): mode, key, algorithm and data.
    /// </summary>
    public class FormEncryptDecrypt : FormParameters
    {
        private CCardCommands _cardCommands;
        private ComboBox ComboBoxCryptoMode;
        private ComboBox ComboBoxKeyToUse;
        private ComboBox ComboBoxAlgorithm;
        private DataGridViewHex DataGridViewHexData;
        private CheckBox CheckBoxAutoGetResponse;
        private int _formMode;

        public FormEncryptDecrypt(CCardCommands cardCommands)
        {
            _cardCommands = cardCommands;
            ComboBoxCryptoMode = addComboBox("Mode:", CRYPTO_MODE.ECB, CRYPTO_MODE.CBC, CRYPTO_MODE.MAC, CRYPTO_MODE.RetailMAC, CRYPTO_MODE.SecureMessaging);
            ComboBoxKeyToUse = addComboBox("Key:", CRYPTO_KEY.SessionKey, CRYPTO_KEY.DiversifiedSecretCode, CRYPTO_KEY.BulkEncryptionKey, CRYPTO_KEY.ReturnSecretCodeSessionKey);
            ComboBoxAlgorithm = addComboBox("Algorithm:", ENCRYPTION_ALGORITHM.DES, ENCRYPTION_ALGORITHM.TriDES);
            DataGridViewHexData = addHexField("Data:", 8);
            // Starts checked, so Get Response happens automatically unless the user clears it.
            CheckBoxAutoGetResponse = addCheckBox("Get Response automatically", true);
            addButtons("OK");
            // Has to come after addButtons, because the FormMode setter casts AcceptButton to a
            // Button and changes its text.
            FormMode = 1;
        }

        public int FormMode
        {
            get { return _formMode; }
            set
            {
                _formMode = value;
                // Only 2 gives Decrypt, so 0, 1 or 3 all give Encrypt. The accept button's text is
                // then copied from the title.
                this.Text = value == 2 ? "Decrypt" : "Encrypt";
                ((Button)this.AcceptButton).Text = this.Text;
            }
        }

        /// <summary>
        /// Each combo box holds the enum values passed to addComboBox, so its SelectedItem casts
        /// straight back to that enum.
        /// </summary>
        public CRYPTO_MODE SelectedCryptoMode { get { return (CRYPTO_MODE)ComboBoxCryptoMode.SelectedItem; } }
        public CRYPTO_KEY SelectedKeyToUse { get { return (CRYPTO_KEY)ComboBoxKeyToUse.SelectedItem; } }
        public ENCRYPTION_ALGORITHM SelectedAlgorithm { get { return (ENCRYPTION_ALGORITHM)ComboBoxAlgorithm.SelectedItem; } }
        public byte[] SelectedData { get { return DataGridViewHexData.GetHexData(); } }
        public bool SelectedAutoGetResponse { get { return CheckBoxAutoGetResponse.Checked; } }
    }
}
