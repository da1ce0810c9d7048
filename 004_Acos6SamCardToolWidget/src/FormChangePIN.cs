/*
 * Dialog that collects a PIN id, a PIN length, the current PIN and a new PIN as hex bytes for a
 * card controller. Editing the length grid clamps it to at most 16 and resizes both PIN grids to
 * match. Verify sends the current PIN to the controller at once. Change and Cancel only record a
 * response and close, and the caller then reads the Selected properties.
 */
using System;
using System.Windows.Forms;

using RALNONO.Gui.CustomControls;
using System.ComponentModel;
using System.Drawing;


namespace Acos6SamCardToolWidget
{
    public class FormChangePIN : FormNotifier
    {
        private CCardCommands controller;

        private GroupBox groupBox1;
        private Button ButtonCancel;
        private Button ButtonVerify;
        private Label label3;
        private DataGridViewHex DataGridViewHexLength;
        private Label label1;
        private DataGridViewHex DataGridViewHexPinId;
        private GroupBox groupBox3;
        private DataGridViewHex DataGridViewHexNewPIN;
        private Button ButtonChange;
        private GroupBox groupBox2;
        private DataGridViewHex DataGridViewHexPIN;
        private IContainer components = null;

        public FormChangePIN(CCardCommands controller)
        {
            InitializeComponent();
            this.controller = controller;

            // Each of these grids is one row by one column, so it holds a single byte.
            DataGridViewHexLength.InitializeHexGrid(1, 1, 1);
            DataGridViewHexPinId.InitializeHexGrid(1, 1, 1);
           
            DataGridViewHexLength.InitializeHexGrid(1, 1, 1);
            DataGridViewHexPinId.InitializeHexGrid(1, 1, 1);

            InitializeDataGrid(DataGridViewHexNewPIN);
            InitializeDataGrid(DataGridViewHexPIN);
        }

        public byte SelectedLength
        {
            // Reads element 0, so the grid must return at least one byte.
            get { return (DataGridViewHexLength.GetHexData())[0]; }
        }

        public byte SelectedPINId
        {
            get { return (DataGridViewHexPinId.GetHexData())[0]; }
        }
    
        public byte[] SelectedNewPIN
        {
            get { return DataGridViewHexNewPIN.GetHexData();}
        }

        /// <summary>
        /// Sets up a 16-column grid whose headers show the byte offset within a row, so column 10
        /// is labelled "+0A".
        /// </summary>
        private void InitializeDataGrid(DataGridViewHex grid)
        {
            grid.ColumnHeadersVisible = true;
            grid.AutoSize = false;
            grid.AutoResize = false;
            grid.ScrollBars = ScrollBars.Vertical;

            grid.InitializeHexGrid(1, 16, 0);

            for (int i = 0; i < 16; i++)
            {
                grid.Columns[i].HeaderText = "+" + i.ToString("X2");
            }
        }

        /// <summary>
        /// Resizes both PIN grids to the entered length, so the bytes typed there match what is
        /// sent.
        /// </summary>
        private void DataGridViewHexLength_EventEditEndAtLastCell()
        {
            DataGridViewHexNewPIN.InitializeHexGrid(SelectedLength);
            DataGridViewHexPIN.InitializeHexGrid(SelectedLength);
        }

        private void DataGridViewHexData_EventEditEndAtLastCell()
        {
        }

        private void ButtonChange_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Accept;
            this.Close();
        }

        private void ButtonVerify_Click(object sender, EventArgs e)
        {
            // Sends the current PIN grid's bytes, not the new PIN, along with the id and length.
            controller.verify(SelectedPINId, SelectedLength, DataGridViewHexPIN.GetHexData());
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Cancel;
            this.Close();
        }

