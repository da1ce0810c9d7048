using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace RALNONO.Gui.CustomControls
{    
    /// <summary>
    /// Grid that shows a block of bytes one per cell, filled row by row, as two-digit hex, single
    /// characters or decimal. The first EnabledCellCount cells in row-major order are editable and
    /// the rest are read-only. lastRow and lastColumn mark the final editable cell, which raises
    /// EventEditEndAtLastCell when its edit ends.
    /// </summary>
    public class DataGridViewHex : DataGridView
    {
        public enum HexGridMode
        {
            Hex,
            Ascii,
            Decimal
        }

        /// <summary>
        /// Raised with no arguments when an edit ends while the current cell is the last editable
        /// cell.
        /// </summary>
        public delegate void delEditEndAtLastCell();
        public event delEditEndAtLastCell EventEditEndAtLastCell;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set by the InitializeHexGrid overloads to the last cell they enable. The CellEndEdit
        /// handlers compare the current cell against it.
        /// </summary>
        private int lastRow = 0;
        private int lastColumn = 0;
        private int _enabledCellCount = 0;                                          // Caller Defined Total Cells

        private bool _autoResize = true;
        private bool _useColorScheme = true;
        private HexGridMode _hexGridMode = HexGridMode.Hex;

        private int _numberOfRows = 0;            // Define Rows on Grid
        private int _numberOfColumns = 0;         // Define Columns on Grid

        // Define Styles
        DataGridViewCellStyle enabledStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle disabledStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle unselectedStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle selectedStyle = new DataGridViewCellStyle();
        
        /// <summary>
        /// Kept by ResizeHexGrid between reading the old bytes and writing them back into the
        /// rebuilt grid.
        /// </summary>
        private byte[] oldData;

        #region Constructors
        public DataGridViewHex()
        {
            // The designer code wires the Hex handlers once, matching the Hex default of
            // _hexGridMode. Every later UnwireEvents/WireEvents pair relies on exactly that one
            // set being attached.
            InitializeComponent();

            // Create the Styles Used
            unselectedStyle.BackColor = Color.White;
            unselectedStyle.ForeColor = Color.Black;
            unselectedStyle.SelectionBackColor = Color.White;
            unselectedStyle.SelectionForeColor = Color.Black;

            selectedStyle.BackColor = Color.White;
            selectedStyle.ForeColor = Color.Black;
            selectedStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            selectedStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;

            enabledStyle.BackColor = Color.White;
            enabledStyle.ForeColor = Color.Black;
            enabledStyle.SelectionBackColor = unselectedStyle.SelectionBackColor;
            enabledStyle.SelectionForeColor = unselectedStyle.SelectionForeColor;

            disabledStyle.BackColor = SystemColors.Control;
            disabledStyle.ForeColor = Color.Black;
            disabledStyle.SelectionBackColor = SystemColors.Control;
            disabledStyle.SelectionForeColor = Color.Black;
        }

        public DataGridViewHex(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();

            // Create the Styles Used
            unselectedStyle.BackColor = Color.White;
            unselectedStyle.ForeColor = Color.Black;
            unselectedStyle.SelectionBackColor = Color.White;
            unselectedStyle.SelectionForeColor = Color.Black;

            selectedStyle.BackColor = Color.White;
            selectedStyle.ForeColor = Color.Black;
            selectedStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            selectedStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;

            enabledStyle.BackColor = Color.White;
            enabledStyle.ForeColor = Color.Black;
            enabledStyle.SelectionBackColor = unselectedStyle.SelectionBackColor;
            enabledStyle.SelectionForeColor = unselectedStyle.SelectionForeColor;

            disabledStyle.BackColor = SystemColors.Control;
            disabledStyle.ForeColor = Color.Black;
            disabledStyle.SelectionBackColor = SystemColors.Control;
            disabledStyle.SelectionForeColor = Color.Black;
        }
        #endregion

        #region Public Methods

        public HexGridMode HexGridDisplayMode
        {
            get
            {
                return _hexGridMode;
            }
            // UnwireEvents picks handlers by the current _hexGridMode, so it must run before the
            // new mode is stored. Otherwise the old handlers stay attached beside the new ones.
            set
            {
                HexGridMode previousMode = _hexGridMode;
                UnwireEvents();
                // Set the DataGridView column and row headers to the current Mode
                _hexGridMode = value;

                switch (_hexGridMode)
                {
                    case HexGridMode.Hex:
                        // Only Ascii cells hold single characters to convert; other modes keep
                        // their two-character text and just reset the input length.
                        if (previousMode == HexGridMode.Ascii)
                            SetGridToHexMode();
                        else
                            SetGridToDecimalMode();
                        break;
                    case HexGridMode.Ascii:
                        SetGridToAsciiMode();
                        break;
                    // Decimal only swaps the handlers. Cell contents and input length are left as
                    // they are.
                    default:
                        break;
                }
                WireEvents();
            }
        }

        public bool UseColorScheme
        {
            get
            {
                return _useColorScheme;
            }
            set
            {
                _useColorScheme = value;
            }
        }

        public int NumberOfRows
        {
            get
            {
                return _numberOfRows;
            }
            // The grid is rebuilt only once both dimensions are positive. Setting rows and then
            // columns rebuilds twice, and each rebuild resets every enabled cell to "00".
            set
            {
                _numberOfRows = value;
                if ((_numberOfRows > 0) && (_numberOfColumns > 0))
                    InitializeHexGrid(_numberOfRows, _numberOfColumns, _enabledCellCount);
            }
        }

        public int NumberOfColumns
        {
            get
            {
                return _numberOfColumns;
            }
            set
            {
                _numberOfColumns = value;
                if ((_numberOfRows > 0) && (_numberOfColumns > 0))
                    InitializeHexGrid(_numberOfRows, _numberOfColumns, _enabledCellCount);
            }
        }

        public int NumberOfEnabledCells
        {
            get
            {
                return _enabledCellCount;
            }
            // Keeps existing cell data (clearData is false). A value of 0 leaves the stored count
            // unchanged but still disables every cell, because the loop tests the argument, not
            // the field.
            set
            {
                InitializeHexGrid(value, false);
            }
        }

        public void InitializeHexGrid(int enabledCellCount)
        {
            InitializeHexGrid(enabledCellCount, true);
        }

        /// <summary>
        /// Re-marks enabled and disabled cells on the existing rows and columns without rebuilding
        /// them. Handlers are detached meanwhile so that writing Value and Style does not trigger
        /// the cell-leave normalizing or the last-cell event.
        /// </summary>
        public void InitializeHexGrid(int enabledCellCount, bool clearData)
        {
            UnwireEvents();
            int theVal = enabledCellCount;
            // Set the _enabledCellCount if a new number is passed in
            if (theVal != 0)
                _enabledCellCount = theVal;

            // -- A simple drawing routine to ensure the correct cells are enabled --
            #region 'A simple drawing routine to ensure the correct cells are enabled'
            int col = 0;
            int row = 0;
            int count = 0; 

            for (row = 0; row < this.Rows.Count; row++)
            {
                for (col = 0; col < this.Columns.Count; col++)
                {
                    // Determine if Cell should be enabled or disabled
                    if ((count < enabledCellCount) && (enabledCellCount > 0))
                    {
                        // Set to enabled color
                        if (_useColorScheme)
                        {
                            this[col, row].Style = enabledStyle;
                            // The style is assigned and then applied again from the same object,
                            // so the cell ends up holding the enabled colours either way.
                            this[col, row].Style.ApplyStyle(enabledStyle);
                        }
                        this[col, row].ReadOnly = false;  // enable
                        
                        // Existing values in enabled cells survive, which is what lets
                        // NumberOfEnabledCells grow the editable area without wiping data.
                        if ((this[col, row].Value == null) || (this[col, row].Value.ToString() == System.String.Empty))   // Only fill the data if there is nothing in the cell.
                        {
                            this[col, row].Value = "00";
                        }
                        
                        lastColumn = col;
                        lastRow = row;
                    }
                    else // Disable Cell
                    {
                        // Set to disabled color
                        if (_useColorScheme)
                        {
                            this[col, row].Style = disabledStyle;
                            this[col, row].Style.ApplyStyle(disabledStyle);
                        }
                        this[col, row].ReadOnly = true;   // disable
                        // With clearData false, disabled cells keep their text. GetHexData still
                        // returns that text as bytes.
                        if (clearData) // Clear data in the cell if ClearData is true
                            this[col, row].Value = string.Empty;
                    }
                    count++;
                }
            }
            this.Refresh();
            #endregion
            WireEvents();
        }

        /// <summary>
        /// Rebuilds the grid from scratch. Clearing the columns also removes all rows, and every
        /// enabled cell is overwritten with "00", unlike the two-argument overload. row must be at
        /// least 1, because CreateRows reads Rows[0].
        /// </summary>
        public void InitializeHexGrid(int row, int col, int enabledCellCount)
        {
            UnwireEvents();
            int theVal = enabledCellCount;

            // Set the _row, _col, and _enabledCellCount
            this._numberOfRows = row;
            this._numberOfColumns = col;
            this._enabledCellCount = theVal;

            // Prevent a single column 0 from being drawn to the form
            // this insures a complete numbering of all rows/columns to match hex
            // Notes: When columns are removed a damaged column/row header is drawn 
            // to the form.
            if (col == 0)
                col = 1;
            // Create the specified number of columns based on 
            // sequential columns of Hex Defined Rows
            CreateColumns(this, col);

            // Create Rows based on Hex Defined Columns
            // Does not use all rows on form; instead uses the
            // value of _numberOfRows to determine how many rows to add.
            CreateRows(this, row);

            // -- A simple drawing routine to ensure the correct cells are enabled --
            #region 'A simple drawing routine to ensure the correct cells are enabled'
            int columnIndex = 0;
            int rowIndex = 0;
            int count = 0;

            for (rowIndex = 0; rowIndex < row; rowIndex++)
            {
                for (columnIndex = 0; columnIndex < this.Columns.Count; columnIndex++)
                {
                    // Determine if Cell should be enabled or disabled
                    if ((count < enabledCellCount) && (enabledCellCount > 0))
                    {
                        // Set to enabled color
                        if (_useColorScheme) this[columnIndex, rowIndex].Style = enabledStyle;

                        this[columnIndex, rowIndex].ReadOnly = false; // enable
                        this[columnIndex, rowIndex].Value = "00";

                        lastColumn = columnIndex;
                        lastRow = rowIndex;
                    }
                    else // Disable Cell
                    {
                        // Set to disabled color
                        if (_useColorScheme) this[columnIndex, rowIndex].Style = disabledStyle;

                        this[columnIndex, rowIndex].ReadOnly = true; // disable
                        this[columnIndex, rowIndex].Value = string.Empty;
                    }
                    count++;
                }
            }
            this.Refresh();
            #endregion

            WireEvents();
        }

        /// <summary>
        /// Rebuilds the grid and, unless clearData is set, writes the old bytes back truncated or
        /// zero-padded to enabledCellCount. For example, 8 old bytes into 4 cells keep the first 4.
        /// 8 old bytes into 12 cells show those 8 followed by four "00".
        /// </summary>
        public void ResizeHexGrid(int numberOfRows, int numberOfColumns, int enabledCellCount, bool clearData)
        {
            // Save Off Old Data
            if (!clearData)
                oldData = (_hexGridMode == HexGridMode.Ascii) ? System.Text.Encoding.ASCII.GetBytes(GetAsciiData()) : this.GetHexData();

            // Resize the grid
            InitializeHexGrid(numberOfRows, numberOfColumns, enabledCellCount);

            if (!clearData)
            {
                // Add back old data up to size of new grid
                byte[] newData = new byte[enabledCellCount];

                // Copies the smaller of the two lengths so Array.Copy never reads past oldData or
                // writes past newData.
                if (oldData.Length < enabledCellCount)
                    Array.Copy(oldData, 0, newData, 0, oldData.Length);
                else
                    Array.Copy(oldData, 0, newData, 0, enabledCellCount);

                if (_hexGridMode == HexGridMode.Ascii)
                    this.SetAsciiData(System.Text.Encoding.ASCII.GetChars(newData));
                else
                    this.SetHexData(newData);

                // Clear Variable
                newData = null;
            }
        }

        public bool AutoResize
        {
            get
            {
                return _autoResize;
            }

            set
            {
                _autoResize = value;
            }
        }
        #endregion

        //-----------------------------------------
        #region 'Data Handling Methods'

        /// <summary>
        /// Used to get the enabled number of cells
        /// </summary>
        public int EnabledCellCount
        {
            get
            {
                return _enabledCellCount;
            }
        }

        /// <summary>
        /// Used to obtain all characters set in the data grid
        /// </summary>
        /// <returns>Character Data Contained in the grid with
        /// a space where a cell is empty.</returns>
        public char[] GetAsciiData()
        {
            int dataLen = (this.Columns.Count * this.Rows.Count);
            char[] output = new char[ dataLen ];

            int col = 0;
            int row = 0;
            int count = 0;
            string data = string.Empty;

            for (row = 0; row < this.Rows.Count; row++)
            {
                for (col = 0; col < this.Columns.Count; col++)
                {
                    // Prevent Overflow (causes extra 00's to be appended
                    // to results)
                    if (count < dataLen)
                    {
                        data = this[col, row].Value.ToString();
                        if (data == string.Empty)
                            output[count] = Convert.ToChar(" ");
                        else
                            output[count] = Convert.ToChar(data);
                    }
                    else
                    {
                        return output;
                    }
                    count++;
                }
            }
            return output;
        } // GetAscii

        /// <summary>
        /// Used to obtain all bytes set in the data grid
        /// </summary>
        /// <returns>Byte Data Contained in a hex grid,
        /// skipping empty cells.</returns>
        public byte[] GetHexData()
        {
            int numberOfBytes = 0;
            int dataLen = (this.Columns.Count * this.Rows.Count);
            byte[] output = new byte[dataLen];

            int col = 0;
            int row = 0;
            int count = 0;
            string data = string.Empty;

            for (row = 0; row < this.Rows.Count; row++)
            {
                for (col = 0; col < this.Columns.Count; col++)
                {
                    // Prevent Overflow (causes extra 00's to be appended
                    // to results)
                    if (count < dataLen)
                    {
                        if (this[col, row].Value != null)
                            data = this[col, row].Value.ToString();
                        else
                            data = "00";

                        if (data.Trim().Length > 0)
                        {
                            // A single digit reads as its low nibble, so "A" becomes 0x0A.
                            data = data.PadLeft(2, '0');
                            output[count] = Convert.ToByte(data, 16);
                            numberOfBytes++;
                        }
                    }
                    else
                    {
                        return output;
                    }
                    count++;
                }
            }

            //Create properly sized array and return
            byte[] realOutput = new byte[numberOfBytes];
            Array.Copy(output, realOutput, numberOfBytes);
            return realOutput;
        } // GetHex

        /// <summary>
        /// Used to set byte buffer data to the data grid at the global grid
        /// start position, [0,0] (uses indexer)
        /// </summary>
        /// <param name="data">A byte array to copy to screen</param>
        public void SetHexData(byte[] data)
        {
            // Abort if nothing passed in
            if (data == null)
                return;

            int dataLen = (this.Columns.Count * this.Rows.Count);
            int col = 0;
            int row = 0;
            int byteCounter = 0;
            string dataBits = string.Empty;

            for (row = 0; row < this.Rows.Count; row++)
            {
                for (col = 0; col < this.Columns.Count; col++)
                {
                    // Prevent Overflow (copies all data until end of grid)
                    if (byteCounter < dataLen)
                    {
                        if (byteCounter < data.Length)
                        {
                            this[col, row].Value = data[byteCounter].ToString("X2");
                        }
                    }
                    // if byte data > range of grid it is discarded
                    byteCounter++;
                }
            }
        } // SetHex

        /// <summary>
        /// Used to set byte buffer data to the data grid
        /// NOTE: Row and Col values should match the header values.
        /// </summary>
        /// <param name="data">A byte array to copy to screen</param>
        /// <param name="row">Destination start row</param>
        /// <param name="col">Destination start col</param>
        public void SetHexData(byte[] data, int row, int col)
        {
            // Abort if nothing passed in
            if (data == null)
                return;

            int dataLen = (this.Columns.Count * this.Rows.Count);
            int areaOfEffectRow = row;
            int dataCounter = 0;
            // Linear index of the start cell. With 16 columns, row 1 col 2 is 18, and with 20
            // enabled cells only 2 bytes fit before the return.
            int gridCounter = ((row * this.ColumnCount) + col); // The Grid Counter
            string dataBits = string.Empty;

            while ((dataCounter < this._enabledCellCount) && (dataCounter < data.Length))
            {
                for (int areaOfEffectCol = col; areaOfEffectCol < this.Columns.Count; areaOfEffectCol++)
                {
                    // Prevent Overflow (copies all data until end of grid)
                    if ((dataCounter < this._enabledCellCount) && (dataCounter < data.Length))
                    {
                        if (gridCounter < this._enabledCellCount)
                        {
                            this[areaOfEffectCol, areaOfEffectRow].Value = data[dataCounter].ToString("X2");
                        }
                        else // Bail when number of total enabled cells is reached.
                        {
                            return;
                        }
                    }
                    // if byte data > range of grid it is discarded
                    dataCounter++;
                    gridCounter++;
                }
                areaOfEffectRow++;
                // Only the first row starts at col; later rows start at column 0.
                col = 0;

                if (areaOfEffectRow >= RowCount)
                    return;
            }
        } // SetHex

        /// <summary>
        /// Used to set byte buffer data to the data grid
        /// NOTE: Row and Col values should match the header values.
        /// </summary>
        /// <param name="data">A byte array to copy to screen</param>
        /// <param name="row">Destination start row</param>
        /// <param name="col">Destination start col</param>
        /// <param name="disableOtherCells">Set True to Disable Other Cells in the Grid that are Still Enabled, False to have no affect</param>
        public void SetHexData(byte[] data, int row, int col, bool disableOtherCells)
        {
            // Abort if nothing passed in
            if (data == null)
                return;

            int dataLen = (this.Columns.Count * this.Rows.Count);
            int rowCounter = row;
            int dataCounter = 0;
            string dataBits = string.Empty;

            // Zero passed with clearData true disables and empties every cell while keeping the
            // stored enabled count. ChangeCellState then re-enables just the written cells.
            if (disableOtherCells)
                InitializeHexGrid(0);

            for (int colCounter = col; colCounter < this.Columns.Count; colCounter++)
            {
                // Prevent Overflow (copies all data until end of grid)
                if (dataCounter < dataLen)
                {
                    if (dataCounter < data.Length)
                    {
                        this[colCounter, rowCounter].Value = data[dataCounter].ToString("X2");
                        ChangeCellState(rowCounter, colCounter, true);
                    }
                    // if byte data > range of grid it is discarded
                } 
                dataCounter++;
            }
        } // SetHex

        /// <summary>
        /// Writes one char per cell row-major. Characters at or below 32 (controls and space) are
        /// stored as empty, and GetAsciiData reads them back as spaces.
        /// </summary>
        public void SetAsciiData(char[] data)
        {
            // Abort if nothing passed in
            if (data == null)
                return;

            int dataLen = (this.Columns.Count * this.Rows.Count);
            int col = 0;
            int row = 0;
            int byteCounter = 0;
            string dataBits = string.Empty;

            for (row = 0; row < this.Rows.Count; row++)
            {
                for (col = 0; col < this.Columns.Count; col++)
                {
                    // Prevent Overflow (copies all data until end of grid)
                    if (byteCounter < dataLen)
                    {
                        if (byteCounter < data.Length)
                        {
                            if ((!(data[byteCounter] > 32)))
                                this[col, row].Value = string.Empty;
                            else
                                this[col, row].Value = data[byteCounter].ToString();
                        }
                        // if byte data > range of grid it is discarded
                    } 
                    byteCounter++;
                }
            }
        }

        /// <summary>
        /// Writes each int in decimal into successive cells. Values are not range-checked, and the
        /// column input limit does not apply to programmatic writes.
        /// </summary>
        public void SetDecimalData(int[] data)
        {
            // Abort if nothing passed in
            if (data == null)
                return;

            int dataLen = (this.Columns.Count * this.Rows.Count);
            int col = 0;
            int row = 0;
            int byteCounter = 0;
            string dataBits = string.Empty;

            for (row = 0; row < this.Rows.Count; row++)
            {
                for (col = 0; col < this.Columns.Count; col++)
                {
                    // Prevent Overflow (copies all data until end of grid)
                    if (byteCounter < dataLen)
                    {
                        if (byteCounter < data.Length)
                        {
                            this[col, row].Value = data[byteCounter].ToString();
                            
                        } 
                        // if byte data > range of grid it is discarded
                    }
                    byteCounter++;
                }
            }
        }

        #endregion
        //-----------------------------------------

        //-----------------------------------------
        #region 'Create and Initialize Methods (Private)'

        /// <summary>
        /// Creates Columns for a DataGridView Control.
        /// GRab Hex Style
        /// </summary>
        private void CreateColumns(DataGridView grid, int totalColumns)
        {
            int counter = 0;
            int value = 0;
            string strValue = string.Empty;
            string headerText = string.Empty;
            grid.Columns.Clear();

            for (counter = 0; counter < totalColumns; counter++)
            {
                strValue = counter.ToString();
                headerText = "+" + counter.ToString("X2");
                value = this.Columns.Add(strValue, headerText);

                // Prevent Wrapping
                DataGridViewColumn col = this.Columns[value];
                col.Width = 32;
                ((DataGridViewTextBoxColumn)col).MaxInputLength = 2;
                ((DataGridViewTextBoxColumn)col).DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            
            // Set grid style for selected cells
            grid.DefaultCellStyle.SelectionBackColor = Color.White;
            grid.DefaultCellStyle.SelectionForeColor = Color.Black;

            // Set the size of the grid
            DataGridViewColumn column = grid.Columns[0];
            // With autosize, the width fits all columns plus a 3-pixel border. For example, 16
            // columns give 32*16+3 = 515.
            if (_autoResize) grid.Size = new System.Drawing.Size((column.Width * grid.Columns.Count) + 3, grid.Height);
            grid.Refresh();
        }

        /// <summary>
        /// Creates Rows for a DataGridView Control.
        /// </summary>
        private void CreateRows(DataGridView grid, int totalRows)
        {
            int value = 0;
            int counter = 0;
            string strValue = string.Empty;
            string headerText = string.Empty;

            // Set and size the grid rows
            for (counter = 0; counter < totalRows; counter++)
            {
                strValue = counter.ToString();
                headerText = "+" + counter.ToString("X2");

                value = grid.Rows.Add();
                DataGridViewRow row = grid.Rows[value];
                value = counter;
                value = value << 4;
                row.HeaderCell.Value = "+" + value.ToString("X2");
            }

            // Size grid
            DataGridViewRow r = grid.Rows[0];
            if (_autoResize)
            {
                if (this.ColumnHeadersVisible)
                    grid.Size = new System.Drawing.Size(grid.Width, ((r.Height * totalRows) + r.Height) - 2);
                else
                    grid.Size = new System.Drawing.Size(grid.Width, (r.Height * totalRows) + 3);
            }
            RowHeadersWidth = 60;
            grid.Refresh();
        }

        /// <summary>
        /// Helper Method.  Will Toggle the cell in the Hex grid passed in to
        /// the state specified (true enabled, false disabled)
        /// </summary>
        /// <param name="enabled">Set true to enable</param>
        private void ChangeCellState(int row, int col, bool enabled)
        {
            if (_useColorScheme)
            {
                if (enabled)
                {
                    this[col, row].Style = enabledStyle;
                }
                else
                {
                    this[col, row].Style = disabledStyle;
                }
            }
            this[col, row].ReadOnly = !enabled;
        }
        #endregion
        //-----------------------------------------

        //-----------------------------------------
        #region 'Hex Grid Event Handlers'

        private void EventHandler_CellKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Regex.IsMatch(e.KeyChar.ToString(), "[abcdefABCDEF0123456789]"))
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else
            {
                e.Handled = false;
            }
        }

        private void EventHandler_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)this[e.ColumnIndex, e.RowIndex];
            if (!cell.ReadOnly)
            {
                cell.Style.SelectionBackColor = selectedStyle.SelectionBackColor;
                cell.Style.SelectionForeColor = selectedStyle.SelectionForeColor;
            }
            else
            {
                // Prevent Disabled Cell from showing a "white" hilite on the cell
                // That would be bad; actually looks more like a white out if color scheme
                // is being used anyway.  The user will only see the colors for disabled and enabled
                // cells if the color scheme is being used with the grid.  Otherwise the colors
                // will perform as expected.
                if (_useColorScheme)
                {
                    cell.Style.SelectionBackColor = selectedStyle.SelectionBackColor;
                    cell.Style.SelectionForeColor = selectedStyle.SelectionForeColor;
                }
            }
        }

        /// <summary>
        /// EndEdit runs first so the cell Value holds the typed text before it is normalized.
        /// </summary>
        private void EventHandler_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            this.EndEdit();

            DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)this[e.ColumnIndex, e.RowIndex];
            if (!cell.ReadOnly)
            {
                cell.Style.SelectionBackColor = unselectedStyle.SelectionBackColor;
                cell.Style.SelectionForeColor = unselectedStyle.SelectionForeColor;

                // -- This prevents blanks in the cell, as well as badly formed two character values
                if (cell.Value == null)
                    cell.Value = "00";
                else
                {
                    // Normalizes to upper case and two digits: "" and null become "00", and "f"
                    // becomes "0F".
                    string tmp = cell.Value.ToString().Trim().ToUpper();
                    //Guard against eroneously empty cell
                    if (tmp.Length <= 0)
                        cell.Value = "00";
                    //So that they typed "A", make it "0A"
                    else if (tmp.Length == 1)
                        cell.Value = "0" + tmp;
                    else
                        cell.Value = tmp;
                }
            }
            else
            {
                // Prevent Disabled Cell from showing a "white" hilite on the cell
                // That would be bad; actually looks more like a white out if color scheme
                // is being used anyway.  The user will only see the colors for disabled and enabled
                // cells if the color scheme is being used with the grid.  Otherwise the colors
                // will perform as expected.
                if (_useColorScheme)
                {
                    cell.Style.SelectionBackColor = selectedStyle.SelectionBackColor;
                    cell.Style.SelectionForeColor = selectedStyle.SelectionForeColor;
                }
            }
        } 

        /// <summary>
        /// Removing before adding keeps exactly one handler of each kind on the editing control,
        /// which the grid reuses across cells.
        /// </summary>
        private void EventHandler_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(EventHandlerDecimal_CellKeyPress);
            e.Control.KeyUp -= new KeyEventHandler(EventHandlerDecimal_CellKeyUp);
            e.Control.KeyPress -= new KeyPressEventHandler(EventHandler_CellKeyPress);
            e.Control.KeyUp -= new KeyEventHandler(EventHandler_CellKeyUp);
            e.Control.KeyPress += new KeyPressEventHandler(EventHandler_CellKeyPress);
            e.Control.KeyUp += new KeyEventHandler(EventHandler_CellKeyUp);
        }

        /// <summary>
        /// EditMode is EditProgrammatically, so typing on a selected cell has to start the edit
        /// here. A hex key is stored as the new value and editing begins with the caret after it
        /// rather than over a selection. Enter opens the cell with its text selected.
        /// </summary>
        private void EventHandler_GridKeyPress(object sender, KeyPressEventArgs e)
        {
            if (SelectedCells.Count == 1)
            {
                if (!SelectedCells[0].ReadOnly)
                {
                    if (Regex.IsMatch(e.KeyChar.ToString(), "[abcdefABCDEF0123456789]"))
                    {
                        SelectedCells[0].Value = e.KeyChar.ToString();
                        this.BeginEdit(false);
                    }
                    else if (e.KeyChar == '\r')
                        this.BeginEdit(true);
                }
            }
        }

        /// <summary>
        /// Once the editor holds two characters, the current cell moves to the next one, wrapping
        /// from the last column to column 0 of the next row. On the last row's last cell it stays
        /// put and only ends the edit.
        /// </summary>
        private void EventHandler_CellKeyUp(object sender, KeyEventArgs e)
        {
            if (!e.Handled)
            {
                DataGridViewTextBoxEditingControl tbEdit = (DataGridViewTextBoxEditingControl)sender;

                string result = tbEdit.Text.Trim();
                if (result.Length == 2)
                {
                    int nextRow = 0;
                    int nextCol = 0;

                    DataGridViewCell cell = CurrentCell;
                    if (cell.ColumnIndex == this.Rows[0].Cells.Count - 1)
                    {
                        nextRow = cell.RowIndex + 1;
                        nextCol = 0;
                    }
                    else // Goto Next Column
                    {
                        nextRow = cell.RowIndex;
                        nextCol = cell.ColumnIndex + 1;
                    }
                    if (nextRow < this.Rows.Count)
                    {
                        CurrentCell = this[nextCol, nextRow];
                    }

                    EndEdit();
                }
            }
        }

        /// <summary>
        /// Compares the grid's CurrentCell, not the cell in e, against the last enabled cell.
        /// </summary>
        private void EventHandler_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int Row = 0;
            int Col = 0;

            Row = this.CurrentCell.RowIndex;
            Col = this.CurrentCell.ColumnIndex;

            if (Row == lastRow && Col == lastColumn)
            {
                if (EventEditEndAtLastCell != null)
                    EventEditEndAtLastCell();
            }
        }

        /// <summary>
        /// Used to capture CTRL + V events so that a paste in the RALNONO Gui Grids
        /// can place a string of data across multiple cells.
        /// </summary>
        private void EventHandler_GridKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == (Keys.V | Keys.Control))
            {
                if (Clipboard.ContainsText())
                {
                    string clipText = Clipboard.GetText();

                    // Remove all non-hex values from string data pasted from clipboard.
                    // Ex:  0xfeed, convert to feed and paste convert to a hex byte array
                    // in the Gui Hex Grids.
                    string pattern = "[^A-Fa-f0-9]";
                    Regex regEx = new Regex(pattern);
                    clipText = regEx.Replace(clipText, "");

                    // Parse or write failures are swallowed, so a bad paste leaves the grid as it
                    // was up to the failing point.
                    try
                    {
                        byte[] data = stringToHex(clipText);
                        // Call SetHex() overload to add data to existing grid cell data
                        this.SetHexData(data, this.CurrentCell.RowIndex, this.CurrentCell.ColumnIndex);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        #endregion
        //-----------------------------------------

        //-----------------------------------------
        #region 'Ascii Grid Event Handlers'

        private void EventHandlerAscii_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            this.EndEdit();

            DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)this[e.ColumnIndex, e.RowIndex];
            if (!cell.ReadOnly)
            {
                if (_useColorScheme)
                {
                    cell.Style.SelectionBackColor = unselectedStyle.SelectionBackColor;
                    cell.Style.SelectionForeColor = unselectedStyle.SelectionForeColor;
                }

                // -- This prevents blanks in the cell
                if (cell.Value == null)
                    cell.Value = " ";
                else
                {
                    string tmp = cell.Value.ToString();
                    if (tmp.Length <= 0)
                        cell.Value = " ";
                    else
                        cell.Value = tmp;
                }

                // Update Cell Value
                UpdateCellValue(e.ColumnIndex, e.RowIndex);

            }
        } 

        private void EventHandlerAscii_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)this[e.ColumnIndex, e.RowIndex];
            if (!cell.ReadOnly)
            {
                if (_useColorScheme)
                {
                    cell.Style.SelectionBackColor = selectedStyle.SelectionBackColor;
                    cell.Style.SelectionForeColor = selectedStyle.SelectionForeColor;
                }
            }
        }

        private void EventHandlerAscii_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyUp -= new KeyEventHandler(EventHandlerAscii_CellKeyUp);
            e.Control.KeyUp += new KeyEventHandler(EventHandlerAscii_CellKeyUp);
        }

        /// <summary>
        /// Enter opens the cell with its text selected. Keys below 32 are ignored, and any other
        /// key becomes the cell value with editing started after it.
        /// </summary>
        private void EventHandlerAscii_GridKeyPress(object sender, KeyPressEventArgs e)
        {
            if (SelectedCells.Count == 1)
            {
                if (!SelectedCells[0].ReadOnly)
                {
                    if (e.KeyChar == '\r') // Handle carriage return
                    {
                        this.BeginEdit(true);
                    }
                    else
                    {
                        if (!(e.KeyChar < 32))
                        {
                            SelectedCells[0].Value = e.KeyChar.ToString();
                            this.BeginEdit(false);
                        }
                    }
                }
            }
        }

        private void EventHandlerAscii_CellKeyUp(object sender, KeyEventArgs e)
        {
            // Tab is ignored so moving focus with Tab does not also trigger the auto-advance.
            if (e.KeyCode == Keys.Tab)
                return;

            if (!e.Handled)
            {
                DataGridViewTextBoxEditingControl tbEdit = (DataGridViewTextBoxEditingControl)sender;

                string result = tbEdit.Text;
                // Advances after a single character, with the same wrap rules as the hex handler.
                if (result.Length == 1 )
                {
                    int nextRow = 0;
                    int nextCol = 0;

                    DataGridViewCell cell = CurrentCell;
                    if (cell.ColumnIndex == this.Rows[0].Cells.Count - 1)
                    {
                        nextRow = cell.RowIndex + 1;
                        nextCol = 0;
                    }
                    else // Goto Next Column
                    {
                        nextRow = cell.RowIndex;
                        nextCol = cell.ColumnIndex + 1;
                    }
                    if (nextRow < this.Rows.Count)
                    {
                        CurrentCell = this[nextCol, nextRow];
                    }

                    EndEdit();
                }
            }
        }

        private void EventHandlerAscii_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int Row = 0;
            int Col = 0;

            Row = this.CurrentCell.RowIndex;
            Col = this.CurrentCell.ColumnIndex;

            if (Row == lastRow && Col == lastColumn)
            {
                if (EventEditEndAtLastCell != null)
                    EventEditEndAtLastCell();
            }
        }
        #endregion
        //-----------------------------------------

        //-----------------------------------------
        #region 'Decimal Grid Event Handlers'

        private void EventHandlerDecimal_CellKeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows decimal digits and backspace (8) only.
            if (!Regex.IsMatch(e.KeyChar.ToString(), "[0123456789]"))
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else
            {
                e.Handled = false;
            }
        }

        private void EventHandlerDecimal_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)this[e.ColumnIndex, e.RowIndex];
            if (!cell.ReadOnly)
            {
                cell.Style.SelectionBackColor = selectedStyle.SelectionBackColor;
                cell.Style.SelectionForeColor = selectedStyle.SelectionForeColor;
            }
            else
            {
                // Prevent Disabled Cell from showing a "white" hilite on the cell
                // That would be bad; actually looks more like a white out if color scheme
                // is being used anyway.  The user will only see the colors for disabled and enabled
                // cells if the color scheme is being used with the grid.  Otherwise the colors
                // will perform as expected.
                if (_useColorScheme)
                {
                    cell.Style.SelectionBackColor = selectedStyle.SelectionBackColor;
                    cell.Style.SelectionForeColor = selectedStyle.SelectionForeColor;
                }
            }
        }

        private void EventHandlerDecimal_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            this.EndEdit();

            DataGridViewTextBoxCell cell = (DataGridViewTextBoxCell)this[e.ColumnIndex, e.RowIndex];
            if (!cell.ReadOnly)
            {
                cell.Style.SelectionBackColor = unselectedStyle.SelectionBackColor;
                cell.Style.SelectionForeColor = unselectedStyle.SelectionForeColor;

                // -- This prevents blanks in the cell, as well as badly formed two character values
                if (cell.Value == null)
                    cell.Value = "00";
                else
                {
                    string tmp = cell.Value.ToString().Trim().ToUpper();
                    //Guard against eroneously empty cell
                    if (tmp.Length <= 0)
                        cell.Value = "00";
                    //So that they typed "A", make it "0A"
                    else if (tmp.Length == 1)
                        cell.Value = "0" + tmp;
                    else
                        cell.Value = tmp;
                }
            }
            else
            {
                // Prevent Disabled Cell from showing a "white" hilite on the cell
                // That would be bad; actually looks more like a white out if color scheme
                // is being used anyway.  The user will only see the colors for disabled and enabled
                // cells if the color scheme is being used with the grid.  Otherwise the colors
                // will perform as expected.
                if (_useColorScheme)
                {
                    cell.Style.SelectionBackColor = selectedStyle.SelectionBackColor;
                    cell.Style.SelectionForeColor = selectedStyle.SelectionForeColor;
                }
            }
        } 

        private void EventHandlerDecimal_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(EventHandler_CellKeyPress);
            e.Control.KeyUp -= new KeyEventHandler(EventHandler_CellKeyUp);
            e.Control.KeyPress -= new KeyPressEventHandler(EventHandlerDecimal_CellKeyPress);
            e.Control.KeyUp -= new KeyEventHandler(EventHandlerDecimal_CellKeyUp);
            e.Control.KeyPress += new KeyPressEventHandler(EventHandlerDecimal_CellKeyPress);
            e.Control.KeyUp += new KeyEventHandler(EventHandlerDecimal_CellKeyUp);
        }

        private void EventHandlerDecimal_GridKeyPress(object sender, KeyPressEventArgs e)
        {
            if (SelectedCells.Count == 1)
            {
                if (!SelectedCells[0].ReadOnly)
                {
                    if (Regex.IsMatch(e.KeyChar.ToString(), "[0123456789]"))
                    {
                        SelectedCells[0].Value = e.KeyChar.ToString();
                        this.BeginEdit(false);
                    }
                    else if (e.KeyChar == '\r')
                        this.BeginEdit(true);
                }
            }
        }

        private void EventHandlerDecimal_CellKeyUp(object sender, KeyEventArgs e)
        {
            if (!e.Handled)
            {
                DataGridViewTextBoxEditingControl tbEdit = (DataGridViewTextBoxEditingControl)sender;

                string result = tbEdit.Text.Trim();
                if (result.Length == 2)
                {
                    int nextRow = 0;
                    int nextCol = 0;

                    DataGridViewCell cell = CurrentCell;
                    if (cell.ColumnIndex == this.Rows[0].Cells.Count - 1)
                    {
                        nextRow = cell.RowIndex + 1;
                        nextCol = 0;
                    }
                    else // Goto Next Column
                    {
                        nextRow = cell.RowIndex;
                        nextCol = cell.ColumnIndex + 1;
                    }
                    if (nextRow < this.Rows.Count)
                    {
                        CurrentCell = this[nextCol, nextRow];
                    }

                    EndEdit();
                }
            }
        }

        private void EventHandlerDecimal_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int Row = 0;
            int Col = 0;

            Row = this.CurrentCell.RowIndex;
            Col = this.CurrentCell.ColumnIndex;

            if (Row == lastRow && Col == lastColumn)
            {
                if (EventEditEndAtLastCell != null)
                    EventEditEndAtLastCell();
            }
        }

        #endregion
        //-----------------------------------------

        //-----------------------------------------
        #region 'Public Event Wiring and Unwiring'

        private void SetGridToHexMode()
        {
            // Each displayed character is encoded as ASCII, so characters outside 0-127 become '?'
            // (0x3F) and spaces become 0x20. GetAsciiData needs single-character cells here.
            char[] asciiData = GetAsciiData();
            byte[] hexData = System.Text.Encoding.ASCII.GetBytes(asciiData, 0, Math.Min(_enabledCellCount, asciiData.Length));
            SetHexData(hexData);

            foreach (DataGridViewRow r in this.Rows)
            {
                foreach (DataGridViewColumn col in this.Columns)
                {
                    ((DataGridViewTextBoxColumn)col).MaxInputLength = 2;
                }
            }
        }

        private void SetGridToAsciiMode()
        {
            // Bytes above 0x7F decode as '?'. Bytes at or below 0x20 then show as empty cells
            // through SetAsciiData.
            byte[] hexData = GetHexData();
            char[] asciiData = System.Text.ASCIIEncoding.ASCII.GetChars(hexData);
            SetAsciiData(asciiData);

            foreach (DataGridViewRow r in this.Rows)
            {
                foreach (DataGridViewColumn col in this.Columns)
                {
                    ((DataGridViewTextBoxColumn)col).MaxInputLength = 1;
                }
            }
        }

        private void SetGridToDecimalMode()
        {
            foreach (DataGridViewRow r in this.Rows)
            {
                foreach (DataGridViewColumn col in this.Columns)
                {
                    ((DataGridViewTextBoxColumn)col).MaxInputLength = 2;
                }
            }
        }

        /// <summary>
        /// Attaches the handler set for the current mode. It must always be paired with
        /// UnwireEvents under the same mode, or a set is attached twice and each event runs its
        /// handler twice.
        /// </summary>
        private void WireEvents()
        {
            switch (_hexGridMode)
            {
                case HexGridMode.Hex:
                    CellEnter += new DataGridViewCellEventHandler(EventHandler_CellEnter);
                    CellLeave += new DataGridViewCellEventHandler(EventHandler_CellLeave);
                    EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(EventHandler_EditingControlShowing);
                    this.KeyPress += new KeyPressEventHandler(EventHandler_GridKeyPress);
                    CellEndEdit += new DataGridViewCellEventHandler(EventHandler_CellEndEdit);
                    this.KeyDown += new KeyEventHandler(EventHandler_GridKeyDown);
                    break;
                case HexGridMode.Ascii:
                    CellEnter += new DataGridViewCellEventHandler(EventHandlerAscii_CellEnter);
                    CellLeave += new DataGridViewCellEventHandler(EventHandlerAscii_CellLeave);
                    EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(EventHandlerAscii_EditingControlShowing);
                    this.KeyPress += new KeyPressEventHandler(EventHandlerAscii_GridKeyPress);
                    CellEndEdit += new DataGridViewCellEventHandler(EventHandlerAscii_CellEndEdit);
                    break;
                case HexGridMode.Decimal:
                    CellEnter += new DataGridViewCellEventHandler(EventHandlerDecimal_CellEnter);
                    CellLeave += new DataGridViewCellEventHandler(EventHandlerDecimal_CellLeave);
                    EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(EventHandlerDecimal_EditingControlShowing);
                    this.KeyPress += new KeyPressEventHandler(EventHandlerDecimal_GridKeyPress);
                    CellEndEdit += new DataGridViewCellEventHandler(EventHandlerDecimal_CellEndEdit);
                    break;
                default:
                    break;
            }
        }

        private void UnwireEvents()
        {
            switch (_hexGridMode)
            {
                case HexGridMode.Hex:
                    CellEnter -= new DataGridViewCellEventHandler(EventHandler_CellEnter);
                    CellLeave -= new DataGridViewCellEventHandler(EventHandler_CellLeave);
                    EditingControlShowing -= new DataGridViewEditingControlShowingEventHandler(EventHandler_EditingControlShowing);
                    this.KeyPress -= new KeyPressEventHandler(EventHandler_GridKeyPress);
                    CellEndEdit -= new DataGridViewCellEventHandler(EventHandler_CellEndEdit);
                    this.KeyDown -= new KeyEventHandler(EventHandler_GridKeyDown);
                    break;
                case HexGridMode.Ascii:
                    CellEnter -= new DataGridViewCellEventHandler(EventHandlerAscii_CellEnter);
                    CellLeave -= new DataGridViewCellEventHandler(EventHandlerAscii_CellLeave);
                    EditingControlShowing -= new DataGridViewEditingControlShowingEventHandler(EventHandlerAscii_EditingControlShowing);
                    this.KeyPress -= new KeyPressEventHandler(EventHandlerAscii_GridKeyPress);
                    CellEndEdit -= new DataGridViewCellEventHandler(EventHandlerAscii_CellEndEdit);
                    break;
                case HexGridMode.Decimal:
                    CellEnter -= new DataGridViewCellEventHandler(EventHandlerDecimal_CellEnter);
                    CellLeave -= new DataGridViewCellEventHandler(EventHandlerDecimal_CellLeave);
                    EditingControlShowing -= new DataGridViewEditingControlShowingEventHandler(EventHandlerDecimal_EditingControlShowing);
                    this.KeyPress -= new KeyPressEventHandler(EventHandlerDecimal_GridKeyPress);
                    CellEndEdit -= new DataGridViewCellEventHandler(EventHandlerDecimal_CellEndEdit);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// On losing focus the selection colour is set to the cell's own colours, so no highlight
        /// stays visible, and the cells are deselected.
        /// </summary>
        private void DataGridViewHex_Leave(object sender, System.EventArgs e)
        {
            // Clear the selected cells
            if (SelectedCells != null)
            {
                foreach (DataGridViewCell sc in SelectedCells)
                {
                    sc.Style.SelectionBackColor = sc.Style.BackColor;
                    sc.Style.SelectionForeColor = sc.Style.ForeColor;
                    sc.Selected = false;
                }
            }
        }

        /// <summary>
        /// Re-selects the current cell that the Leave handler deselected.
        /// </summary>
        private void DataGridViewHex_Enter(object sender, System.EventArgs e)
        {
            if (CurrentCell != null) CurrentCell.Selected = true;
        }

        /// <summary>
        /// Parses pairs of hex digits into bytes. An odd length is padded with a trailing '0', so
        /// "ABC" becomes "ABC0", giving AB C0. Non-hex characters make Convert.ToByte throw.
        /// </summary>
        private byte[] stringToHex(string data)
        {
            int count = data.Length;
            int bytesLen = 0;
            int count2 = 0;

            // Determine byte size of new Array
            if (count % 2 == 0)
            {
                bytesLen = count / 2;
            }
            else
            {
                bytesLen = (count + 1) / 2;
                data = data.PadRight(count + 1, '0');
            }

            // Create Byte Array the Size of the String Data
            byte[] bytes = new byte[bytesLen];

            // Convert string data to byte data
            for (count2 = 0; count2 < bytesLen; count2++)
            {
                bytes[count2] = Convert.ToByte(data.Substring(count2 * 2, 2), 16);
            }

            return bytes;
        }

        #endregion
        //-----------------------------------------

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            //
            // DataGridViewHex
            //
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeColumns = false;
            this.AllowUserToResizeRows = false;
            this.BackgroundColor = System.Drawing.Color.White;
            this.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.ColumnHeadersHeight = 25;
            this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ColumnHeadersVisible = false;
            this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.RowHeadersVisible = false;
            this.RowHeadersWidth = 50;
            this.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.ShowCellErrors = false;
            this.ShowCellToolTips = false;
            this.ShowEditingIcon = false;
            this.ShowRowErrors = false;
            this.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.EventHandler_CellLeave);
            this.Enter += new System.EventHandler(this.DataGridViewHex_Enter);
            this.Leave += new System.EventHandler(this.DataGridViewHex_Leave);
            this.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.EventHandler_CellEndEdit);
            this.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.EventHandler_EditingControlShowing);
            this.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.EventHandler_CellEnter);
            this.KeyPress += new KeyPressEventHandler(this.EventHandler_GridKeyPress);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
