/*
 * A modal dialog that collects a block number and a length, each entered as one hex byte, along
 * with a choice to show the data in ASCII. Read or Cancel sets _response and closes the form, and
 * the caller then reads the three Selected properties. Finishing an edit in the block grid moves
 * focus to the length grid, and finishing that one moves focus to Read.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using RALNONO.SmartCardReader.Pcsc;

namespace MifareClassicCardToolWidget.CardCommands
{
	/// <summary>
	/// Summary description for FormReadBlock.
	/// </summary>
	public class FormReadBlock : FormNotifier
	{
		private Label label1;
		private Label label2;
		private CheckBox CheckBoxShowInAscii;
		private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexBlock;
		private Button ButtonRead;
		private Button ButtonCancel;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexLength;
        private Label label3;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CheckBoxShowInAscii = new System.Windows.Forms.CheckBox();
            this.DataGridViewHexBlock = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.ButtonRead = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.DataGridViewHexLength = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexBlock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexLength)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Block To Read:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Show in ASCII:";
            // 
            // CheckBoxShowInAscii
            // 
            this.CheckBoxShowInAscii.AutoSize = true;
            this.CheckBoxShowInAscii.Location = new System.Drawing.Point(99, 80);
            this.CheckBoxShowInAscii.Name = "CheckBoxShowInAscii";
            this.CheckBoxShowInAscii.Size = new System.Drawing.Size(15, 14);
            this.CheckBoxShowInAscii.TabIndex = 2;
            this.CheckBoxShowInAscii.UseVisualStyleBackColor = true;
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
            this.DataGridViewHexBlock.Location = new System.Drawing.Point(99, 12);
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
            // ButtonRead
            // 
            this.ButtonRead.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonRead.Location = new System.Drawing.Point(16, 105);
            this.ButtonRead.Name = "ButtonRead";
            this.ButtonRead.Size = new System.Drawing.Size(56, 27);
            this.ButtonRead.TabIndex = 3;
            this.ButtonRead.Text = "Read";
            this.ButtonRead.UseVisualStyleBackColor = false;
            this.ButtonRead.Click += new System.EventHandler(this.ButtonRead_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCancel.Location = new System.Drawing.Point(78, 105);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(56, 27);
            this.ButtonCancel.TabIndex = 4;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // DataGridViewHexLength
            // 
            this.DataGridViewHexLength.AllowUserToAddRows = false;
            this.DataGridViewHexLength.AllowUserToDeleteRows = false;
            this.DataGridViewHexLength.AllowUserToResizeColumns = false;
            this.DataGridViewHexLength.AllowUserToResizeRows = false;
            this.DataGridViewHexLength.AutoResize = true;
            this.DataGridViewHexLength.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexLength.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexLength.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexLength.ColumnHeadersVisible = false;
            this.DataGridViewHexLength.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexLength.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexLength.Location = new System.Drawing.Point(99, 43);
            this.DataGridViewHexLength.Name = "DataGridViewHexLength";
            this.DataGridViewHexLength.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexLength.RowHeadersVisible = false;
            this.DataGridViewHexLength.RowHeadersWidth = 50;
            this.DataGridViewHexLength.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexLength.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewHexLength.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexLength.ShowCellErrors = false;
            this.DataGridViewHexLength.ShowCellToolTips = false;
            this.DataGridViewHexLength.ShowEditingIcon = false;
            this.DataGridViewHexLength.ShowRowErrors = false;
            this.DataGridViewHexLength.Size = new System.Drawing.Size(32, 25);
            this.DataGridViewHexLength.TabIndex = 1;
            this.DataGridViewHexLength.UseColorScheme = true;
            this.DataGridViewHexLength.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexLength_EventEditEndAtLastCell);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Length :";
            // 
            // FormReadBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(149, 139);
            this.ControlBox = false;
            this.Controls.Add(this.DataGridViewHexLength);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.DataGridViewHexBlock);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonRead);
            this.Controls.Add(this.CheckBoxShowInAscii);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "FormReadBlock";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Read Block";
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexBlock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// DialogResult is set to None because the buttons report the choice through _response, not
		/// through DialogResult.
		/// </summary>
		public FormReadBlock()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// default dialog result is cancel
			this.DialogResult = DialogResult.None;
			
			// initialize data grid
			DataGridViewHexBlock.InitializeHexGrid(1, 1, 1);
            DataGridViewHexLength.InitializeHexGrid(1, 1, 1);
		}
        public byte SelectedTargetBlock
        {
            get
            {
                // Returns the first byte of the grid's data. No range check against the card
                // layout is made here, so any value from 0x00 to 0xFF can be returned.
                return DataGridViewHexBlock.GetHexData()[0];
            }
        }
        public byte SelectedLength
        {
            get
            {
                // Also read as a single byte, so the length is limited to 0 to 255.
                return DataGridViewHexLength.GetHexData()[0];
            }
        }
		public bool SelectedShowInAscii
		{
			get
			{
				return CheckBoxShowInAscii.Checked;
			}
		}
		
		private void ButtonRead_Click(object sender, EventArgs e)
		{
			_response = USER_RESPONSE.Accept;
			// Close ends ShowDialog. The caller has to look at _response, because DialogResult is
			// left at None.
			this.Close();
		}

		private void ButtonCancel_Click(object sender, EventArgs e)
		{
			_response = USER_RESPONSE.Cancel;
			this.Close();
		}

		private void DataGridViewHexBlock_EventEditEndAtLastCell()
		{
            DataGridViewHexLength.Focus();
		}

        private void DataGridViewHexLength_EventEditEndAtLastCell()
        {
            ButtonRead.Focus();
        }
	}
}
