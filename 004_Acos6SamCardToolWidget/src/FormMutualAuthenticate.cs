using System.Security.Cryptography;
using System.Windows.Forms;
using RALNONO.Gui.CustomControls;
using RALNONO.SmartCard.Acos6Sam;
using RALNONO.Utilities;

namespace Acos6SamCardToolWidget
{
    /// <summary>
    /// Key indexes, terminal key and challenge of a Mutual Authenticate. Opened from the card
    /// commands, accepting gets an 8-byte card challenge and encrypts it with the terminal key
    /// (ParameterEncryptedData); the explorer does that step itself.
    /// </summary>
    public class FormMutualAuthenticate : FormParameters
    {
        private CCardCommands _cardCommands;
        private CExplorerTool _explorerTool;
        private DataGridViewHex DataGridViewHexInternalKeyIndex;
        private DataGridViewHex DataGridViewHexExternalKeyIndex;
        private DataGridViewHex DataGridViewHexExternalKey;
        private ComboBox ComboBoxAlgorithm;
        private DataGridViewHex DataGridViewHexTerminalChallenge;
        private CheckBox CheckBoxAutoGetResponse;
        private byte[] _encryptedData;

        public FormMutualAuthenticate(CCardCommands cardCommands) : this()
        {
            _cardCommands = cardCommands;
        }

        public FormMutualAuthenticate(CExplorerTool explorerTool) : this()
        {
            _explorerTool = explorerTool;
            CheckBoxAutoGetResponse.Visible = false;
        }

        private FormMutualAuthenticate()
        {
            this.Text = "Mutual Authenticate";
            DataGridViewHexInternalKeyIndex = addHexField("Internal key index:", 1);
            DataGridViewHexExternalKeyIndex = addHexField("External key index:", 1);
            DataGridViewHexExternalKey = addHexField("Terminal key:", 16);
            ComboBoxAlgorithm = addComboBox("Algorithm:", ENCRYPTION_ALGORITHM.DES, ENCRYPTION_ALGORITHM.TriDES);
            DataGridViewHexTerminalChallenge = addHexField("Terminal challenge:", 8);
            CheckBoxAutoGetResponse = addCheckBox("Get Response automatically", true);
            addButtons("Authenticate");
        }

        /// <summary>
        /// DES uses the first 8 key bytes, 3DES all 16.
        /// </summary>
        internal static byte[] encryptChallenge(byte[] challenge, byte[] key, ENCRYPTION_ALGORITHM algorithm)
        {
            if (algorithm == ENCRYPTION_ALGORITHM.DES)
                return Utilities.encryptDes(challenge, key, 8, CipherMode.ECB);
            return Utilities.encrypt3Des(challenge, key, 16, CipherMode.ECB, 8);
        }

        protected override bool acceptInput()
        {
            if (_cardCommands == null)
                return true;
            byte[] cardChallenge = _cardCommands.getChallenge(CHALLENGE_LENGTH.Eight);
            if (cardChallenge == null)
                return false;
            _encryptedData = encryptChallenge(cardChallenge, SelectedExternalKey, SelectedAlgorithm);
            return true;
        }

        public byte ParameterInternalKeyIndex { get { return DataGridViewHexInternalKeyIndex.GetHexData()[0]; } }
        public byte ParameterExternalKeyIndex { get { return DataGridViewHexExternalKeyIndex.GetHexData()[0]; } }
        public byte[] SelectedExternalKey { get { return DataGridViewHexExternalKey.GetHexData(); } }
        public ENCRYPTION_ALGORITHM SelectedAlgorithm { get { return (ENCRYPTION_ALGORITHM)ComboBoxAlgorithm.SelectedItem; } }
        public byte[] ParameterTerminalChallenge { get { return DataGridViewHexTerminalChallenge.GetHexData(); } }
        public byte[] ParameterEncryptedData { get { return _encryptedData; } }
        public bool SelectedAutoGetResponse { get { return CheckBoxAutoGetResponse.Checked; } }
    }
}
