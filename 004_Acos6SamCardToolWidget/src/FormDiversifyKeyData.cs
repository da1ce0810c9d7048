/*
 * A dialog for key diversification: it offers six TARGET_KEY choices, a one-byte master key index
 * and eight data bytes. After the dialog closes, the Selected properties read these inputs back.
 */
using System.Windows.Forms;
using RALNONO.Gui.CustomControls;
using RALNONO.SmartCard.Acos6Sam;

namespace Acos6SamCardToolWidget
{
    public class FormDiversifyKeyData : FormParameters
    {
        private CCardCommands _cardCommands;
        private ComboBox ComboBoxTargetKey;
        private DataGridViewHex DataGridViewHexMasterKeyIndex;
        private DataGridViewHex DataGridViewHexData;

        public FormDiversifyKeyData(CCardCommands cardCommands)
        {
            _cardCommands = cardCommands;
            this.Text = "Diversify Key Data";
            // The combo box items are the TARGET_KEY values themselves, and SelectedTargetKey
            // casts them back to that type.
            ComboBoxTargetKey = addComboBox("Target key:", TARGET_KEY.SecretCode, TARGET_KEY.AccountKey, TARGET_KEY.TerminalKey,
                TARGET_KEY.CardKey, TARGET_KEY.BulkEncryption, TARGET_KEY.InitialVector);
            DataGridViewHexMasterKeyIndex = addHexField("Master key index:", 1);
            DataGridViewHexData = addHexField("Data:", 8);
            addButtons("Diversify");
        }

        /// <summary>
        /// The cast works because every item added to this combo box is a TARGET_KEY value.
        /// </summary>
        public TARGET_KEY SelectedTargetKey { get { return (TARGET_KEY)ComboBoxTargetKey.SelectedItem; } }
        /// <summary>
        /// Only the first byte of the index grid is used.
        /// </summary>
        public byte SelectedMasterKeyIndex { get { return DataGridViewHexMasterKeyIndex.GetHexData()[0]; } }
        public byte[] SelectedData { get { return DataGridViewHexData.GetHexData(); } }
    }
}
