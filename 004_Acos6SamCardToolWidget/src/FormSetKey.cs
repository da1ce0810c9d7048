/*
 * Lays out the Set Key inputs as hex grids of 1, 8, 16 and 4 bytes, in that order, and returns
 * each as entered through its property. Nothing is checked or sent to the card inside this dialog;
 * the caller reads the properties after accept.
 */
using RALNONO.Gui.CustomControls;

namespace Acos6SamCardToolWidget
{
    /// <summary>
    /// Key id, source random number, encrypted key data and MAC of a Set Key.
    /// </summary>
    public class FormSetKey : FormParameters
    {
        private CCardCommands _cardCommands;
        private DataGridViewHex DataGridViewHexKeyId;
        private DataGridViewHex DataGridViewHexRandomNumber;
        private DataGridViewHex DataGridViewHexEncryptedData;
        private DataGridViewHex DataGridViewHexMAC;

        public FormSetKey(CCardCommands cardCommands)
        {
            _cardCommands = cardCommands;
            this.Text = "Set Key";
            DataGridViewHexKeyId = addHexField("Key ID:", 1);
            DataGridViewHexRandomNumber = addHexField("Source random number:", 8);
            // Sixteen cells lay out as two rows of eight.
            DataGridViewHexEncryptedData = addHexField("Encrypted key data:", 16);
            DataGridViewHexMAC = addHexField("MAC:", 4);
            addButtons("Set Key");
        }

        /// <summary>
        /// Only the first byte of the one-cell grid is used.
        /// </summary>
        public byte SelectedKeyId { get { return DataGridViewHexKeyId.GetHexData()[0]; } }
        public byte[] SelectedRandomNumber { get { return DataGridViewHexRandomNumber.GetHexData(); } }
        public byte[] SelectedEncryptedData { get { return DataGridViewHexEncryptedData.GetHexData(); } }
        public byte[] SelectedMAC { get { return DataGridViewHexMAC.GetHexData(); } }
    }
}
