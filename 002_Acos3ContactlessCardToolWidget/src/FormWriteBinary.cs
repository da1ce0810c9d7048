/*
 * A Write Binary dialog built in code, laid out with FormWriteRecord's static AddHexGrid and
 * AddButton helpers. Three one-cell grids hold offset high, offset low and length, and a 16 by 16
 * grid holds up to 256 data bytes. Editing the length changes how many data cells can be edited.
 * Read fetches the current bytes through the controller's readBinary and shows them. Write and
 * Cancel only record the choice in _response and close, leaving the write itself to whoever reads
 * the Selected properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RALNONO.Gui.CustomControls;

namespace Acos3ContactlessCardToolWidget
{
    /// <summary>
    /// Dialog for the offset (high and low byte), length and data of a Write Binary command;
    /// "Read" fills the data from the card's current contents.
    /// </summary>
    public class FormWriteBinary : FormNotifier
    {
        /// <summary>
        /// Created as a field initialiser so it already exists when the constructor hands it to
        /// AddHexGrid; Dispose releases every grid through it.
        /// </summary>
        private System.ComponentModel.IContainer components = new System.ComponentModel.Container();
        private CCardCommands _controller;
        private DataGridViewHex DataGridViewHexOffsetHigh;
        private DataGridViewHex DataGridViewHexOffsetLow;
        private DataGridViewHex DataGridViewHexLength;
        private DataGridViewHex DataGridViewHexData;

        public FormWriteBinary(CCardCommands controller)
        {
            _controller = controller;
            Text = "Write Binary";
            ControlBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            BackColor = Color.LightGray;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // Must be set before AddButton runs, because each button is placed 35 pixels above the
            // current client height.
            ClientSize = new Size(640, 510);

            // Rows step down by 30 pixels: tops 12, 42, 72 and 102.
            DataGridViewHexOffsetHigh = FormWriteRecord.AddHexGrid(this, components, "Offset (high)", 12, 1, 1);
            DataGridViewHexOffsetLow = FormWriteRecord.AddHexGrid(this, components, "Offset (low)", 42, 1, 1);
            DataGridViewHexLength = FormWriteRecord.AddHexGrid(this, components, "Length", 72, 1, 1);
            DataGridViewHexData = FormWriteRecord.AddHexGrid(this, components, "Data", 102, 16, 16);
            // Starts with no editable data cells until a length has been entered.
            DataGridViewHexData.InitializeHexGrid(0);
            // The length decides how many data cells can be edited.
            DataGridViewHexLength.CellEndEdit += delegate { DataGridViewHexData.InitializeHexGrid(SelectedLength); };

            FormWriteRecord.AddButton(this, "Read", 12, delegate
            {
                // Offset and length are read from the grids at the moment of the click; a null
                // result leaves the data grid unchanged.
                byte[] data = _controller.readBinary(SelectedHighOffset, SelectedLowOffset, SelectedLength);
                if (data != null)
                    DataGridViewHexData.SetHexData(data);
            });
            // Write calls nothing on the controller; it only accepts and closes.
            FormWriteRecord.AddButton(this, "Write", 126, delegate { _response = USER_RESPONSE.Accept; Close(); });
            FormWriteRecord.AddButton(this, "Cancel", 240, delegate { _response = USER_RESPONSE.Cancel; Close(); });
        }

        public byte SelectedHighOffset
        {
            get { return DataGridViewHexOffsetHigh.GetHexData()[0]; }
        }

        public byte SelectedLowOffset
        {
            get { return DataGridViewHexOffsetLow.GetHexData()[0]; }
        }

        public byte SelectedLength
        {
            get { return DataGridViewHexLength.GetHexData()[0]; }
        }

        public byte[] SelectedData
        {
            // Returns the data grid's contents as a whole, not trimmed to SelectedLength here.
            get { return DataGridViewHexData.GetHexData(); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
