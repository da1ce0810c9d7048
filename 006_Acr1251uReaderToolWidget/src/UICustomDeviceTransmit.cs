/*
 * Collects a control code, a one-byte length and command bytes in hex grids, and hands the sending
 * of them to an assigned CControlTransmit controller, which can read them back through the
 * Selected properties. The Transmit, Clear Logs and Export Logs buttons forward to that
 * controller, so Controller must be set before any of them is clicked. Finishing an edit in the
 * length grid resizes the command grid to that many cells. AddTransmitLog fills the log list, and
 * ClearTransmitLogs empties it. The two log buttons are enabled only while the list has rows.
 */
namespace Acr1251uReaderToolWidget
{
    using RALNONO.Gui.CustomControls;
    using RALNONO.SmartCardReader.Pcsc.Acr1251u;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Panel for sending one escape command (SCardControl) to the reader: control code, length and
    /// command bytes, with the control transmit logs. UICustomDirectTransmit with a control code in
    /// place of the expected response length.
    /// </summary>
    public class UICustomDeviceTransmit : UserControl
    {
        private IContainer components = null;
        private SplitContainer splitContainer3;
        private Panel panel11;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Panel panel12;
        private ToolStrip toolStrip1;
        private ToolStripButton ToolStripButtonTransmit;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton ToolStripButtonClear;
        private Label label9;
        private ToolStrip toolStrip2;
        private ToolStripButton ToolStripButtonClearLogs;
        private ToolStripButton ToolStripButtonExportLogs;
        private Label label10;
        private DataGridViewHex DataGridViewHexCommand;
        private GroupBox groupBox1;
        private DataGridViewHex DataGridViewHexControlCode;
        private ListView ListViewLogs;
        private ColumnHeader ColumnLogId;
        private ColumnHeader ColumnControlCode;
        private ColumnHeader ColumnCommandBytes;
        private ColumnHeader ColumnReponseData;
        private ColumnHeader ColumnStatus;
        private ColumnHeader ColumnInformation;
        private DataGridViewHex DataGridViewHexLength;
        /// <summary>
        /// Null until the Controller setter runs, and three of the toolbar handlers call it without
        /// a check.
        /// </summary>
        private CControlTransmit _controller;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.splitContainer3 = new SplitContainer();
            this.panel11 = new Panel();
            this.groupBox1 = new GroupBox();
            this.DataGridViewHexControlCode = new DataGridViewHex(this.components);
            this.groupBox2 = new GroupBox();
            this.DataGridViewHexCommand = new DataGridViewHex(this.components);
            this.groupBox3 = new GroupBox();
            this.panel12 = new Panel();
            this.toolStrip1 = new ToolStrip();
            this.ToolStripButtonTransmit = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.ToolStripButtonClear = new ToolStripButton();
            this.label9 = new Label();
            this.ListViewLogs = new ListView();
            this.ColumnLogId = new ColumnHeader();
            this.ColumnControlCode = new ColumnHeader();
            this.ColumnCommandBytes = new ColumnHeader();
            this.ColumnReponseData = new ColumnHeader();
            this.ColumnStatus = new ColumnHeader();
            this.ColumnInformation = new ColumnHeader();
            this.toolStrip2 = new ToolStrip();
            this.ToolStripButtonClearLogs = new ToolStripButton();
            this.ToolStripButtonExportLogs = new ToolStripButton();
            this.label10 = new Label();
            this.DataGridViewHexLength = new DataGridViewHex(this.components);
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel11.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize) this.DataGridViewHexControlCode).BeginInit();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize) this.DataGridViewHexCommand).BeginInit();
            this.groupBox3.SuspendLayout();
            this.panel12.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            ((ISupportInitialize) this.DataGridViewHexLength).BeginInit();
            base.SuspendLayout();
            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.FixedPanel = FixedPanel.Panel1;
            this.splitContainer3.Location = new Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.panel11);
            this.splitContainer3.Panel1.Controls.Add(this.label9);
            this.splitContainer3.Panel1.Padding = new Padding(3);
            this.splitContainer3.Panel2.Controls.Add(this.ListViewLogs);
            this.splitContainer3.Panel2.Controls.Add(this.toolStrip2);
            this.splitContainer3.Panel2.Controls.Add(this.label10);
            this.splitContainer3.Panel2.Padding = new Padding(3);
            this.splitContainer3.Size = new Size(0x323, 330);
            this.splitContainer3.SplitterDistance = 0xa7;
            this.splitContainer3.TabIndex = 5;
            this.panel11.BackColor = Color.White;
            this.panel11.BorderStyle = BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.groupBox1);
            this.panel11.Controls.Add(this.groupBox2);
            this.panel11.Controls.Add(this.groupBox3);
            this.panel11.Controls.Add(this.panel12);
            this.panel11.Dock = DockStyle.Fill;
            this.panel11.Location = new Point(3, 20);
            this.panel11.Name = "panel11";
            this.panel11.Padding = new Padding(3);
            this.panel11.Size = new Size(0x315, 0x90);
            this.panel11.TabIndex = 7;
            this.groupBox1.Controls.Add(this.DataGridViewHexControlCode);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0x44, 0x39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x2d4, 0x39);
            this.groupBox1.TabIndex = 0x17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Control Code";
            this.DataGridViewHexControlCode.AllowUserToAddRows = false;
            this.DataGridViewHexControlCode.AllowUserToDeleteRows = false;
            this.DataGridViewHexControlCode.AllowUserToResizeColumns = false;
            this.DataGridViewHexControlCode.AllowUserToResizeRows = false;
            this.DataGridViewHexControlCode.AutoResize = true;
            this.DataGridViewHexControlCode.BackgroundColor = Color.White;
            this.DataGridViewHexControlCode.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexControlCode.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexControlCode.ColumnHeadersVisible = false;
            this.DataGridViewHexControlCode.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexControlCode.HexGridDisplayMode = 0;
            this.DataGridViewHexControlCode.Location = new Point(11, 20);
            this.DataGridViewHexControlCode.Name = "DataGridViewHexControlCode";
            this.DataGridViewHexControlCode.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexControlCode.RowHeadersVisible = false;
            this.DataGridViewHexControlCode.RowHeadersWidth = 50;
            this.DataGridViewHexControlCode.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexControlCode.ScrollBars = ScrollBars.Vertical;
            this.DataGridViewHexControlCode.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexControlCode.ShowCellErrors = false;
            this.DataGridViewHexControlCode.ShowCellToolTips = false;
            this.DataGridViewHexControlCode.ShowEditingIcon = false;
            this.DataGridViewHexControlCode.ShowRowErrors = false;
            this.DataGridViewHexControlCode.Size = new Size(0x80, 0x19);
            this.DataGridViewHexControlCode.TabIndex = 2;
            this.DataGridViewHexControlCode.UseColorScheme = true;
            this.groupBox2.Controls.Add(this.DataGridViewHexCommand);
            this.groupBox2.Dock = DockStyle.Top;
            this.groupBox2.Location = new Point(0x44, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x2d4, 0x36);
            this.groupBox2.TabIndex = 0x16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Command Bytes";
            this.DataGridViewHexCommand.AllowUserToAddRows = false;
            this.DataGridViewHexCommand.AllowUserToDeleteRows = false;
            this.DataGridViewHexCommand.AllowUserToResizeColumns = false;
            this.DataGridViewHexCommand.AllowUserToResizeRows = false;
            this.DataGridViewHexCommand.AutoResize = true;
            this.DataGridViewHexCommand.BackgroundColor = Color.White;
            this.DataGridViewHexCommand.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexCommand.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexCommand.ColumnHeadersVisible = false;
            this.DataGridViewHexCommand.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexCommand.HexGridDisplayMode = 0;
            this.DataGridViewHexCommand.Location = new Point(11, 20);
            this.DataGridViewHexCommand.Name = "DataGridViewHexCommand";
            this.DataGridViewHexCommand.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexCommand.RowHeadersVisible = false;
            this.DataGridViewHexCommand.RowHeadersWidth = 50;
            this.DataGridViewHexCommand.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexCommand.ScrollBars = ScrollBars.Vertical;
            this.DataGridViewHexCommand.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexCommand.ShowCellErrors = false;
            this.DataGridViewHexCommand.ShowCellToolTips = false;
            this.DataGridViewHexCommand.ShowEditingIcon = false;
            this.DataGridViewHexCommand.ShowRowErrors = false;
            this.DataGridViewHexCommand.Size = new Size(0x9d, 0x19);
            this.DataGridViewHexCommand.TabIndex = 1;
            this.DataGridViewHexCommand.UseColorScheme = true;
            this.groupBox3.Controls.Add(this.DataGridViewHexLength);
            this.groupBox3.Dock = DockStyle.Left;
            this.groupBox3.Location = new Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(0x41, 0x6f);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Length";
            this.panel12.Controls.Add(this.toolStrip1);
            this.panel12.Dock = DockStyle.Bottom;
            this.panel12.Location = new Point(3, 0x72);
            this.panel12.Name = "panel12";
            this.panel12.Size = new Size(0x315 - 4, 0x19);
            this.panel12.TabIndex = 20;
            this.toolStrip1.Dock = DockStyle.Fill;
            ToolStripItem[] toolStrip1Items = new ToolStripItem[] { this.ToolStripButtonTransmit, this.toolStripSeparator2, this.ToolStripButtonClear };
            this.toolStrip1.Items.AddRange(toolStrip1Items);
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x311, 0x19);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            this.ToolStripButtonTransmit.Image = (Image) Properties.Resources.lightning;
            this.ToolStripButtonTransmit.ImageTransparentColor = Color.Magenta;
            this.ToolStripButtonTransmit.Name = "ToolStripButtonTransmit";
            this.ToolStripButtonTransmit.Size = new Size(0x95, 0x16);
            this.ToolStripButtonTransmit.Text = "Transmit Control Command";
            this.ToolStripButtonTransmit.Click += new EventHandler(this.ToolStripButtonTransmit_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 0x19);
            this.ToolStripButtonClear.Image = (Image) Properties.Resources.textfield;
            this.ToolStripButtonClear.ImageTransparentColor = Color.Magenta;
            this.ToolStripButtonClear.Name = "ToolStripButtonClear";
            this.ToolStripButtonClear.Size = new Size(0x34, 0x16);
            this.ToolStripButtonClear.Text = "Clear";
            this.ToolStripButtonClear.Click += new EventHandler(this.ToolStripButtonClear_Click);
            this.label9.BackColor = Color.Firebrick;
            this.label9.BorderStyle = BorderStyle.FixedSingle;
            this.label9.Dock = DockStyle.Top;
            this.label9.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label9.ForeColor = Color.White;
            this.label9.Location = new Point(3, 3);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x315, 0x11);
            this.label9.TabIndex = 6;
            this.label9.Text = "Control Transmit Command";
            this.ListViewLogs.AllowColumnReorder = true;
            this.ListViewLogs.BorderStyle = BorderStyle.FixedSingle;
            ColumnHeader[] values = new ColumnHeader[] { this.ColumnLogId, this.ColumnControlCode, this.ColumnCommandBytes, this.ColumnReponseData, this.ColumnStatus, this.ColumnInformation };
            this.ListViewLogs.Columns.AddRange(values);
            this.ListViewLogs.Dock = DockStyle.Fill;
            this.ListViewLogs.FullRowSelect = true;
            this.ListViewLogs.HideSelection = false;
            this.ListViewLogs.LabelWrap = false;
            this.ListViewLogs.Location = new Point(3, 0x2d);
            this.ListViewLogs.MultiSelect = false;
            this.ListViewLogs.Name = "ListViewLogs";
            this.ListViewLogs.ShowGroups = false;
            this.ListViewLogs.Size = new Size(0x315, 0x6f);
            this.ListViewLogs.TabIndex = 12;
            this.ListViewLogs.UseCompatibleStateImageBehavior = false;
            this.ListViewLogs.View = System.Windows.Forms.View.Details;
            this.ColumnLogId.Text = "Log ID";
            this.ColumnLogId.Width = 0;
            this.ColumnControlCode.Text = "Control Code";
            this.ColumnControlCode.Width = 100;
            this.ColumnCommandBytes.Text = "Command Bytes";
            this.ColumnCommandBytes.Width = 100;
            this.ColumnReponseData.Text = "Response Data";
            this.ColumnReponseData.Width = 250;
            this.ColumnStatus.Text = "Status";
            this.ColumnStatus.Width = 100;
            this.ColumnInformation.Text = "Information";
            this.ColumnInformation.Width = 0xaf;
            ToolStripItem[] itemArray2 = new ToolStripItem[] { this.ToolStripButtonClearLogs, this.ToolStripButtonExportLogs };
            this.toolStrip2.Items.AddRange(itemArray2);
            this.toolStrip2.Location = new Point(3, 20);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new Size(0x315, 0x19);
            this.toolStrip2.TabIndex = 8;
            this.toolStrip2.Text = "toolStrip2";
            this.ToolStripButtonClearLogs.Image = (Image) Properties.Resources.page_white;
            this.ToolStripButtonClearLogs.ImageTransparentColor = Color.Magenta;
            this.ToolStripButtonClearLogs.Name = "ToolStripButtonClearLogs";
            this.ToolStripButtonClearLogs.Size = new Size(0x4d, 0x16);
            this.ToolStripButtonClearLogs.Text = "Clear Logs";
            this.ToolStripButtonClearLogs.Click += new EventHandler(this.ToolStripButtonClearLogs_Click);
            this.ToolStripButtonExportLogs.Image = (Image) Properties.Resources.page_go;
            this.ToolStripButtonExportLogs.ImageTransparentColor = Color.Magenta;
            this.ToolStripButtonExportLogs.Name = "ToolStripButtonExportLogs";
            this.ToolStripButtonExportLogs.Size = new Size(0x54, 0x16);
            this.ToolStripButtonExportLogs.Text = "Export Logs";
            this.ToolStripButtonExportLogs.Click += new EventHandler(this.ToolStripButtonExportLogs_Click);
            this.label10.BackColor = Color.Firebrick;
            this.label10.BorderStyle = BorderStyle.FixedSingle;
            this.label10.Dock = DockStyle.Top;
            this.label10.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label10.ForeColor = Color.White;
            this.label10.Location = new Point(3, 3);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x315, 0x11);
            this.label10.TabIndex = 9;
            this.label10.Text = "Control Transmit Logs";
            this.DataGridViewHexLength.AllowUserToAddRows = false;
            this.DataGridViewHexLength.AllowUserToDeleteRows = false;
            this.DataGridViewHexLength.AllowUserToResizeColumns = false;
            this.DataGridViewHexLength.AllowUserToResizeRows = false;
            this.DataGridViewHexLength.AutoResize = true;
            this.DataGridViewHexLength.BackgroundColor = Color.White;
            this.DataGridViewHexLength.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexLength.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexLength.ColumnHeadersVisible = false;
            this.DataGridViewHexLength.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexLength.HexGridDisplayMode = 0;
            this.DataGridViewHexLength.Location = new Point(11, 20);
            this.DataGridViewHexLength.Name = "DataGridViewHexLength";
            this.DataGridViewHexLength.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexLength.RowHeadersVisible = false;
            this.DataGridViewHexLength.RowHeadersWidth = 50;
            this.DataGridViewHexLength.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexLength.ScrollBars = ScrollBars.Vertical;
            this.DataGridViewHexLength.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexLength.ShowCellErrors = false;
            this.DataGridViewHexLength.ShowCellToolTips = false;
            this.DataGridViewHexLength.ShowEditingIcon = false;
            this.DataGridViewHexLength.ShowRowErrors = false;
            this.DataGridViewHexLength.Size = new Size(0x20, 0x19);
            this.DataGridViewHexLength.TabIndex = 1;
            this.DataGridViewHexLength.UseColorScheme = true;
            this.DataGridViewHexLength.EventEditEndAtLastCell += new DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexLength_EventEditEndAtLastCell);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.Controls.Add(this.splitContainer3);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Name = "UICustomDeviceTransmit";
            base.Size = new Size(0x323, 330);
            base.Resize += new EventHandler(this.UICustomDeviceTransmit_Resize);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((ISupportInitialize) this.DataGridViewHexControlCode).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize) this.DataGridViewHexCommand).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((ISupportInitialize) this.DataGridViewHexLength).EndInit();
            base.ResumeLayout(false);
        }

        public UICustomDeviceTransmit()
        {
            this.InitializeComponent();
            this.ResetForm();
            // Both log buttons start disabled and are enabled again only when AddTransmitLog adds
            // a row.
            this.ToolStripButtonClearLogs.Enabled = false;
            this.ToolStripButtonExportLogs.Enabled = false;
        }

        public void AddTransmitLog(ControlTransmitLog log)
        {
            // The NDEF tool's peer-to-peer worker sends escape commands from its own thread; the
            // row is then added on the panel's thread.
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the row has been added, because the
                // method re-enters itself on the UI thread and takes the normal path.
                this.Invoke((MethodInvoker)delegate() { AddTransmitLog(log); });
                return;
            }
            // The log ID is the item's key and the text of column 0, which ResizeListViewLogs
            // keeps at zero width.
            ListViewItem item = this.ListViewLogs.Items.Add(log.LogId.ToString(), log.LogId.ToString(), 0);
            item.SubItems.Add(log.ControlCode);
            item.SubItems.Add(log.CommandBytes);
            item.SubItems.Add(log.ResponseData);
            item.SubItems.Add(log.StatusInfo);
            item.SubItems.Add(log.Information);
            // Selecting and scrolling to the last row keeps the newest log in view after each add.
            this.ListViewLogs.Items[this.ListViewLogs.Items.Count - 1].Selected = true;
            this.ListViewLogs.EnsureVisible(this.ListViewLogs.Items.Count - 1);
            this.ToolStripButtonClearLogs.Enabled = true;
            this.ToolStripButtonExportLogs.Enabled = true;
        }

        public void ClearTransmitLogs()
        {
            this.ListViewLogs.Items.Clear();
            // Disabling both buttons returns the panel to the state the constructor leaves it in.
            this.ToolStripButtonClearLogs.Enabled = false;
            this.ToolStripButtonExportLogs.Enabled = false;
        }

        private void DataGridViewHexLength_EventEditEndAtLastCell()
        {
            // The single length byte becomes the command grid size. For example, 0x05 rebuilds the
            // grid as one row with 5 passed as both size arguments.
            int num = Convert.ToInt32(this.SelectedLength);
            this.DataGridViewHexCommand.InitializeHexGrid(1, num, num);
        }

        /// <summary>
        /// Length is one byte; the command grid starts with 0x10 cells.
        /// </summary>
        public void ResetForm()
        {
            // The length grid is one row with a single cell, so finishing the edit of that cell
            // raises EventEditEndAtLastCell.
            this.DataGridViewHexLength.InitializeHexGrid(1, 1, 1);
            this.DataGridViewHexCommand.InitializeHexGrid(1, 0x10, 0);
            this.InitializeControlCode();
        }

        /// <summary>
        /// Four cells holding the reader's escape control code, least significant byte first, as
        /// SelectedControlCode is read.
        /// </summary>
        public void InitializeControlCode()
        {
            this.DataGridViewHexControlCode.InitializeHexGrid(1, 4, 4);
            // Because Clear calls ResetForm, which calls this method, Clear also restores this
            // default and overwrites any control code the user typed.
            this.DataGridViewHexControlCode.SetHexData(BitConverter.GetBytes(Acr1251u.CONTROL_CODE));
        }

        /// <summary>
        /// The five visible columns split the width minus 10 pixels; the ID column is forced back
        /// to zero width.
        /// </summary>
        private void ResizeListViewLogs(ListView listView)
        {
            // For example, a width of 810 leaves 800, giving columns of 120, 200, 200, 120 and 160
            // pixels; the five fractions add up to 1.0.
            int num = base.Width - 10;
            listView.Columns[0].Width = 0;
            listView.Columns[1].Width = Convert.ToInt32(num * 0.15);
            listView.Columns[2].Width = Convert.ToInt32(num * 0.25);
            listView.Columns[3].Width = Convert.ToInt32(num * 0.25);
            listView.Columns[4].Width = Convert.ToInt32(num * 0.15);
            listView.Columns[5].Width = Convert.ToInt32(num * 0.2);
            listView.Refresh();
        }

        private void ToolStripButtonClear_Click(object sender, EventArgs e)
        {
            // Only the three input grids are reset; the log list is left as it is.
            this.ResetForm();
        }

        private void ToolStripButtonClearLogs_Click(object sender, EventArgs e)
        {
            // Calls the controller directly, so Controller must already be assigned.
            this._controller.clearLogs();
        }

        private void ToolStripButtonExportLogs_Click(object sender, EventArgs e)
        {
            this._controller.exportLogs();
        }

        private void ToolStripButtonTransmit_Click(object sender, EventArgs e)
        {
            // The controller reads the bytes to send back through SelectedControlCode,
            // SelectedLength and SelectedCommandBytes.
            this._controller.transmit();
        }

        private void UICustomDeviceTransmit_Resize(object sender, EventArgs e)
        {
            this.ResizeListViewLogs(this.ListViewLogs);
        }

        public CControlTransmit Controller
        {
            get
            {
                return this._controller;
            }
            set
            {
                this._controller = value;
            }
        }

        public byte[] SelectedCommandBytes
        {
            get
            {
                // The number of bytes follows the grid size last set by ResetForm or by an edit of
                // the length.
                return this.DataGridViewHexCommand.GetHexData();
            }
        }

        public byte SelectedLength
        {
            get
            {
                // Reads the first and only cell of the length grid.
                return this.DataGridViewHexLength.GetHexData()[0];
            }
        }

        public byte[] SelectedControlCode
        {
            get
            {
                return this.DataGridViewHexControlCode.GetHexData();
            }
        }
    }
}
