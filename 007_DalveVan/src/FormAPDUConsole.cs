/*
 * Runs a window for composing one smart-card command by hand and showing the card's reply, with
 * every byte entered or displayed in hex grids. The command header grid (CLA, INS, P1, P2, Lc),
 * the Le grid and the data-in grid are read through getter properties, and ButtonTransmit hands
 * the work to the controller. Reply bytes come back through setters that fill the status-word and
 * data-out grids. Leaving the header or Le grid resizes the data grids, so the Lc and Le values
 * shape what the user can type. One form at a time is kept in a static slot, which is cleared when
 * the form closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using RALNONO.Gui.CustomControls;
using RALNONO.Utilities;



namespace DalveVan
{
    public class FormAPDUConsole : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilt on every read of ParameterDataIn, sized to the current Lc.
        /// </summary>
        private byte[] _dataIn;
        /// <summary>
        /// Last CLA, INS, P1 and P2 read from the header grid; all zeros until a header of at least
        /// four bytes has been read.
        /// </summary>
        private byte[] _command = { 0, 0, 0, 0 };
        /// <summary>
        /// Set by Cancel so the closing handler does not detach handlers and dispose a second time.
        /// </summary>
        private bool isDisposing = false;
        private System.ComponentModel.IContainer components = null;
        ControllerAPDUConsole _controller;
        static FormAPDUConsole _instance;
        private GroupBox groupBox1;
        private DataGridViewHex DGHexCommand;
        private DataGridViewHex DGHexLe;
        private DataGridViewHex DGHexDataIn;
        private Button ButtonTransmit;
        private Button ButtonCancel;
        private GroupBox groupBox2;
        private DataGridViewHex DGHexSWStatus;
        private GroupBox groupBox3;
        private DataGridViewHex DGHexDataOut;
        private Button ButtonClear;
        private TextBox TextBoxActiveReader;
        private Label label1;
        private Label LabelStatus;

        public static FormAPDUConsole Instance
        {
            // Creates the form only when the slot is empty; while a form is open it returns null,
            // so callers must check for null.
            get
            {
                if (_instance == null)
                {
                    _instance = new FormAPDUConsole();
                    return _instance;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                _instance = value;
            }
        }

        private FormAPDUConsole()
        {
            // The end-of-edit focus handlers are attached only after every grid has been laid out
            // below.
            InitializeComponent();
            
            //Un-subscribe event.
            DGHexCommand.EventEditEndAtLastCell -= DGHexCommand_EventEditEndAtLastCell;
            DGHexDataIn.EventEditEndAtLastCell -= DGHexDataIn_EventEditEndAtLastCell;
            DGHexLe.EventEditEndAtLastCell -= DGHexLe_EventEditEndAtLastCell;
            byte hexValue = 00;
            DGHexCommand.ColumnHeadersVisible = true;
            DGHexCommand.InitializeHexGrid(1, 5, 5);
            DGHexCommand.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DGHexCommand.Columns[0].HeaderText = "CLA";
            DGHexCommand.Columns[1].HeaderText = "INS";
            DGHexCommand.Columns[2].HeaderText = "P1";
            DGHexCommand.Columns[3].HeaderText = "P2";
            DGHexCommand.Columns[4].HeaderText = "Lc";

            DGHexDataIn.ColumnHeadersVisible = true;
            DGHexDataIn.RowHeadersVisible = true;
            // Data-in and data-out use 16 columns headed 00 to 0F, so a byte's offset is its row
            // times 16 plus its column; offset 0x23 is row 2, column 03.
            DGHexDataIn.InitializeHexGrid(16, 16, 0);
            DGHexDataIn.Size = new Size(590, 85);
            DGHexDataIn.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            foreach (DataGridViewColumn column in DGHexDataIn.Columns)
            {
                column.HeaderText = hexValue.ToString("X2");
                hexValue++;
            }

            DGHexLe.ColumnHeadersVisible = true;
            DGHexLe.InitializeHexGrid(1, 1, 1);
            DGHexLe.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DGHexLe.Columns[0].HeaderText = "Le";

            DGHexSWStatus.ColumnHeadersVisible = true;
            DGHexSWStatus.InitializeHexGrid(1, 2, 2);
            DGHexSWStatus.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DGHexSWStatus.Columns[0].HeaderText = "SW1";
            DGHexSWStatus.Columns[0].ReadOnly = true;
            DGHexSWStatus.Columns[1].HeaderText = "SW2";
            DGHexSWStatus.Columns[1].ReadOnly = true;

            DGHexDataOut.ColumnHeadersVisible = true;
            DGHexDataOut.RowHeadersVisible = true;
            DGHexDataOut.InitializeHexGrid(16, 16, 0);
            DGHexDataOut.Size = new Size(590, 85);
            DGHexDataOut.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            hexValue = 0;
            foreach (DataGridViewColumn column in DGHexDataOut.Columns)
            {
                column.HeaderText = hexValue.ToString("X2");
                hexValue++;
            }

            //Re-subscribe event.
            DGHexCommand.EventEditEndAtLastCell += DGHexCommand_EventEditEndAtLastCell;
            DGHexDataIn.EventEditEndAtLastCell += DGHexDataIn_EventEditEndAtLastCell;
            DGHexLe.EventEditEndAtLastCell += DGHexLe_EventEditEndAtLastCell;
        }

        #region EVENT FOCUS CONTROL

        void DGHexCommand_EventEditEndAtLastCell()
        {
            DGHexLe.Focus();
        }

        /// <summary>
        /// Skips to the Transmit button when Lc has left no data-in cells to fill.
        /// </summary>
        void DGHexLe_EventEditEndAtLastCell()
        {
            if (DGHexDataIn.EnabledCellCount > 0)
                DGHexDataIn.Focus();
            else
                ButtonTransmit.Focus();
        }
        void DGHexDataIn_EventEditEndAtLastCell()
        {
            ButtonTransmit.Focus();
        }

        #endregion

        #region PROPERTIES

        public ControllerAPDUConsole Controller
        {
            set
            {
                _controller = value;
            }
        }

        public string ReaderName
        {
            set
            {
                this.TextBoxActiveReader.Text = value;
            }
        }

        /// <summary>
        /// Returns only the first four header bytes; Lc is column 4 and is read on its own by
        /// ParameterLc. With fewer than four bytes in the grid, the previous contents of _command
        /// are returned.
        /// </summary>
        public byte[] ParameterCommand
        {
            get
            {
                byte[] hexStrings = this.DGHexCommand.GetHexData();

                if (hexStrings.Length >= 4)
                    Array.Copy(hexStrings, 0, _command, 0, 4);

                return _command;
            }
        }

        public byte[] ParameterDataIn
        {
            get
            {
                byte[] hexStrings = this.DGHexDataIn.GetHexData();

                // Copies exactly Lc bytes, so the grid must hold at least Lc bytes whenever it
                // holds any. With Lc 0 the result is an empty array.
                _dataIn = new byte[Convert.ToInt32(ParameterLc)];

                if (hexStrings != null && hexStrings.Length > 0)
                    Array.Copy(hexStrings, 0, _dataIn, 0, _dataIn.Length);

                return _dataIn;
            }
        }

        public int ParameterLc
        {
            get
            {
                int lc = 0;

                // Reads the text of column 4, row 0, the Lc cell, and converts the first element
                // returned by Utilities.stringToHex.
                lc = Convert.ToInt32(Utilities.stringToHex(DGHexCommand[4, 0].Value.ToString())[0]);

                return lc;
            }
        }

        public int ParameterLe
        {
            get
            {
                int le = 0;

                le = Convert.ToInt32(DGHexLe.GetHexData()[0]);

                return le;
            }
        }

        public byte[] ParameterSWStatus
        {
            set
            {
                DGHexSWStatus.SetHexData(value);
            }
        }

        public byte[] ParameterDataOut
        {
            set
            {
                // The grid is resized to the reply length first, so a reply of 0 bytes leaves an
                // empty grid.
                DGHexDataOut.InitializeHexGrid(value.Length);
                DGHexDataOut.SetHexData(value);
            }
        }

        public string ParameterStatusInformation
        {
            set
            {
                this.LabelStatus.Text = value;
            }
        }

        #endregion

        #region EVENT HANDLER

        private void DGHexCommand_Leave(object sender, EventArgs e)
        {
            byte[] hexStrings = this.DGHexCommand.GetHexData();

            if (hexStrings != null && hexStrings.Length >= 4)
            {
                Array.Copy(hexStrings, 0, this._command, 0, 4);
                // Resizes the data-in grid to Lc cells whenever the user leaves a complete header,
                // so its size follows the Lc byte.
                DGHexDataIn.InitializeHexGrid(Convert.ToInt32(ParameterLc));
            }
        }

        private void DGHexLe_Leave(object sender, EventArgs e)
        {
            // An Le of 0 expects no reply data, so the data-out grid is emptied.
            if (ParameterLe == 0)
                DGHexDataOut.InitializeHexGrid(0);
        }

        private void ButtonClear_Click(object sender, EventArgs e)
        {
            // Empties both data grids and writes zeros into the 5 header cells, the Le cell and
            // the 2 status-word cells.
            this.DGHexDataIn.InitializeHexGrid(0, true);
            this.DGHexDataOut.InitializeHexGrid(0, true);
            this.DGHexSWStatus.SetHexData(new byte[2]);
            this.DGHexCommand.SetHexData(new byte[5]);
            this.DGHexLe.SetHexData(new byte[1]);
        }

        private void ButtonTransmit_Click(object sender, EventArgs e)
        {
            this._controller.Transmit();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Clearing Instance lets the next read of the Instance getter create a fresh form.
            isDisposing = true;
            Instance = null;
            base.Dispose();
        }

        private void FormAPDUConsole_FormClosing(object sender, FormClosingEventArgs e)
        {
            // On a normal close, detaches the Leave and focus handlers, frees the singleton slot
            // and disposes the form.
            if (!isDisposing)
            {
                //un-subscribe event.
                this.DGHexLe.Leave -= new System.EventHandler(this.DGHexLe_Leave);
                this.DGHexCommand.Leave -= new System.EventHandler(this.DGHexCommand_Leave);
                DGHexCommand.EventEditEndAtLastCell -= DGHexCommand_EventEditEndAtLastCell;
                DGHexDataIn.EventEditEndAtLastCell -= DGHexDataIn_EventEditEndAtLastCell;
                DGHexLe.EventEditEndAtLastCell -= DGHexLe_EventEditEndAtLastCell;

                Instance = null;
                base.Dispose();
            }
        }

        #endregion

        #region "DISPOSE FORM"

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        
        #region InitializeComponent

        /// <summary>
        /// Builds the controls and wires the Leave handlers for the Le and header grids, the three
        /// button clicks and FormClosing. Positions and texts come from the form's resources
        /// through ApplyResources. Each hex grid uses EditProgrammatically, so the cell editors
        /// open only when code calls them and never by a click alone.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAPDUConsole));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DGHexLe = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.DGHexCommand = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.ButtonTransmit = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.DGHexDataIn = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.DGHexDataOut = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.DGHexSWStatus = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.ButtonClear = new System.Windows.Forms.Button();
            this.TextBoxActiveReader = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.LabelStatus = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGHexLe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGHexCommand)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGHexDataIn)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGHexDataOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGHexSWStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.DGHexLe);
            this.groupBox1.Controls.Add(this.DGHexCommand);
            this.groupBox1.Font = null;
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // DGHexLe
            // 
            this.DGHexLe.AccessibleDescription = null;
            this.DGHexLe.AccessibleName = null;
            this.DGHexLe.AllowUserToAddRows = false;
            this.DGHexLe.AllowUserToDeleteRows = false;
            this.DGHexLe.AllowUserToResizeColumns = false;
            this.DGHexLe.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DGHexLe, "DGHexLe");
            this.DGHexLe.AutoResize = true;
            this.DGHexLe.BackgroundColor = System.Drawing.Color.White;
            this.DGHexLe.BackgroundImage = null;
            this.DGHexLe.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DGHexLe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGHexLe.ColumnHeadersVisible = false;
            this.DGHexLe.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DGHexLe.Font = null;
            this.DGHexLe.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DGHexLe.Name = "DGHexLe";
            this.DGHexLe.NumberOfColumns = 0;
            this.DGHexLe.NumberOfEnabledCells = 0;
            this.DGHexLe.NumberOfRows = 0;
            this.DGHexLe.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DGHexLe.RowHeadersVisible = false;
            this.DGHexLe.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DGHexLe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGHexLe.ShowCellErrors = false;
            this.DGHexLe.ShowCellToolTips = false;
            this.DGHexLe.ShowEditingIcon = false;
            this.DGHexLe.ShowRowErrors = false;
            this.DGHexLe.UseColorScheme = true;
            this.DGHexLe.Leave += new System.EventHandler(this.DGHexLe_Leave);
            // 
            // DGHexCommand
            // 
            this.DGHexCommand.AccessibleDescription = null;
            this.DGHexCommand.AccessibleName = null;
            this.DGHexCommand.AllowUserToAddRows = false;
            this.DGHexCommand.AllowUserToDeleteRows = false;
            this.DGHexCommand.AllowUserToResizeColumns = false;
            this.DGHexCommand.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DGHexCommand, "DGHexCommand");
            this.DGHexCommand.AutoResize = true;
            this.DGHexCommand.BackgroundColor = System.Drawing.Color.White;
            this.DGHexCommand.BackgroundImage = null;
            this.DGHexCommand.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DGHexCommand.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGHexCommand.ColumnHeadersVisible = false;
            this.DGHexCommand.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DGHexCommand.Font = null;
            this.DGHexCommand.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DGHexCommand.Name = "DGHexCommand";
            this.DGHexCommand.NumberOfColumns = 0;
            this.DGHexCommand.NumberOfEnabledCells = 0;
            this.DGHexCommand.NumberOfRows = 0;
            this.DGHexCommand.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DGHexCommand.RowHeadersVisible = false;
            this.DGHexCommand.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DGHexCommand.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGHexCommand.ShowCellErrors = false;
            this.DGHexCommand.ShowCellToolTips = false;
            this.DGHexCommand.ShowEditingIcon = false;
            this.DGHexCommand.ShowRowErrors = false;
            this.DGHexCommand.UseColorScheme = true;
            this.DGHexCommand.Leave += new System.EventHandler(this.DGHexCommand_Leave);
            // 
            // ButtonTransmit
            // 
            this.ButtonTransmit.AccessibleDescription = null;
            this.ButtonTransmit.AccessibleName = null;
            resources.ApplyResources(this.ButtonTransmit, "ButtonTransmit");
            this.ButtonTransmit.BackgroundImage = null;
            this.ButtonTransmit.Font = null;
            this.ButtonTransmit.Name = "ButtonTransmit";
            this.ButtonTransmit.UseVisualStyleBackColor = true;
            this.ButtonTransmit.Click += new System.EventHandler(this.ButtonTransmit_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.AccessibleDescription = null;
            this.ButtonCancel.AccessibleName = null;
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.BackgroundImage = null;
            this.ButtonCancel.Font = null;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.DGHexDataIn);
            this.groupBox2.Font = null;
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // DGHexDataIn
            // 
            this.DGHexDataIn.AccessibleDescription = null;
            this.DGHexDataIn.AccessibleName = null;
            this.DGHexDataIn.AllowUserToAddRows = false;
            this.DGHexDataIn.AllowUserToDeleteRows = false;
            this.DGHexDataIn.AllowUserToResizeColumns = false;
            this.DGHexDataIn.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DGHexDataIn, "DGHexDataIn");
            this.DGHexDataIn.AutoResize = true;
            this.DGHexDataIn.BackgroundColor = System.Drawing.Color.White;
            this.DGHexDataIn.BackgroundImage = null;
            this.DGHexDataIn.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DGHexDataIn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGHexDataIn.ColumnHeadersVisible = false;
            this.DGHexDataIn.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DGHexDataIn.Font = null;
            this.DGHexDataIn.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DGHexDataIn.Name = "DGHexDataIn";
            this.DGHexDataIn.NumberOfColumns = 0;
            this.DGHexDataIn.NumberOfEnabledCells = 0;
            this.DGHexDataIn.NumberOfRows = 0;
            this.DGHexDataIn.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DGHexDataIn.RowHeadersVisible = false;
            this.DGHexDataIn.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DGHexDataIn.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGHexDataIn.ShowCellErrors = false;
            this.DGHexDataIn.ShowCellToolTips = false;
            this.DGHexDataIn.ShowEditingIcon = false;
            this.DGHexDataIn.ShowRowErrors = false;
            this.DGHexDataIn.UseColorScheme = true;
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.DGHexDataOut);
            this.groupBox3.Controls.Add(this.DGHexSWStatus);
            this.groupBox3.Font = null;
            this.groupBox3.ForeColor = System.Drawing.Color.Black;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // DGHexDataOut
            // 
            this.DGHexDataOut.AccessibleDescription = null;
            this.DGHexDataOut.AccessibleName = null;
            this.DGHexDataOut.AllowUserToAddRows = false;
            this.DGHexDataOut.AllowUserToDeleteRows = false;
            this.DGHexDataOut.AllowUserToResizeColumns = false;
            this.DGHexDataOut.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DGHexDataOut, "DGHexDataOut");
            this.DGHexDataOut.AutoResize = true;
            this.DGHexDataOut.BackgroundColor = System.Drawing.Color.White;
            this.DGHexDataOut.BackgroundImage = null;
            this.DGHexDataOut.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DGHexDataOut.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGHexDataOut.ColumnHeadersVisible = false;
            this.DGHexDataOut.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DGHexDataOut.Font = null;
            this.DGHexDataOut.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DGHexDataOut.Name = "DGHexDataOut";
            this.DGHexDataOut.NumberOfColumns = 0;
            this.DGHexDataOut.NumberOfEnabledCells = 0;
            this.DGHexDataOut.NumberOfRows = 0;
            this.DGHexDataOut.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DGHexDataOut.RowHeadersVisible = false;
            this.DGHexDataOut.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DGHexDataOut.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGHexDataOut.ShowCellErrors = false;
            this.DGHexDataOut.ShowCellToolTips = false;
            this.DGHexDataOut.ShowEditingIcon = false;
            this.DGHexDataOut.ShowRowErrors = false;
            this.DGHexDataOut.UseColorScheme = true;
            // 
            // DGHexSWStatus
            // 
            this.DGHexSWStatus.AccessibleDescription = null;
            this.DGHexSWStatus.AccessibleName = null;
            this.DGHexSWStatus.AllowUserToAddRows = false;
            this.DGHexSWStatus.AllowUserToDeleteRows = false;
            this.DGHexSWStatus.AllowUserToResizeColumns = false;
            this.DGHexSWStatus.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DGHexSWStatus, "DGHexSWStatus");
            this.DGHexSWStatus.AutoResize = true;
            this.DGHexSWStatus.BackgroundColor = System.Drawing.Color.White;
            this.DGHexSWStatus.BackgroundImage = null;
            this.DGHexSWStatus.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DGHexSWStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGHexSWStatus.ColumnHeadersVisible = false;
            this.DGHexSWStatus.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DGHexSWStatus.Font = null;
            this.DGHexSWStatus.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DGHexSWStatus.Name = "DGHexSWStatus";
            this.DGHexSWStatus.NumberOfColumns = 0;
            this.DGHexSWStatus.NumberOfEnabledCells = 0;
            this.DGHexSWStatus.NumberOfRows = 0;
            this.DGHexSWStatus.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DGHexSWStatus.RowHeadersVisible = false;
            this.DGHexSWStatus.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DGHexSWStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGHexSWStatus.ShowCellErrors = false;
            this.DGHexSWStatus.ShowCellToolTips = false;
            this.DGHexSWStatus.ShowEditingIcon = false;
            this.DGHexSWStatus.ShowRowErrors = false;
            this.DGHexSWStatus.UseColorScheme = true;
            // 
            // ButtonClear
            // 
            this.ButtonClear.AccessibleDescription = null;
            this.ButtonClear.AccessibleName = null;
            resources.ApplyResources(this.ButtonClear, "ButtonClear");
            this.ButtonClear.BackgroundImage = null;
            this.ButtonClear.Font = null;
            this.ButtonClear.Name = "ButtonClear";
            this.ButtonClear.UseVisualStyleBackColor = true;
            this.ButtonClear.Click += new System.EventHandler(this.ButtonClear_Click);
            // 
            // TextBoxActiveReader
            // 
            this.TextBoxActiveReader.AccessibleDescription = null;
            this.TextBoxActiveReader.AccessibleName = null;
            resources.ApplyResources(this.TextBoxActiveReader, "TextBoxActiveReader");
            this.TextBoxActiveReader.BackColor = System.Drawing.SystemColors.Control;
            this.TextBoxActiveReader.BackgroundImage = null;
            this.TextBoxActiveReader.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxActiveReader.Name = "TextBoxActiveReader";
            this.TextBoxActiveReader.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // LabelStatus
            // 
            this.LabelStatus.AccessibleDescription = null;
            this.LabelStatus.AccessibleName = null;
            resources.ApplyResources(this.LabelStatus, "LabelStatus");
            this.LabelStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LabelStatus.Name = "LabelStatus";
            // 
            // FormAPDUConsole
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.LabelStatus);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TextBoxActiveReader);
            this.Controls.Add(this.ButtonClear);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonTransmit);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormAPDUConsole";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAPDUConsole_FormClosing);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGHexLe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGHexCommand)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGHexDataIn)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGHexDataOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGHexSWStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
