using System;
using System.Windows.Forms;

namespace MifareClassicCardToolWidget.CardCommands
{
	public class FormLoadKey : FormNotifier
	{
		
		#region Controls

		private System.Windows.Forms.Label label1;
		private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexKeyStructure;
		private System.Windows.Forms.Label label2;
		private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexKeyNumber;
		private System.Windows.Forms.GroupBox groupBox3;
		private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexKeyToLoad;
		private System.Windows.Forms.Button ButtonCancel;
		private System.Windows.Forms.Button ButtonLoad;
		private System.Windows.Forms.CheckBox CheckboxDefaultKeys;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion
	
		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public FormLoadKey()
		{
			InitializeComponent();

			// Set a default result
			this.DialogResult = DialogResult.None;

			// Initialize data grid views
			DataGridViewHexKeyNumber.InitializeHexGrid(1, 1, 1);
			DataGridViewHexKeyStructure.InitializeHexGrid(1, 1, 1);
			DataGridViewHexKeyToLoad.InitializeHexGrid(1, 6, 6);
		}
		#endregion

		#region Properties
		
		/// <summary>
		/// Property to get Key Structure selected by the user
		/// </summary>
		public byte SelectedKeyStructure
		{
			get
			{
				return DataGridViewHexKeyStructure.GetHexData()[0];
			}
		}

		/// <summary>
		/// Property to get Key Number selected by the user
		/// </summary>
		public byte SelectedKeyNumber
		{
			get
			{
				return DataGridViewHexKeyNumber.GetHexData()[0];
			}
		}

		/// <summary>
		/// Property to get Key To Load selected by the user
		/// </summary>
		public byte[] SelectedKeyToLoad
		{
			get
			{
				return DataGridViewHexKeyToLoad.GetHexData();
			}
		}

		#endregion

		#region User Methods

		/// <summary>
		/// Event Handler for Load button
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event argument.</param>
		private void ButtonLoad_Click(object sender, EventArgs e)
		{
			// Let the main window know that user entered values
			_response = USER_RESPONSE.Accept;
			this.Close();
		}

		/// <summary>
		/// Event Handler for Cancel button
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event argument.</param>
		private void ButtonCancel_Click(object sender, EventArgs e)
		{
			// Let the main window know that user clicked cancel
			_response = USER_RESPONSE.Cancel;
			this.Close();
		}

		/// <summary>
		///  Event Handler for when user finishes editing the last cell in the Key Structure datagridview
		/// </summary>
		private void DataGridViewHexKeyStructure_EventEditEndAtLastCell()
		{
			this.DataGridViewHexKeyNumber.Focus();
		}

		/// <summary>
		///  Event Handler for when user finishes editing the last cell in the Key Number datagridview
		/// </summary>
		private void DataGridViewHexKeyNumber_EventEditEndAtLastCell()
		{
			this.DataGridViewHexKeyToLoad.Focus();
		}

		/// <summary>
		/// Event Handler for when the user edits the last cell in the Key To Load datagridview
		/// </summary>
		private void DataGridViewHexKeyToLoad_EventEditEndAtLastCell()
		{
			this.ButtonLoad.Focus();
		}

