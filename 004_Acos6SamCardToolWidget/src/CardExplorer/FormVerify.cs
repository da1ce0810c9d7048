/*
 * Collects a PIN id, a PIN length and the PIN bytes through three hex grids, then reports whether
 * the user accepted or cancelled. The constructor prepares the grids. Finishing the length cell
 * resizes the PIN grid to that many bytes, and finishing the last PIN cell moves focus to the
 * verify button. Each button stores its choice in _response before closing, and the caller reads
 * the Selected properties afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Acos6SamCardToolWidget.CardExplorer;
using RALNONO.Gui.CustomControls;

namespace Acos6SamCardToolWidget.CardExplorer
{
	/// <summary>
	/// Summary description for FormVerify.
	/// </summary>
	public class FormVerify : FormNotifier
	{
		private CExplorerTool controller;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button ButtonCancel;
		private System.Windows.Forms.Button ButtonVerify;
		private System.Windows.Forms.Label label3;
		private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexLength;
		private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexPIN;
		private System.Windows.Forms.Label label1;
		private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexPinId;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        public FormVerify(CExplorerTool controller)
        {
            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();
            this.controller = controller;

            // The SelectedLength and SelectedPINId getters read only element 0 of these two grids.
            DataGridViewHexLength.InitializeHexGrid(1, 1, 1);
            DataGridViewHexPinId.InitializeHexGrid(1, 1, 1);
            InitializeDataGrid(this.DataGridViewHexPIN);


        }

        /// <summary>
        /// This value is also the size passed to the PIN grid when the length cell is finished.
        /// </summary>
        public byte SelectedLength
        {
            get
            {
                return this.DataGridViewHexLength.GetHexData()[0];
            }
        }

        public byte SelectedPINId
        {
            get
            {
                return this.DataGridViewHexPinId.GetHexData()[0];
            }
        }

        public byte[] SelectedPIN
        {
            get
            {
                return this.DataGridViewHexPIN.GetHexData();
            }
        }

        /// <summary>
        /// Shows 16 bytes per row, with column headers giving the offset within the row, so column
        /// 10 is headed "+0A". Longer PINs wrap onto further rows and scroll vertically.
        /// </summary>
        private void InitializeDataGrid(DataGridViewHex grid)
        {
            grid.ColumnHeadersVisible = true;
            grid.AutoSize = false;
            grid.AutoResize = false;
            grid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            grid.InitializeHexGrid(1, 16, 0);
            for (int i = 0; i < 16; i++)
                grid.Columns[i].HeaderText = "+" + i.ToString("X2");
        }

		private void ButtonAppend_Click(object sender, System.EventArgs e)
		{
            // The Verify button is wired to this handler. _response is set before Close so the
            // caller sees Accept once the form has closed.
            _response = USER_RESPONSE.Accept;
            this.Close();
		}

		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
            _response = USER_RESPONSE.Cancel;
            this.Close();		
        }

		private void DataGridViewHexLength_EventEditEndAtLastCell()
		{
			// For example, entering 08 in the length cell gives the PIN grid eight byte cells to
			// fill.
			DataGridViewHexPIN.InitializeHexGrid(this.SelectedLength);
		}

		private void DataGridViewHexData_EventEditEndAtLastCell()
		{
			ButtonVerify.Focus();
		}
	

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVerify));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.DataGridViewHexPinId = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.DataGridViewHexLength = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexPIN = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonVerify = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexPinId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexLength)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexPIN)).BeginInit();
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
            this.DataGridViewHexPinId.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexPinId.BackgroundImage = null;
            this.DataGridViewHexPinId.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexPinId.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexPinId.ColumnHeadersVisible = false;
            this.DataGridViewHexPinId.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexPinId.Font = null;
            this.DataGridViewHexPinId.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexPinId.Name = "DataGridViewHexPinId";
            this.DataGridViewHexPinId.NumberOfColumns = 0;
            this.DataGridViewHexPinId.NumberOfEnabledCells = 0;
            this.DataGridViewHexPinId.NumberOfRows = 0;
            this.DataGridViewHexPinId.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexPinId.RowHeadersVisible = false;
            this.DataGridViewHexPinId.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexPinId.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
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
            this.DataGridViewHexLength.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexLength.BackgroundImage = null;
            this.DataGridViewHexLength.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexLength.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexLength.ColumnHeadersVisible = false;
            this.DataGridViewHexLength.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexLength.Font = null;
            this.DataGridViewHexLength.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexLength.Name = "DataGridViewHexLength";
            this.DataGridViewHexLength.NumberOfColumns = 0;
            this.DataGridViewHexLength.NumberOfEnabledCells = 0;
            this.DataGridViewHexLength.NumberOfRows = 0;
            this.DataGridViewHexLength.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexLength.RowHeadersVisible = false;
            this.DataGridViewHexLength.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexLength.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexLength.ShowCellErrors = false;
            this.DataGridViewHexLength.ShowCellToolTips = false;
            this.DataGridViewHexLength.ShowEditingIcon = false;
            this.DataGridViewHexLength.ShowRowErrors = false;
            this.DataGridViewHexLength.UseColorScheme = true;
            this.DataGridViewHexLength.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexLength_EventEditEndAtLastCell);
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
            this.DataGridViewHexPIN.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexPIN.BackgroundImage = null;
            this.DataGridViewHexPIN.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexPIN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexPIN.ColumnHeadersVisible = false;
            this.DataGridViewHexPIN.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexPIN.Font = null;
            this.DataGridViewHexPIN.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexPIN.Name = "DataGridViewHexPIN";
            this.DataGridViewHexPIN.NumberOfColumns = 0;
            this.DataGridViewHexPIN.NumberOfEnabledCells = 0;
            this.DataGridViewHexPIN.NumberOfRows = 0;
            this.DataGridViewHexPIN.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexPIN.RowHeadersVisible = false;
            this.DataGridViewHexPIN.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexPIN.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexPIN.ShowCellErrors = false;
            this.DataGridViewHexPIN.ShowCellToolTips = false;
            this.DataGridViewHexPIN.ShowEditingIcon = false;
            this.DataGridViewHexPIN.ShowRowErrors = false;
            this.DataGridViewHexPIN.UseColorScheme = true;
            this.DataGridViewHexPIN.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexData_EventEditEndAtLastCell);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.AccessibleDescription = null;
            this.ButtonCancel.AccessibleName = null;
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCancel.BackgroundImage = null;
            this.ButtonCancel.Font = null;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonVerify
            // 
            this.ButtonVerify.AccessibleDescription = null;
            this.ButtonVerify.AccessibleName = null;
            resources.ApplyResources(this.ButtonVerify, "ButtonVerify");
            this.ButtonVerify.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonVerify.BackgroundImage = null;
            this.ButtonVerify.Font = null;
            this.ButtonVerify.Name = "ButtonVerify";
            this.ButtonVerify.UseVisualStyleBackColor = false;
            this.ButtonVerify.Click += new System.EventHandler(this.ButtonAppend_Click);
            // 
            // FormVerify
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonVerify);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = null;
            this.Icon = null;
            this.Name = "FormVerify";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexPinId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexLength)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexPIN)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
