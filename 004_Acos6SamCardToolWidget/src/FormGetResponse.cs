/*
 * Asks for the length of a Get Response as a single hex byte, which SelectedLength takes from the
 * first cell of a one-cell grid.
 */
using RALNONO.Gui.CustomControls;

namespace Acos6SamCardToolWidget
{
    public class FormGetResponse : FormParameters
    {
        private DataGridViewHex DataGridViewHexLength;

        public FormGetResponse()
        {
            this.Text = "Get Response";
            DataGridViewHexLength = addHexField("Length:", 1);
            addButtons("Get");
        }

        public byte SelectedLength
        {
            get { return DataGridViewHexLength.GetHexData()[0]; }
        }
    }
}
