/*
 * A dialog that collects a target block byte and a four-byte hex value from two hex grids, and
 * hands them to the caller through its Selected properties after it closes. Finishing the last
 * cell of one grid moves focus on, so keyboard entry runs block, then value, then the Store
 * button.
 */
using System;
using System.Windows.Forms;

namespace MifareClassicCardToolWidget.CardCommands
{
    public partial class FormStoreValue : FormNotifier
    {
        public FormStoreValue()
        {
            InitializeComponent();

            this.DataGridViewHexBlock.InitializeHexGrid(1, 1, 1);
            this.DataGridViewHexValue.InitializeHexGrid(1, 4, 4);
            this.DialogResult = DialogResult.None;
        }

        public byte SelectedTargetBlock
        {
            // Only the first byte of the block grid's data is returned.
            get { return this.DataGridViewHexBlock.GetHexData()[0]; }
        }

        public byte[] SelectedValueToStore
        {
            get { return this.DataGridViewHexValue.GetHexData(); }
        }

        private void DataGridViewHexBlock_EventEditEndAtLastCell()
        {
            this.DataGridViewHexValue.Focus();
        }

        private void DataGridViewHexValue_EventEditEndAtLastCell()
        {
            this.ButtonStore.Focus();
        }

        private void ButtonStore_Click(object sender, EventArgs e)
        {
            // The choice is recorded before Close, so code that reads the response after the
            // dialog closes sees Accept or Cancel.
            _response = USER_RESPONSE.Accept;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Cancel;
            Close();
        }

        private void FormStoreValue_Load(object sender, EventArgs e)
        {

        }
    }
}
