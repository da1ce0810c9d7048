using System;
using System.Windows.Forms;
using RALNONO.Gui.CustomControls;


namespace Acr1251uReaderToolWidget
{
    /// <summary>
    /// Controls transmission of custom commands through API method call.
    /// APDU structure is based on ISO7816-4 and APDU return values is based on ISO7816-3
    /// </summary>
    public partial class UICustomApduTransmit : UserControl
    {
        CApduTransmit _controller;

        /// <summary>
        /// Constructor
        /// </summary>
        public UICustomApduTransmit()
        {
            InitializeComponent();
            ResetForm();
            // The log buttons start disabled because the list starts empty.
            ToolStripButtonClearLogs.Enabled = false;
            ToolStripButtonExportLogs.Enabled = false;
        }

        #region Accessors

        /// <summary>
        /// Gets or sets the controller.
        /// </summary>
        /// <value>The controller.</value>
        public CApduTransmit Controller
        {
            get { return _controller; }
            set { _controller = value; }
        }

        /// <summary>
        /// Gets the selected command bytes.
        /// </summary>
        /// <value>The selected command bytes.</value>
        public byte[] SelectedCommandBytes
        {
            get
            {
                return DataGridViewHexApdu.GetHexData();
            }
        }

        /// <summary>
        /// Gets the selected Le.
        /// </summary>
        /// <value>The selected Le.</value>
        public byte SelectedLe
        {
            get
            {
                // Only the first byte of the single-cell Le grid is used. Any later bytes returned
                // by the grid are ignored.
                return DataGridViewHexLe.GetHexData()[0];
            }
        }

        /// <summary>
        /// Gets the selected parameters.
        /// </summary>
        /// <value>The selected parameters.</value>
        public byte[] SelectedParameters
        {
            get
            {
                return DataGridViewHexData.GetHexData();
            }
        }
        #endregion

        #region Datagrid

        /// <summary>
        /// Builds the data grid data.
        /// </summary>
        /// <param name="dataGrid">The data grid.</param>
        /// <param name="length">The length.</param>
        /// <param name="enabledCellCount">The enabled cell count.</param>
        private void BuildDataGrid(DataGridViewHex dataGrid, int length, int enabledCellCount)
        {
            dataGrid.ColumnHeadersVisible = true;

            // The grid is created with a single row, the given number of columns, and the given
            // count of enabled cells.
            dataGrid.InitializeHexGrid(1, length, enabledCellCount);

            ResizeApduDataInGrid(dataGrid);
        }


        /// <summary>
        /// Resizes the APDU data in grid.
        /// </summary>
        /// <param name="dataGrid">The data grid.</param>
        private void ResizeApduDataInGrid(DataGridViewHex dataGrid)
        {
            // Each hex cell is treated as 32 pixels wide. With 20 columns the grid needs 640
            // pixels, which is more than the 584-pixel PanelDataIn, so the horizontal scrollbar
            // branch is taken.
            int dataGridWidth = dataGrid.Columns.Count * 32;

            if (dataGridWidth > PanelDataIn.Width)
            {
                dataGrid.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
                // The scrolling layout is taller (60 instead of 42) to leave room for the
                // scrollbar below the cells. It is also narrowed by 6 pixels to fit inside the
                // panel's 3-pixel padding on each side.
                dataGrid.Size = new System.Drawing.Size(PanelDataIn.Width - 6, 60);
            }
            else
            {
                dataGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
                dataGrid.AutoResize = false;
                // Auto-resize is switched off so the fixed width of columns times 32 plus 3 is
                // kept.
                dataGrid.Size = new System.Drawing.Size(dataGridWidth + 3, 42);
            }
            dataGrid.Refresh();
        }

        #endregion

        #region Logs

        /// <summary>
        /// Adds the transmit log to the widget's logs.
        /// </summary>
        /// <param name="log">The log.</param>
        public void AddTransmitLog(ApduTransmitLog log)
        {
            ListViewItem item;

            // The log id is used as both the key and the text of the item, so ids are expected to
            // be unique for lookups by key. The sub-items must be added in the same order as the
            // designer columns: command, Le, parameters, received data, SW code, status.
            item = ListViewLogs.Items.Add(log.LogId.ToString(), log.LogId.ToString(), 0);
            item.SubItems.Add(log.ApduCommand);
            item.SubItems.Add(log.ApduLe);
            item.SubItems.Add(log.ApduParameters);
            item.SubItems.Add(log.ApduDataReceived);
            item.SubItems.Add(log.SWCode);
            item.SubItems.Add(log.Status);

            // This selects and scrolls to the newest entry so that the latest exchange is always
            // in view.
            ListViewLogs.Items[ListViewLogs.Items.Count - 1].Selected = true;
            ListViewLogs.EnsureVisible(ListViewLogs.Items.Count - 1);

            // Clear and export become available once there is at least one log. ClearTransmitLogs
            // turns them off again.
            ToolStripButtonClearLogs.Enabled = true;
            ToolStripButtonExportLogs.Enabled = true;
        }

