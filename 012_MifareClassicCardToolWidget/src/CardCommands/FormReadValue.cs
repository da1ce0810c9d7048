/*
 * Modal dialog that collects one target block number as a hex byte and records whether the user
 * chose Read or Cancel. The caller shows it with ShowDialog, then checks the inherited response
 * and reads SelectedTargetBlock. The buttons only set that response and close the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using RALNONO.Gui.CustomControls;

namespace MifareClassicCardToolWidget.CardCommands
{
    /// <summary>
    /// Display a dialog window letting the user specify the target block
    /// for a value block read.
    /// </summary>
    public class FormReadValue : FormNotifier
    {
        private System.Windows.Forms.Label label1;
        private DataGridViewHex DataGridViewHexBlock;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonRead;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.DataGridViewHexBlock = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonRead = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexBlock)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Target Block:";
            // 
            // DataGridViewHexBlock
            // 
            this.DataGridViewHexBlock.AllowUserToAddRows = false;
            this.DataGridViewHexBlock.AllowUserToDeleteRows = false;
            this.DataGridViewHexBlock.AllowUserToResizeColumns = false;
            this.DataGridViewHexBlock.AllowUserToResizeRows = false;
            this.DataGridViewHexBlock.AutoResize = true;
            this.DataGridViewHexBlock.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexBlock.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexBlock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexBlock.ColumnHeadersVisible = false;
            this.DataGridViewHexBlock.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexBlock.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexBlock.Location = new System.Drawing.Point(83, 12);
            this.DataGridViewHexBlock.Name = "DataGridViewHexBlock";
            this.DataGridViewHexBlock.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexBlock.RowHeadersVisible = false;
            this.DataGridViewHexBlock.RowHeadersWidth = 50;
            this.DataGridViewHexBlock.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexBlock.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewHexBlock.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexBlock.ShowCellErrors = false;
            this.DataGridViewHexBlock.ShowCellToolTips = false;
            this.DataGridViewHexBlock.ShowEditingIcon = false;
            this.DataGridViewHexBlock.ShowRowErrors = false;
            this.DataGridViewHexBlock.Size = new System.Drawing.Size(32, 25);
            this.DataGridViewHexBlock.TabIndex = 0;
            this.DataGridViewHexBlock.UseColorScheme = true;
            this.DataGridViewHexBlock.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexBlock_EventEditEndAtLastCell);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCancel.Location = new System.Drawing.Point(72, 53);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(56, 27);
            this.ButtonCancel.TabIndex = 2;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonRead
            // 
            this.ButtonRead.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonRead.Location = new System.Drawing.Point(10, 53);
            this.ButtonRead.Name = "ButtonRead";
            this.ButtonRead.Size = new System.Drawing.Size(56, 27);
            this.ButtonRead.TabIndex = 1;
            this.ButtonRead.Text = "Read";
            this.ButtonRead.UseVisualStyleBackColor = false;
            this.ButtonRead.Click += new System.EventHandler(this.ButtonRead_Click);
            // 
            // FormReadValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(136, 88);
            this.ControlBox = false;
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonRead);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DataGridViewHexBlock);
            this.Name = "FormReadValue";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Read Value";
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexBlock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        public FormReadValue()
        {
            InitializeComponent();
            // The grid must be set up after InitializeComponent, since the control only exists
            // once that method runs.
            this.DataGridViewHexBlock.InitializeHexGrid(1, 1, 1);
            this.DialogResult = DialogResult.None;
        }

        public byte SelectedTargetBlock
        {
            get
            {
                // Returns only the first byte of the grid's data; an entry of 0A yields block 10.
                return this.DataGridViewHexBlock.GetHexData()[0];
            }
        }

        private void DataGridViewHexBlock_EventEditEndAtLastCell()
        {
            this.ButtonRead.Focus();
        }

        #region Buttons
        private void ButtonRead_Click(object sender, EventArgs e)
        {
            // The response is set before Close because the caller reads it only after ShowDialog
            // returns.
            _response = USER_RESPONSE.Accept;
            this.Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Cancel;
            this.Close();
        }
        #endregion
    }
}
