using System;
using System.Windows.Forms;
using RALNONO.Gui.CustomControls;
using RALNONO.SmartCard.Acos6Sam;

namespace Acos6SamCardToolWidget
{
    /// <summary>
    /// External key index and key of an External Authenticate. Opened from the card commands,
    /// accepting gets a 4-byte card challenge, puts it in bytes 4 to 7 of a zero block and
    /// encrypts that (ParameterEncryptedData); the explorer does that step itself.
    /// </summary>
    public class FormExternalAuthenticate : FormParameters
    {
        private CCardCommands _cardCommands;
        private CExplorerTool _explorerTool;
        private DataGridViewHex DataGridViewHexExternalKeyIndex;
        private DataGridViewHex DataGridViewHexExternalKey;
        private ComboBox ComboBoxAlgorithm;
        private byte[] _encryptedData;

        public FormExternalAuthenticate(CCardCommands cardCommands) : this()
        {
            _cardCommands = cardCommands;
        }

        public FormExternalAuthenticate(CExplorerTool explorerTool) : this()
        {
            _explorerTool = explorerTool;
        }

        private FormExternalAuthenticate()
        {
            this.Text = "External Authenticate";
            DataGridViewHexExternalKeyIndex = addHexField("External key index:", 1);
            DataGridViewHexExternalKey = addHexField("External key:", 16);
            ComboBoxAlgorithm = addComboBox("Algorithm:", ENCRYPTION_ALGORITHM.DES, ENCRYPTION_ALGORITHM.TriDES);
            addButtons("Authenticate");
        }

        protected override bool acceptInput()
        {
            if (_cardCommands == null)
                return true;
            byte[] cardChallenge = _cardCommands.getChallenge(CHALLENGE_LENGTH.Four);
            if (cardChallenge == null)
                return false;
            byte[] block = new byte[8];
            Array.Copy(cardChallenge, 0, block, 4, 4);
            _encryptedData = FormMutualAuthenticate.encryptChallenge(block, SelectedExternalKey, SelectedAlgorithm);
            return true;
        }

        public byte ParameterExternalKeyIndex { get { return DataGridViewHexExternalKeyIndex.GetHexData()[0]; } }
        public byte[] SelectedExternalKey { get { return DataGridViewHexExternalKey.GetHexData(); } }
        public ENCRYPTION_ALGORITHM SelectedAlgorithm { get { return (ENCRYPTION_ALGORITHM)ComboBoxAlgorithm.SelectedItem; } }
        public byte[] ParameterEncryptedData { get { return _encryptedData; } }
    }
}