		/// <summary>
		/// Event Handler for form load event
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event argument.</param>
		private void FormLoadKey_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Event Handler for when default key checkbox state changes
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event argument.</param>
		private void CheckboxDefaultKeys_CheckedChanged(object sender, EventArgs e)
		{
			if (CheckboxDefaultKeys.Checked)
			{
				byte[] defaultKey = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF};
				this.DataGridViewHexKeyToLoad.InitializeHexGrid(0);
				this.DataGridViewHexKeyToLoad.SetHexData(defaultKey);
			}
			else
			{
				this.DataGridViewHexKeyToLoad.InitializeHexGrid(6);
			}
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.DataGridViewHexKeyStructure = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.DataGridViewHexKeyNumber = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.CheckboxDefaultKeys = new System.Windows.Forms.CheckBox();
            this.DataGridViewHexKeyToLoad = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonLoad = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexKeyStructure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexKeyNumber)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexKeyToLoad)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Key Structure:";
            // 
            // DataGridViewHexKeyStructure
            // 
            this.DataGridViewHexKeyStructure.AllowUserToAddRows = false;
            this.DataGridViewHexKeyStructure.AllowUserToDeleteRows = false;
            this.DataGridViewHexKeyStructure.AllowUserToResizeColumns = false;
            this.DataGridViewHexKeyStructure.AllowUserToResizeRows = false;
            this.DataGridViewHexKeyStructure.AutoResize = true;
            this.DataGridViewHexKeyStructure.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexKeyStructure.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexKeyStructure.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexKeyStructure.ColumnHeadersVisible = false;
            this.DataGridViewHexKeyStructure.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexKeyStructure.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexKeyStructure.Location = new System.Drawing.Point(89, 12);
            this.DataGridViewHexKeyStructure.Name = "DataGridViewHexKeyStructure";
            this.DataGridViewHexKeyStructure.NumberOfColumns = 0;
            this.DataGridViewHexKeyStructure.NumberOfEnabledCells = 0;
            this.DataGridViewHexKeyStructure.NumberOfRows = 0;
            this.DataGridViewHexKeyStructure.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexKeyStructure.RowHeadersVisible = false;
            this.DataGridViewHexKeyStructure.RowHeadersWidth = 50;
            this.DataGridViewHexKeyStructure.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexKeyStructure.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewHexKeyStructure.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexKeyStructure.ShowCellErrors = false;
            this.DataGridViewHexKeyStructure.ShowCellToolTips = false;
            this.DataGridViewHexKeyStructure.ShowEditingIcon = false;
            this.DataGridViewHexKeyStructure.ShowRowErrors = false;
            this.DataGridViewHexKeyStructure.Size = new System.Drawing.Size(32, 25);
            this.DataGridViewHexKeyStructure.TabIndex = 0;
            this.DataGridViewHexKeyStructure.UseColorScheme = true;
            this.DataGridViewHexKeyStructure.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexKeyStructure_EventEditEndAtLastCell);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Key Number:";
            // 
            // DataGridViewHexKeyNumber
            // 
            this.DataGridViewHexKeyNumber.AllowUserToAddRows = false;
            this.DataGridViewHexKeyNumber.AllowUserToDeleteRows = false;
            this.DataGridViewHexKeyNumber.AllowUserToResizeColumns = false;
            this.DataGridViewHexKeyNumber.AllowUserToResizeRows = false;
            this.DataGridViewHexKeyNumber.AutoResize = true;
            this.DataGridViewHexKeyNumber.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexKeyNumber.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexKeyNumber.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexKeyNumber.ColumnHeadersVisible = false;
            this.DataGridViewHexKeyNumber.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexKeyNumber.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexKeyNumber.Location = new System.Drawing.Point(89, 43);
            this.DataGridViewHexKeyNumber.Name = "DataGridViewHexKeyNumber";
            this.DataGridViewHexKeyNumber.NumberOfColumns = 0;
            this.DataGridViewHexKeyNumber.NumberOfEnabledCells = 0;
            this.DataGridViewHexKeyNumber.NumberOfRows = 0;
            this.DataGridViewHexKeyNumber.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexKeyNumber.RowHeadersVisible = false;
            this.DataGridViewHexKeyNumber.RowHeadersWidth = 50;
            this.DataGridViewHexKeyNumber.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexKeyNumber.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewHexKeyNumber.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexKeyNumber.ShowCellErrors = false;
            this.DataGridViewHexKeyNumber.ShowCellToolTips = false;
            this.DataGridViewHexKeyNumber.ShowEditingIcon = false;
            this.DataGridViewHexKeyNumber.ShowRowErrors = false;
            this.DataGridViewHexKeyNumber.Size = new System.Drawing.Size(32, 25);
            this.DataGridViewHexKeyNumber.TabIndex = 1;
            this.DataGridViewHexKeyNumber.UseColorScheme = true;
            this.DataGridViewHexKeyNumber.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexKeyNumber_EventEditEndAtLastCell);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.CheckboxDefaultKeys);
            this.groupBox3.Controls.Add(this.DataGridViewHexKeyToLoad);
            this.groupBox3.Location = new System.Drawing.Point(9, 77);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(212, 72);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Key To Load";
            // 
            // CheckboxDefaultKeys
            // 
            this.CheckboxDefaultKeys.AutoSize = true;
            this.CheckboxDefaultKeys.Location = new System.Drawing.Point(39, 49);
            this.CheckboxDefaultKeys.Name = "CheckboxDefaultKeys";
            this.CheckboxDefaultKeys.Size = new System.Drawing.Size(139, 17);
            this.CheckboxDefaultKeys.TabIndex = 4;
            this.CheckboxDefaultKeys.Text = "Use default sector keys";
            this.CheckboxDefaultKeys.UseVisualStyleBackColor = true;
            this.CheckboxDefaultKeys.CheckedChanged += new System.EventHandler(this.CheckboxDefaultKeys_CheckedChanged);
            // 
            // DataGridViewHexKeyToLoad
            // 
            this.DataGridViewHexKeyToLoad.AllowUserToAddRows = false;
            this.DataGridViewHexKeyToLoad.AllowUserToDeleteRows = false;
            this.DataGridViewHexKeyToLoad.AllowUserToResizeColumns = false;
            this.DataGridViewHexKeyToLoad.AllowUserToResizeRows = false;
            this.DataGridViewHexKeyToLoad.AutoResize = true;
            this.DataGridViewHexKeyToLoad.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexKeyToLoad.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexKeyToLoad.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexKeyToLoad.ColumnHeadersVisible = false;
            this.DataGridViewHexKeyToLoad.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexKeyToLoad.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexKeyToLoad.Location = new System.Drawing.Point(8, 20);
            this.DataGridViewHexKeyToLoad.Name = "DataGridViewHexKeyToLoad";
            this.DataGridViewHexKeyToLoad.NumberOfColumns = 0;
            this.DataGridViewHexKeyToLoad.NumberOfEnabledCells = 0;
            this.DataGridViewHexKeyToLoad.NumberOfRows = 0;
            this.DataGridViewHexKeyToLoad.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexKeyToLoad.RowHeadersVisible = false;
            this.DataGridViewHexKeyToLoad.RowHeadersWidth = 50;
            this.DataGridViewHexKeyToLoad.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexKeyToLoad.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewHexKeyToLoad.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexKeyToLoad.ShowCellErrors = false;
            this.DataGridViewHexKeyToLoad.ShowCellToolTips = false;
            this.DataGridViewHexKeyToLoad.ShowEditingIcon = false;
            this.DataGridViewHexKeyToLoad.ShowRowErrors = false;
            this.DataGridViewHexKeyToLoad.Size = new System.Drawing.Size(198, 25);
            this.DataGridViewHexKeyToLoad.TabIndex = 3;
            this.DataGridViewHexKeyToLoad.UseColorScheme = true;
            this.DataGridViewHexKeyToLoad.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexKeyToLoad_EventEditEndAtLastCell);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCancel.Location = new System.Drawing.Point(118, 155);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(82, 33);
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonLoad
            // 
            this.ButtonLoad.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonLoad.Location = new System.Drawing.Point(30, 155);
            this.ButtonLoad.Name = "ButtonLoad";
            this.ButtonLoad.Size = new System.Drawing.Size(82, 33);
            this.ButtonLoad.TabIndex = 4;
            this.ButtonLoad.Text = "Load";
            this.ButtonLoad.UseVisualStyleBackColor = false;
            this.ButtonLoad.Click += new System.EventHandler(this.ButtonLoad_Click);
            // 
            // FormLoadKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(229, 195);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonLoad);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DataGridViewHexKeyNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DataGridViewHexKeyStructure);
            this.Name = "FormLoadKey";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Load Key";
            this.Load += new System.EventHandler(this.FormLoadKey_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexKeyStructure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexKeyNumber)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexKeyToLoad)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
