/*
 * A dialog that gathers the parameters of an Update Binary in hex fields; after it closes the
 * caller reads the Selected properties, each of which calls GetHexData again on every read. The
 * data is trimmed through FormUpdateRecord.cutData, which it shares with the Update Record dialog.
 */
using RALNONO.Gui.CustomControls;

namespace Acos6SamCardToolWidget
{
    /// <summary>
    /// Offset, length and data of an Update Binary; the data is cut or zero-padded to the length.
    /// </summary>
    public class FormUpdateBinary : FormParameters
    {
        private CCardCommands _cardCommands;
        private DataGridViewHex DataGridViewHexOffsetHigh;
        private DataGridViewHex DataGridViewHexOffsetLow;
        private DataGridViewHex DataGridViewHexLength;
        private DataGridViewHex DataGridViewHexData;

        public FormUpdateBinary(CCardCommands cardCommands)
        {
            _cardCommands = cardCommands;
            this.Text = "Update Binary";
            DataGridViewHexOffsetHigh = addHexField("Offset (high):", 1);
            DataGridViewHexOffsetLow = addHexField("Offset (low):", 1);
            DataGridViewHexLength = addHexField("Length:", 1);
            DataGridViewHexData = addHexField("Data:", 32);
            addButtons("Update");
        }

        public byte SelectedHighOffset { get { return DataGridViewHexOffsetHigh.GetHexData()[0]; } }
        public byte SelectedLowOffset { get { return DataGridViewHexOffsetLow.GetHexData()[0]; } }
        public byte SelectedLength { get { return DataGridViewHexLength.GetHexData()[0]; } }
        /// <summary>
        /// SelectedLength is read first, so with length 0x04 and 32 data bytes entered only the
        /// first 4 come back; length 0x00 gives an empty array.
        /// </summary>
        public byte[] SelectedData { get { return FormUpdateRecord.cutData(DataGridViewHexData.GetHexData(), SelectedLength); } }
    }
}
