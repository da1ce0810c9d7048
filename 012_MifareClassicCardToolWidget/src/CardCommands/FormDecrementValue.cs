/*
 * Dialog that collects a target block and a decrement amount, each entered as hex bytes. The
 * Decrement and Cancel buttons record the choice in the inherited _response and then close the
 * form. The caller then reads SelectedTargetBlock and SelectedDecrementValue from the grids.
 */
using RALNONO.Gui.CustomControls;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MifareClassicCardToolWidget.CardCommands
{
    public class FormDecrementValue : FormNotifier
    {
        private Button ButtonCancel;
        private Button ButtonDecrement;
        private Label label1;
        private DataGridViewHex DataGridViewHexBlock;
        private GroupBox groupBox2;
        private DataGridViewHex DataGridViewHexValue;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ButtonCancel = new Button();
            this.ButtonDecrement = new Button();
            this.label1 = new Label();
            this.DataGridViewHexBlock = new DataGridViewHex(this.components);
            this.groupBox2 = new GroupBox();
            this.DataGridViewHexValue = new DataGridViewHex(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexBlock)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexValue)).BeginInit();
            this.SuspendLayout();

            this.ButtonCancel.BackColor = SystemColors.Control;
            this.ButtonCancel.Location = new Point(90, 129);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new Size(74, 28);
            this.ButtonCancel.TabIndex = 10;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new EventHandler(this.ButtonCancel_Click);

            this.ButtonDecrement.BackColor = SystemColors.Control;
            this.ButtonDecrement.Location = new Point(6, 129);
            this.ButtonDecrement.Name = "ButtonDecrement";
            this.ButtonDecrement.Size = new Size(74, 28);
            this.ButtonDecrement.TabIndex = 9;
            this.ButtonDecrement.Text = "Decrement";
            this.ButtonDecrement.UseVisualStyleBackColor = false;
            this.ButtonDecrement.Click += new EventHandler(this.ButtonDecrement_Click);

            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Target Block:";

            this.DataGridViewHexBlock.AllowUserToAddRows = false;
            this.DataGridViewHexBlock.AllowUserToDeleteRows = false;
            this.DataGridViewHexBlock.AllowUserToResizeColumns = false;
            this.DataGridViewHexBlock.AllowUserToResizeRows = false;
            this.DataGridViewHexBlock.AutoResize = true;
            this.DataGridViewHexBlock.BackgroundColor = Color.White;
            this.DataGridViewHexBlock.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexBlock.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexBlock.ColumnHeadersVisible = false;
            this.DataGridViewHexBlock.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexBlock.HexGridDisplayMode = default(DataGridViewHex.HexGridMode);
            this.DataGridViewHexBlock.Location = new Point(79, 13);
            this.DataGridViewHexBlock.Name = "DataGridViewHexBlock";
            this.DataGridViewHexBlock.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexBlock.RowHeadersVisible = false;
            this.DataGridViewHexBlock.RowHeadersWidth = 50;
            this.DataGridViewHexBlock.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexBlock.ScrollBars = ScrollBars.Vertical;
            this.DataGridViewHexBlock.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexBlock.ShowCellErrors = false;
            this.DataGridViewHexBlock.ShowCellToolTips = false;
            this.DataGridViewHexBlock.ShowEditingIcon = false;
            this.DataGridViewHexBlock.ShowRowErrors = false;
            this.DataGridViewHexBlock.Size = new Size(32, 25);
            this.DataGridViewHexBlock.TabIndex = 6;
            this.DataGridViewHexBlock.UseColorScheme = true;
            this.DataGridViewHexBlock.EventEditEndAtLastCell += new DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexBlock_EventEditEndAtLastCell);

            this.groupBox2.Controls.Add(this.DataGridViewHexValue);
            this.groupBox2.Location = new Point(6, 54);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(158, 57);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Amount to Decrement (Hex)";

            this.DataGridViewHexValue.AllowUserToAddRows = false;
            this.DataGridViewHexValue.AllowUserToDeleteRows = false;
            this.DataGridViewHexValue.AllowUserToResizeColumns = false;
            this.DataGridViewHexValue.AllowUserToResizeRows = false;
            this.DataGridViewHexValue.AutoResize = true;
            this.DataGridViewHexValue.BackgroundColor = Color.White;
            this.DataGridViewHexValue.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexValue.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexValue.ColumnHeadersVisible = false;
            this.DataGridViewHexValue.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexValue.HexGridDisplayMode = default(DataGridViewHex.HexGridMode);
            this.DataGridViewHexValue.Location = new Point(13, 23);
            this.DataGridViewHexValue.Name = "DataGridViewHexValue";
            this.DataGridViewHexValue.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexValue.RowHeadersVisible = false;
            this.DataGridViewHexValue.RowHeadersWidth = 50;
            this.DataGridViewHexValue.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexValue.ScrollBars = ScrollBars.Vertical;
            this.DataGridViewHexValue.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexValue.ShowCellErrors = false;
            this.DataGridViewHexValue.ShowCellToolTips = false;
            this.DataGridViewHexValue.ShowEditingIcon = false;
            this.DataGridViewHexValue.ShowRowErrors = false;
            this.DataGridViewHexValue.Size = new Size(134, 25);
            this.DataGridViewHexValue.TabIndex = 0;
            this.DataGridViewHexValue.UseColorScheme = true;
            this.DataGridViewHexValue.EventEditEndAtLastCell += new DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexValue_EventEditEndAtLastCell);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Silver;
            this.ClientSize = new Size(170, 164);
            this.ControlBox = false;
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonDecrement);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DataGridViewHexBlock);
            this.Controls.Add(this.groupBox2);
            this.Name = "FormDecrementValue";
            this.Padding = new Padding(3);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Decrement Value";
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexBlock)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FormDecrementValue()
        {
            InitializeComponent();
            // The outcome is carried by _response from the button handlers, not by DialogResult.
            this.DialogResult = DialogResult.None;
            DataGridViewHexBlock.InitializeHexGrid(1, 1, 1);
            DataGridViewHexValue.InitializeHexGrid(1, 4, 4);
        }

        /// <summary>
        /// Only the first byte of the block grid's data is used as the block number.
        /// </summary>
        public byte SelectedTargetBlock { get { return DataGridViewHexBlock.GetHexData()[0]; } }
        public byte[] SelectedDecrementValue { get { return DataGridViewHexValue.GetHexData(); } }
        /// <summary>
        /// When editing ends at a grid's last cell, focus moves from the block grid to the value
        /// grid and then to Decrement, so entry can be finished from the keyboard.
        /// </summary>
        private void DataGridViewHexBlock_EventEditEndAtLastCell() { this.DataGridViewHexValue.Focus(); }
        private void DataGridViewHexValue_EventEditEndAtLastCell() { this.ButtonDecrement.Focus(); }

        private void ButtonDecrement_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Accept;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Cancel;
            Close();
        }

    }
}
