/*
 * Collects a one-byte master key index, eight bytes of deviation data and a Get Response choice
 * for Generate Key. The constructor lays these out in order through the base class, and the caller
 * reads them back through the properties once the dialog closes.
 */
using System.Windows.Forms;
using RALNONO.Gui.CustomControls;

namespace Acos6SamCardToolWidget
{
    public class FormGenerateKey : FormParameters
    {
        private CCardCommands _cardCommands;
        private DataGridViewHex DataGridViewHexMasterKeyIndex;
        private DataGridViewHex DataGridViewHexDeviationData;
        private CheckBox CheckBoxAutoGetResponse;

        public FormGenerateKey(CCardCommands cardCommands)
        {
            _cardCommands = cardCommands;
            this.Text = "Generate Key";
            DataGridViewHexMasterKeyIndex = addHexField("Master key index:", 1);
            DataGridViewHexDeviationData = addHexField("Deviation data:", 8);
            CheckBoxAutoGetResponse = addCheckBox("Get Response automatically", true);
            addButtons("Generate");
        }

        /// <summary>
        /// Only the first byte of the one-cell grid is returned.
        /// </summary>
        public byte SelectedMasterKeyIndex { get { return DataGridViewHexMasterKeyIndex.GetHexData()[0]; } }
        public byte[] SelectedDeviationData { get { return DataGridViewHexDeviationData.GetHexData(); } }
        public bool SelectedAutoGetResponse { get { return CheckBoxAutoGetResponse.Checked; } }
    }
}
