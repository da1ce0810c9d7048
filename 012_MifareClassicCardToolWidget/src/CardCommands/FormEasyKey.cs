/*
 * Collects a target block number and the three parts of a sector trailer in hex grids, then joins
 * the parts into one 16-byte block ordered key A, access bits, key B. The buttons only set the
 * inherited _response and close the form. Callers therefore check the response and then read
 * SelectedTargetBlock and SelectedDataToWrite after the form closes.
 */
using System;
using System.Windows.Forms;

namespace MifareClassicCardToolWidget.CardCommands
{
    /// <summary>
    /// Asks for a sector trailer block and its 16 bytes: key A (6), access bits (4), key B (6).
    /// </summary>
    public partial class FormEasyKey : FormNotifier
    {
        public FormEasyKey()
        {
            InitializeComponent();

            DataGridViewHexBlock.InitializeHexGrid(1, 1, 1);
            DataGridViewHexKeyA.InitializeHexGrid(1, 6, 6);
            DataGridViewHexAccessBits.InitializeHexGrid(1, 4, 4);
            DataGridViewHexKeyB.InitializeHexGrid(1, 6, 6);
        }

        public byte SelectedTargetBlock
        {
            get { return this.DataGridViewHexBlock.GetHexData()[0]; }
        }

        public byte[] SelectedDataToWrite
        {
            get
            {
                // Offsets: key A fills bytes 0–5, the access bits bytes 6–9, and key B bytes
                // 10–15.
                byte[] data = new byte[16];
                // Each copy takes a fixed count, so Array.Copy throws if a grid returns fewer
                // bytes than that.
                Array.Copy(this.DataGridViewHexKeyA.GetHexData(), 0, data, 0, 6);
                Array.Copy(this.DataGridViewHexAccessBits.GetHexData(), 0, data, 6, 4);
                Array.Copy(this.DataGridViewHexKeyB.GetHexData(), 0, data, 10, 6);
                return data;
            }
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
    }
}