        private void DataGridViewHexLength_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Clamps the length, so an entry of 0x20 becomes 0x10.
            if (DataGridViewHexLength.GetHexData()[0] > 16)
                DataGridViewHexLength.SetHexData(new byte[] { 0x10 });
        }

        /// <summary>
        /// The container also owns the four hex grids, which were built with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the length grid's two edit events and the three button
        /// clicks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormChangePIN));
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.DataGridViewHexPinId = new DataGridViewHex(this.components);
            this.label3 = new Label();
            this.DataGridViewHexLength = new DataGridViewHex(this.components);
            this.ButtonCancel = new Button();
            this.ButtonVerify = new Button();
            this.groupBox3 = new GroupBox();
            this.DataGridViewHexNewPIN = new DataGridViewHex(this.components);
            this.ButtonChange = new Button();
            this.groupBox2 = new GroupBox();
            this.DataGridViewHexPIN = new DataGridViewHex(this.components);
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.DataGridViewHexPinId)).BeginInit();
            ((ISupportInitialize)(this.DataGridViewHexLength)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)(this.DataGridViewHexNewPIN)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.DataGridViewHexPIN)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.DataGridViewHexPinId);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.DataGridViewHexLength);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // DataGridViewHexPinId
            // 
            this.DataGridViewHexPinId.AccessibleDescription = null;
            this.DataGridViewHexPinId.AccessibleName = null;
            this.DataGridViewHexPinId.AllowUserToAddRows = false;
            this.DataGridViewHexPinId.AllowUserToDeleteRows = false;
            this.DataGridViewHexPinId.AllowUserToResizeColumns = false;
            this.DataGridViewHexPinId.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexPinId, "DataGridViewHexPinId");
            this.DataGridViewHexPinId.AutoResize = true;
            this.DataGridViewHexPinId.BackgroundColor = Color.White;
            this.DataGridViewHexPinId.BackgroundImage = null;
            this.DataGridViewHexPinId.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexPinId.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexPinId.ColumnHeadersVisible = false;
            this.DataGridViewHexPinId.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexPinId.Font = null;
            this.DataGridViewHexPinId.HexGridDisplayMode = default(DataGridViewHex.HexGridMode);
            this.DataGridViewHexPinId.Name = "DataGridViewHexPinId";
            this.DataGridViewHexPinId.NumberOfColumns = 0;
            this.DataGridViewHexPinId.NumberOfEnabledCells = 0;
            this.DataGridViewHexPinId.NumberOfRows = 0;
            this.DataGridViewHexPinId.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexPinId.RowHeadersVisible = false;
            this.DataGridViewHexPinId.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexPinId.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexPinId.ShowCellErrors = false;
            this.DataGridViewHexPinId.ShowCellToolTips = false;
            this.DataGridViewHexPinId.ShowEditingIcon = false;
            this.DataGridViewHexPinId.ShowRowErrors = false;
            this.DataGridViewHexPinId.UseColorScheme = true;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // DataGridViewHexLength
            // 
            this.DataGridViewHexLength.AccessibleDescription = null;
            this.DataGridViewHexLength.AccessibleName = null;
            this.DataGridViewHexLength.AllowUserToAddRows = false;
            this.DataGridViewHexLength.AllowUserToDeleteRows = false;
            this.DataGridViewHexLength.AllowUserToResizeColumns = false;
            this.DataGridViewHexLength.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexLength, "DataGridViewHexLength");
            this.DataGridViewHexLength.AutoResize = true;
            this.DataGridViewHexLength.BackgroundColor = Color.White;
            this.DataGridViewHexLength.BackgroundImage = null;
            this.DataGridViewHexLength.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexLength.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexLength.ColumnHeadersVisible = false;
            this.DataGridViewHexLength.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexLength.Font = null;
            this.DataGridViewHexLength.HexGridDisplayMode = default(DataGridViewHex.HexGridMode);
            this.DataGridViewHexLength.Name = "DataGridViewHexLength";
            this.DataGridViewHexLength.NumberOfColumns = 0;
            this.DataGridViewHexLength.NumberOfEnabledCells = 0;
            this.DataGridViewHexLength.NumberOfRows = 0;
            this.DataGridViewHexLength.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexLength.RowHeadersVisible = false;
            this.DataGridViewHexLength.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexLength.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexLength.ShowCellErrors = false;
            this.DataGridViewHexLength.ShowCellToolTips = false;
            this.DataGridViewHexLength.ShowEditingIcon = false;
            this.DataGridViewHexLength.ShowRowErrors = false;
            this.DataGridViewHexLength.UseColorScheme = true;
            this.DataGridViewHexLength.CellEndEdit += new DataGridViewCellEventHandler(this.DataGridViewHexLength_CellEndEdit);
            this.DataGridViewHexLength.EventEditEndAtLastCell += new DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexLength_EventEditEndAtLastCell);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.AccessibleDescription = null;
            this.ButtonCancel.AccessibleName = null;
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.BackColor = SystemColors.Control;
            this.ButtonCancel.BackgroundImage = null;
            this.ButtonCancel.Font = null;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonVerify
            // 
            this.ButtonVerify.AccessibleDescription = null;
            this.ButtonVerify.AccessibleName = null;
            resources.ApplyResources(this.ButtonVerify, "ButtonVerify");
            this.ButtonVerify.BackColor = SystemColors.Control;
            this.ButtonVerify.BackgroundImage = null;
            this.ButtonVerify.Font = null;
            this.ButtonVerify.Name = "ButtonVerify";
            this.ButtonVerify.UseVisualStyleBackColor = false;
            this.ButtonVerify.Click += new EventHandler(this.ButtonVerify_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.DataGridViewHexNewPIN);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // DataGridViewHexNewPIN
            // 
            this.DataGridViewHexNewPIN.AccessibleDescription = null;
            this.DataGridViewHexNewPIN.AccessibleName = null;
            this.DataGridViewHexNewPIN.AllowUserToAddRows = false;
            this.DataGridViewHexNewPIN.AllowUserToDeleteRows = false;
            this.DataGridViewHexNewPIN.AllowUserToResizeColumns = false;
            this.DataGridViewHexNewPIN.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexNewPIN, "DataGridViewHexNewPIN");
            this.DataGridViewHexNewPIN.AutoResize = true;
            this.DataGridViewHexNewPIN.BackgroundColor = Color.White;
            this.DataGridViewHexNewPIN.BackgroundImage = null;
            this.DataGridViewHexNewPIN.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexNewPIN.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexNewPIN.ColumnHeadersVisible = false;
            this.DataGridViewHexNewPIN.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexNewPIN.Font = null;
            this.DataGridViewHexNewPIN.HexGridDisplayMode = default(DataGridViewHex.HexGridMode);
            this.DataGridViewHexNewPIN.Name = "DataGridViewHexNewPIN";
            this.DataGridViewHexNewPIN.NumberOfColumns = 0;
            this.DataGridViewHexNewPIN.NumberOfEnabledCells = 0;
            this.DataGridViewHexNewPIN.NumberOfRows = 0;
            this.DataGridViewHexNewPIN.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexNewPIN.RowHeadersVisible = false;
            this.DataGridViewHexNewPIN.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexNewPIN.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexNewPIN.ShowCellErrors = false;
            this.DataGridViewHexNewPIN.ShowCellToolTips = false;
            this.DataGridViewHexNewPIN.ShowEditingIcon = false;
            this.DataGridViewHexNewPIN.ShowRowErrors = false;
            this.DataGridViewHexNewPIN.UseColorScheme = true;
            // 
            // ButtonChange
            // 
            this.ButtonChange.AccessibleDescription = null;
            this.ButtonChange.AccessibleName = null;
            resources.ApplyResources(this.ButtonChange, "ButtonChange");
            this.ButtonChange.BackColor = SystemColors.Control;
            this.ButtonChange.BackgroundImage = null;
            this.ButtonChange.Font = null;
            this.ButtonChange.Name = "ButtonChange";
            this.ButtonChange.UseVisualStyleBackColor = false;
            this.ButtonChange.Click += new EventHandler(this.ButtonChange_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.DataGridViewHexPIN);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // DataGridViewHexPIN
            // 
            this.DataGridViewHexPIN.AccessibleDescription = null;
            this.DataGridViewHexPIN.AccessibleName = null;
            this.DataGridViewHexPIN.AllowUserToAddRows = false;
            this.DataGridViewHexPIN.AllowUserToDeleteRows = false;
            this.DataGridViewHexPIN.AllowUserToResizeColumns = false;
            this.DataGridViewHexPIN.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexPIN, "DataGridViewHexPIN");
            this.DataGridViewHexPIN.AutoResize = true;
            this.DataGridViewHexPIN.BackgroundColor = Color.White;
            this.DataGridViewHexPIN.BackgroundImage = null;
            this.DataGridViewHexPIN.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexPIN.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexPIN.ColumnHeadersVisible = false;
            this.DataGridViewHexPIN.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexPIN.Font = null;
            this.DataGridViewHexPIN.HexGridDisplayMode = default(DataGridViewHex.HexGridMode);
            this.DataGridViewHexPIN.Name = "DataGridViewHexPIN";
            this.DataGridViewHexPIN.NumberOfColumns = 0;
            this.DataGridViewHexPIN.NumberOfEnabledCells = 0;
            this.DataGridViewHexPIN.NumberOfRows = 0;
            this.DataGridViewHexPIN.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexPIN.RowHeadersVisible = false;
            this.DataGridViewHexPIN.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexPIN.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexPIN.ShowCellErrors = false;
            this.DataGridViewHexPIN.ShowCellToolTips = false;
            this.DataGridViewHexPIN.ShowEditingIcon = false;
            this.DataGridViewHexPIN.ShowRowErrors = false;
            this.DataGridViewHexPIN.UseColorScheme = true;
            // 
            // FormChangePIN
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightGray;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.ButtonVerify);
            this.Controls.Add(this.ButtonChange);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.groupBox1);
            this.Icon = null;
            this.Name = "FormChangePIN";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.DataGridViewHexPinId)).EndInit();
            ((ISupportInitialize)(this.DataGridViewHexLength)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((ISupportInitialize)(this.DataGridViewHexNewPIN)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)(this.DataGridViewHexPIN)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
