/*
 * A Write Record dialog built in code: record number, offset and length in one-cell hex grids and
 * the data in a 16 by 16 grid. It also holds the static AddHexGrid and AddButton helpers that
 * FormWriteBinary uses. Editing the length sets how many data cells can be edited. Read asks the
 * controller's readRecord for the current record bytes and shows them. Write and Cancel only store
 * Accept or Cancel in _response and close, so the caller performs the write using the Selected
 * properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RALNONO.Gui.CustomControls;

namespace Acos3ContactlessCardToolWidget
{
    /// <summary>
    /// Dialog for the record number, offset, length and data of a Write Record command; "Read"
    /// fills the data from the card's current record.
    /// </summary>
    public class FormWriteRecord : FormNotifier
    {
        /// <summary>
        /// Must exist before the constructor runs, since each grid is registered with it in
        /// AddHexGrid and released with it in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = new System.ComponentModel.Container();
        private CCardCommands _controller;
        private DataGridViewHex DataGridViewHexRecordNo;
        private DataGridViewHex DataGridViewHexOffset;
        private DataGridViewHex DataGridViewHexLength;
        private DataGridViewHex DataGridViewHexData;

        public FormWriteRecord(CCardCommands controller)
        {
            _controller = controller;
            Text = "Write Record";
            ControlBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            BackColor = Color.LightGray;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // Set before any button is added, since AddButton places buttons from this height.
            ClientSize = new Size(640, 510);

            // Each grid row's label sits at x 12 and its grid at x 100, rows 30 pixels apart.
            DataGridViewHexRecordNo = AddHexGrid(this, components, "Record No.", 12, 1, 1);
            DataGridViewHexOffset = AddHexGrid(this, components, "Offset", 42, 1, 1);
            DataGridViewHexLength = AddHexGrid(this, components, "Length", 72, 1, 1);
            DataGridViewHexData = AddHexGrid(this, components, "Data", 102, 16, 16);
            DataGridViewHexData.InitializeHexGrid(0);
            // The length decides how many data cells can be edited.
            DataGridViewHexLength.CellEndEdit += delegate { DataGridViewHexData.InitializeHexGrid(SelectedLength); };

            AddButton(this, "Read", 12, delegate
            {
                // Uses the record number, offset and length currently in the grids; on null the
                // data grid keeps its contents.
                byte[] data = _controller.readRecord(SelectedRecordNo, SelectedOffset, SelectedLength);
                if (data != null)
                    DataGridViewHexData.SetHexData(data);
            });
            AddButton(this, "Write", 126, delegate { _response = USER_RESPONSE.Accept; Close(); });
            AddButton(this, "Cancel", 240, delegate { _response = USER_RESPONSE.Cancel; Close(); });
        }

        /// <summary>
        /// Adds a label and a hex grid of rows x columns editable cells; the write dialogs share it.
        /// </summary>
        internal static DataGridViewHex AddHexGrid(Form form, System.ComponentModel.IContainer components, string label, int top, int rows, int columns)
        {
            // The label sits 4 pixels lower than the grid so its text lines up with the grid's
            // cell.
            form.Controls.Add(new Label() { Text = label, Location = new Point(12, top + 4), AutoSize = true });
            // Registering the grid with the form's container ties its disposal to the form's
            // Dispose.
            DataGridViewHex grid = new DataGridViewHex(components);
            grid.Location = new Point(100, top);
            grid.AutoResize = true;
            grid.ColumnHeadersVisible = false;
            grid.RowHeadersVisible = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToResizeColumns = false;
            grid.AllowUserToResizeRows = false;
            grid.BackgroundColor = Color.White;
            // With EditProgrammatically, a cell enters edit mode only when BeginEdit is called in
            // code, not on a click or keystroke alone.
            grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            grid.HexGridDisplayMode = DataGridViewHex.HexGridMode.Hex;
            form.Controls.Add(grid);
            // The enabled-cell count is the full grid: 1 by 1 gives one cell, 16 by 16 gives 256.
            grid.InitializeHexGrid(rows, columns, rows * columns);
            return grid;
        }

        internal static void AddButton(Form form, string text, int left, EventHandler click)
        {
            // With a client height of 510 the buttons sit at y 475; lefts of 12, 126 and 240 leave
            // 36 pixels between the 78-pixel-wide buttons.
            Button button = new Button() { Text = text, Location = new Point(left, form.ClientSize.Height - 35), Size = new Size(78, 25) };
            // The caller's handler is attached as given, so each button's action lives entirely in
            // the delegate passed in.
            button.Click += click;
            form.Controls.Add(button);
        }

        public byte SelectedRecordNo
        {
            get { return DataGridViewHexRecordNo.GetHexData()[0]; }
        }

        public byte SelectedOffset
        {
            get { return DataGridViewHexOffset.GetHexData()[0]; }
        }

        public byte SelectedLength
        {
            get { return DataGridViewHexLength.GetHexData()[0]; }
        }

        public byte[] SelectedData
        {
            // Returns the whole data grid's contents; nothing here cuts it to SelectedLength.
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