        /// <summary>
        /// Clears the transmit logs.
        /// </summary>
        public void ClearTransmitLogs()
        {
            ListViewLogs.Items.Clear();
            ToolStripButtonClearLogs.Enabled = false;
            ToolStripButtonExportLogs.Enabled = false;
        }

        #endregion


        /// <summary>
        /// Disableds the fields.
        /// </summary>
        public void DisabledFields()
        {
            // Only the command and Le grids are locked here. The Data In grid is left as it is.
            DataGridViewHexApdu.ReadOnly = true;
            DataGridViewHexLe.ReadOnly = true;
        }

        /// <summary>
        /// Enacbleds the fields.
        /// </summary>
        public void EnacbledFields()
        {
            DataGridViewHexApdu.ReadOnly = false;
            DataGridViewHexLe.ReadOnly = false;
        }

        /// <summary>
        /// Resets the form.
        /// </summary>
        public void ResetForm()
        {
            // Initialize APDU command bytes
            DataGridViewHexApdu.InitializeHexGrid(1, 5, 5);  // <= Initialization should come before component styling
            DataGridViewHexApdu.ColumnHeadersVisible = true;
            DataGridViewHexApdu.Columns[0].HeaderText = "CLA";
            DataGridViewHexApdu.Columns[1].HeaderText = "INS";
            DataGridViewHexApdu.Columns[2].HeaderText = "P1";
            DataGridViewHexApdu.Columns[3].HeaderText = "P2";
            DataGridViewHexApdu.Columns[4].HeaderText = "Lc";
            DataGridViewHexApdu.Size              = new System.Drawing.Size(DataGridViewHexApdu.Size.Width, 42);

            // Initialize Le
            DataGridViewHexLe.InitializeHexGrid(1, 1, 1);    // <= Initialization should come before component styling
            DataGridViewHexLe.ColumnHeadersVisible = true;
            DataGridViewHexLe.Columns[0].HeaderText = "Le";
            DataGridViewHexLe.Size             = new System.Drawing.Size(DataGridViewHexLe.Size.Width, 42);


            // Initialize DataIn (parameters)
            // Get the number of fields to initialize
            int numFields = PanelDataIn.Width / 32;

            // Build the data grid
            BuildDataGrid(DataGridViewHexData, numFields, 0);
        }


        /// <summary>
        /// Resizes the list view logs.
        /// </summary>
        /// <param name="listView">The list view.</param>
        private void ResizeListViewLogs(ListView listView)
        {
            // This subtracts 10 pixels from the list view width before the columns are split.
            int totalWidth = listView.Width - 10;

            // Column 0 holds the item text, which is the log id. Its width is set to zero to hide
            // it, and the remaining fractions add up to 0.95 of the usable width.
            listView.Columns[0].Width = 0;
            listView.Columns[1].Width = Convert.ToInt32(totalWidth * 0.1);
            listView.Columns[2].Width = Convert.ToInt32(totalWidth * 0.05);
            listView.Columns[3].Width = Convert.ToInt32(totalWidth * 0.2);
            listView.Columns[4].Width = Convert.ToInt32(totalWidth * 0.2);
            listView.Columns[5].Width = Convert.ToInt32(totalWidth * 0.05);
            listView.Columns[6].Width = Convert.ToInt32(totalWidth * 0.35);

            listView.Refresh();
        }

        private void DataGridViewHexApdu_EventEditEndAtLastCell()
        {
            // Index 4 is the Lc cell, so the Data In grid is rebuilt with exactly Lc enabled
            // cells. This runs whenever editing ends at the last APDU cell and again when a cell
            // value changes, so both paths must stay identical. A grid that already has Lc enabled
            // cells is kept, with the bytes typed into it.
            int numCells = Convert.ToInt32(DataGridViewHexApdu.GetHexData()[4]);
            if (DataGridViewHexData.ColumnCount == numCells && DataGridViewHexData.EnabledCellCount == numCells)
                return;

            // Build the data grid
            BuildDataGrid(DataGridViewHexData, numCells, numCells);
        }

        #region Events

        private void PanelDataIn_Resize(object sender, EventArgs e)
        {
            ResizeApduDataInGrid(DataGridViewHexData);
        }

        private void UICustomApduTransmit_Resize(object sender, EventArgs e)
        {
            ResizeListViewLogs(ListViewLogs);
        }

        private void ToolStripButtonTransmit_Click(object sender, EventArgs e)
        {
            // The controller must be assigned before any toolstrip button is clicked. The click
            // handlers call it without checking for null.
            _controller.transmit();
        }

        private void ToolStripButtonClearLogs_Click(object sender, EventArgs e)
        {
            _controller.clearLogs();
        }

        private void ToolStripButtonExportLogs_Click(object sender, EventArgs e)
        {
            _controller.exportLogs();
        }

        private void ToolStripButtonClear_Click(object sender, EventArgs e)
        {
            ResetForm();
        }

        private void DataGridViewHexApdu_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The same rebuild as at the end of an edit: only when Lc asks for another size than
            // the Data In grid has, which then replaces any bytes typed into it.
            DataGridViewHexApdu_EventEditEndAtLastCell();
        }
        #endregion
    }
}
