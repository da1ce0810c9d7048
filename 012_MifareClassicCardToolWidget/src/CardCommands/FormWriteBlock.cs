/*
 * A dialog that asks for a target block, a data length and up to 16 bytes of data, and hands them
 * to the caller through its Selected properties once closed. The Write button starts disabled and
 * is turned on only after a length from 1 to 16 has been entered. That length also re-initializes
 * the data grid. The Write or Cancel choice is kept in the inherited response field before the
 * dialog closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace MifareClassicCardToolWidget.CardCommands
{
    public partial class FormWriteBlock : FormNotifier
    {
        public FormWriteBlock()
        {
            InitializeComponent();

            DataGridViewHexDataToWrite.InitializeHexGrid(1, 16, 0);
            DataGridViewHexBlock.InitializeHexGrid(1, 1, 1);
            DataGridViewHexLength.InitializeHexGrid(1, 1, 1);

            this.ButtonWrite.Enabled = false;
        }

        public byte SelectedTargetBlock
        {
            get { return this.DataGridViewHexBlock.GetHexData()[0]; }
        }

        public byte[] SelectedDataToWrite
        {
            get { return this.DataGridViewHexDataToWrite.GetHexData(); }
        }

        public int SelectedLength
        {
            // The single length byte widens to an int from 0 to 255, so 0x10 gives 16.
            get { return Convert.ToInt32(this.DataGridViewHexLength.GetHexData()[0]); }
        }

        private void ButtonWrite_Click(object sender, EventArgs e)
        {
            // Accept
            _response = USER_RESPONSE.Accept;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Cancel
            _response = USER_RESPONSE.Cancel;
            Close();
        }

        private void DataGridViewDataToWrite_EventEditEndAtLastCell()
        {
            this.ButtonWrite.Focus();
        }

        private void DataGridViewHexBlock_EventEditEndAtLastCell()
        {
            this.DataGridViewHexDataToWrite.Focus();
        }

        private void DataGridViewHexLength_EventEditEndAtLastCell()
        {
            // Zero and anything above 16 are rejected: 0x11 gives 17 and fails, 0x10 gives 16 and
            // passes. A rejected entry disables Write again even if an earlier entry had enabled
            // it.
            if ((this.SelectedLength > 16) || (this.SelectedLength == 0))
            {
                this.NotifyWarning("Length should be from 01h to 10h (1-16 bytes) only");
                this.ButtonWrite.Enabled = false;
            }
            else
            {
                // The data grid is rebuilt with the validated length as its third argument before
                // focus moves to it.
                this.DataGridViewHexDataToWrite.InitializeHexGrid(1, 16, this.SelectedLength);
                this.DataGridViewHexDataToWrite.Focus();
                this.ButtonWrite.Enabled = true;
            }
        }

        private void FormWriteBlock_Load(object sender, EventArgs e)
        {

        }
    }
}
