/*
 * A dialog that asks for a record to append: a one-byte length and up to 32 data bytes, which are
 * passed with that length to FormUpdateRecord.cutData.
 */
using RALNONO.Gui.CustomControls;

namespace Acos6SamCardToolWidget
{
    /// <summary>
    /// Length and data of the record to append.
    /// </summary>
    public class FormAppendRecord : FormParameters
    {
        private CCardCommands _cardCommands;
        private DataGridViewHex DataGridViewHexLength;
        private DataGridViewHex DataGridViewHexData;

        public FormAppendRecord(CCardCommands cardCommands)
        {
            _cardCommands = cardCommands;
            this.Text = "Append Record";
            DataGridViewHexLength = addHexField("Length:", 1);
            DataGridViewHexData = addHexField("Data:", 32);
            addButtons("Append");
        }

        /// <summary>
        /// Only the first byte of the length grid is read.
        /// </summary>
        public byte SelectedLength { get { return DataGridViewHexLength.GetHexData()[0]; } }
        /// <summary>
        /// The entered data is passed with SelectedLength to FormUpdateRecord.cutData, and its
        /// result is what is returned.
        /// </summary>
        public byte[] SelectedData { get { return FormUpdateRecord.cutData(DataGridViewHexData.GetHexData(), SelectedLength); } }
    }
}
