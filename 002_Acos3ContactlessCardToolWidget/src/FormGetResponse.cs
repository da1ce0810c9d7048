/*
 * Asks the user for the single-byte length of a Get Response command through a one-cell hex grid
 * and Send and Cancel buttons. Each button stores the choice in _response before closing, and the
 * caller reads SelectedLength afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RALNONO.Gui.CustomControls;

namespace Acos3ContactlessCardToolWidget
{
    /// <summary>
    /// Dialog for the length of a Get Response command.
    /// </summary>
    public class FormGetResponse : FormNotifier
    {
        /// <summary>
        /// Created up front because it is passed to AddHexGrid and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = new System.ComponentModel.Container();
        private DataGridViewHex DataGridViewHexLength;

        public FormGetResponse()
        {
            Text = "Get Response";
            ControlBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            BackColor = Color.LightGray;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(250, 90);

            DataGridViewHexLength = FormWriteRecord.AddHexGrid(this, components, "Length", 12, 1, 1);
            FormWriteRecord.AddButton(this, "Send", 40, delegate { _response = USER_RESPONSE.Accept; Close(); });
            FormWriteRecord.AddButton(this, "Cancel", 130, delegate { _response = USER_RESPONSE.Cancel; Close(); });
        }

        public byte SelectedLength
        {
            // Takes only the first byte the grid returns; the grid must hold at least one byte
            // when this is read.
            get { return DataGridViewHexLength.GetHexData()[0]; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
