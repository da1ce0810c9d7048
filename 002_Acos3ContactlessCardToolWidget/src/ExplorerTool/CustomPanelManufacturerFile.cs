/*
 * Shows one card manufacturer file for viewing: two of its records in hex grids, its fuse and
 * inquire-account-MAC flags in check boxes, and a localized label for its record numbering. A
 * caller fills the display by assigning SelectedManufacturerFile. The constructor must have run
 * first, because it sizes both grids before any data is set. The update link passes control back
 * to the CExplorerTool given at construction through editManufacturerFile, and the link is hidden
 * whenever the shown file's write access is Never. The designer code builds the control tree and
 * pulls sizes and texts from the class's resources.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RALNONO.SmartCard.Acos3Combi;
using RALNONO.Gui.CustomControls;

namespace Acos3ContactlessCardToolWidget.ExplorerTool
{
	/// <summary>
	/// Keeps no copy of the assigned file; after SelectedManufacturerFile is set, the only state
	/// left is what its controls show.
	/// </summary>
	public class CustomPanelManufacturerFile : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Set once in the constructor and used only to forward edit requests from the update link;
		/// a null controller would fail only when the link is clicked.
		/// </summary>
		private CExplorerTool controller;

		private System.Windows.Forms.Panel PanelData;

		private System.Windows.Forms.Label label3;
		private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRecord2;
		private System.Windows.Forms.Label label2;
		private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRecord1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox CheckBoxFuse;
		private System.Windows.Forms.CheckBox CheckBoxInqAccMac;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.LinkLabel LinkLabelUpdate;

		/// <summary>
		/// Looks up the record numbering texts in the UIMessages resource set of this assembly;
		/// GetString returns null for a missing key, which leaves the label blank.
		/// </summary>
		private System.Resources.ResourceManager localResource = new System.Resources.ResourceManager("Acos3ContactlessCardToolWidget.UIMessages", System.Reflection.Assembly.GetExecutingAssembly());

		private System.Windows.Forms.Label LabelRecordNumbering;
        private System.Windows.Forms.Label label4;

		/// <summary>
		/// Both hex grids receive this container when they are created, and it is disposed in
		/// Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the controls first, because the grids exist only after InitializeComponent, and
		/// then stores the controller.
		/// </summary>
		public CustomPanelManufacturerFile ( CExplorerTool controller )
		{
			InitializeComponent();
			this.controller = controller;

			// The designer leaves the grids' row, column and enabled-cell counts at zero, so each
			// grid is given its shape here, before SelectedManufacturerFile loads bytes into it.
			DataGridViewHexRecord1.InitializeHexGrid(1, 8, 0);
			DataGridViewHexRecord2.InitializeHexGrid(1, 8, 0);
		}

		/// <summary>
		/// Write-only: the values are copied into the controls and the object is not kept, so later
		/// changes to it do not show until it is assigned again. A null value throws on the first
		/// member access.
		/// </summary>
		public Acos3ManufacturerFile SelectedManufacturerFile
		{
			set
			{
				// Files that can never be written get no update link, so the controller's edit
				// path cannot be started for them from this panel.
				if(value.WriteAccess == FILE_ACCESS.Never)
					LinkLabelUpdate.Visible = false;
				else
					LinkLabelUpdate.Visible = true;

				// The record numbering, cast to int, picks the first record shown, and the second
				// grid takes the record after it. Example: a numbering whose int value is 1 shows
				// Records[1] and Records[2]. Records must hold at least that value plus two
				// entries, or the index is out of range.
				DataGridViewHexRecord1.SetHexData(value.Records[(int)value.RecordNumbering]);
				DataGridViewHexRecord2.SetHexData(value.Records[1 + (int)value.RecordNumbering]);

				CheckBoxFuse.Checked = value.FuseIsBlown;
				CheckBoxInqAccMac.Checked = value.InquireAccountMAC;

				// Any numbering other than Index0 falls to the second text, so every other enum
				// member gets the Index11N label.
				if(value.RecordNumbering == RECORD_NUMBERING.Index0)
					LabelRecordNumbering.Text = localResource.GetString("Index00N1");
				else
					LabelRecordNumbering.Text = localResource.GetString("Index11N");

			}
		}

		/// <summary>
		/// Does no editing itself; the controller decides what editing the manufacturer file means.
		/// </summary>
		private void LinkLabelUpdate_LinkClicked ( object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e )
		{
			controller.editManufacturerFile();
		}

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose; when disposing is false
			// they are left alone.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base call disposes the child controls added in InitializeComponent.
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
			// Created first because both hex grids take it in their constructors.
			this.components = new System.ComponentModel.Container();
			// Supplies localized sizes, positions and texts from this class's resources for each
			// ApplyResources call below.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPanelManufacturerFile));
			this.PanelData = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.LabelRecordNumbering = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.CheckBoxFuse = new System.Windows.Forms.CheckBox();
			this.CheckBoxInqAccMac = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.DataGridViewHexRecord2 = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
			this.label2 = new System.Windows.Forms.Label();
			this.DataGridViewHexRecord1 = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.LinkLabelUpdate = new System.Windows.Forms.LinkLabel();
			// Layout is suspended on each container and the grids are put into initialization, so
			// the many property sets below do not trigger repeated layouts. Each one is resumed or
			// ended at the bottom.
			this.PanelData.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord1)).BeginInit();
			this.SuspendLayout();
			// 
			// PanelData
			// 
			this.PanelData.AccessibleDescription = null;
			this.PanelData.AccessibleName = null;
			resources.ApplyResources(this.PanelData, "PanelData");
			this.PanelData.BackgroundImage = null;
			// The two grids and their captions sit inside PanelData, while the flags sit in
			// groupBox2, which is itself inside PanelData.
			this.PanelData.Controls.Add(this.groupBox2);
			this.PanelData.Controls.Add(this.label3);
			this.PanelData.Controls.Add(this.DataGridViewHexRecord2);
			this.PanelData.Controls.Add(this.label2);
			this.PanelData.Controls.Add(this.DataGridViewHexRecord1);
			this.PanelData.Name = "PanelData";
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.LabelRecordNumbering);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.CheckBoxFuse);
			this.groupBox2.Controls.Add(this.CheckBoxInqAccMac);
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// LabelRecordNumbering
			// 
			this.LabelRecordNumbering.AccessibleDescription = null;
			this.LabelRecordNumbering.AccessibleName = null;
			resources.ApplyResources(this.LabelRecordNumbering, "LabelRecordNumbering");
			this.LabelRecordNumbering.BackColor = System.Drawing.Color.White;
			this.LabelRecordNumbering.Name = "LabelRecordNumbering";
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.BackColor = System.Drawing.Color.White;
			this.label4.Name = "label4";
			// 
			// CheckBoxFuse
			// 
			this.CheckBoxFuse.AccessibleDescription = null;
			this.CheckBoxFuse.AccessibleName = null;
			resources.ApplyResources(this.CheckBoxFuse, "CheckBoxFuse");
			this.CheckBoxFuse.BackgroundImage = null;
			this.CheckBoxFuse.Font = null;
			this.CheckBoxFuse.Name = "CheckBoxFuse";
			this.CheckBoxFuse.UseVisualStyleBackColor = true;
			// 
			// CheckBoxInqAccMac
			// 
			this.CheckBoxInqAccMac.AccessibleDescription = null;
			this.CheckBoxInqAccMac.AccessibleName = null;
			resources.ApplyResources(this.CheckBoxInqAccMac, "CheckBoxInqAccMac");
			this.CheckBoxInqAccMac.BackgroundImage = null;
			this.CheckBoxInqAccMac.Font = null;
			this.CheckBoxInqAccMac.Name = "CheckBoxInqAccMac";
			this.CheckBoxInqAccMac.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.Color.White;
			this.label3.Name = "label3";
			// 
			// DataGridViewHexRecord2
			// 
			this.DataGridViewHexRecord2.AccessibleDescription = null;
			this.DataGridViewHexRecord2.AccessibleName = null;
			// Users cannot add, delete or resize rows and columns, so the grid keeps the shape
			// given by InitializeHexGrid in the constructor.
			this.DataGridViewHexRecord2.AllowUserToAddRows = false;
			this.DataGridViewHexRecord2.AllowUserToDeleteRows = false;
			this.DataGridViewHexRecord2.AllowUserToResizeColumns = false;
			this.DataGridViewHexRecord2.AllowUserToResizeRows = false;
			resources.ApplyResources(this.DataGridViewHexRecord2, "DataGridViewHexRecord2");
			this.DataGridViewHexRecord2.AutoResize = true;
			this.DataGridViewHexRecord2.BackgroundColor = System.Drawing.Color.White;
			this.DataGridViewHexRecord2.BackgroundImage = null;
			// Copying cells puts only the cell values on the clipboard, without header text.
			this.DataGridViewHexRecord2.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.DataGridViewHexRecord2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataGridViewHexRecord2.ColumnHeadersVisible = false;
			// Editing starts only when code begins it, not when a user clicks or types into a
			// cell.
			this.DataGridViewHexRecord2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.DataGridViewHexRecord2.Font = null;
			this.DataGridViewHexRecord2.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
			this.DataGridViewHexRecord2.Name = "DataGridViewHexRecord2";
			// These zero counts are replaced when the constructor calls InitializeHexGrid.
			this.DataGridViewHexRecord2.NumberOfColumns = 0;
			this.DataGridViewHexRecord2.NumberOfEnabledCells = 0;
			this.DataGridViewHexRecord2.NumberOfRows = 0;
			this.DataGridViewHexRecord2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.DataGridViewHexRecord2.RowHeadersVisible = false;
			this.DataGridViewHexRecord2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.DataGridViewHexRecord2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.DataGridViewHexRecord2.ShowCellErrors = false;
			this.DataGridViewHexRecord2.ShowCellToolTips = false;
			this.DataGridViewHexRecord2.ShowEditingIcon = false;
			this.DataGridViewHexRecord2.ShowRowErrors = false;
			this.DataGridViewHexRecord2.UseColorScheme = true;
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.White;
			this.label2.Name = "label2";
			// 
			// DataGridViewHexRecord1
			// 
			this.DataGridViewHexRecord1.AccessibleDescription = null;
			this.DataGridViewHexRecord1.AccessibleName = null;
			this.DataGridViewHexRecord1.AllowUserToAddRows = false;
			this.DataGridViewHexRecord1.AllowUserToDeleteRows = false;
			this.DataGridViewHexRecord1.AllowUserToResizeColumns = false;
			this.DataGridViewHexRecord1.AllowUserToResizeRows = false;
			resources.ApplyResources(this.DataGridViewHexRecord1, "DataGridViewHexRecord1");
			this.DataGridViewHexRecord1.AutoResize = true;
			this.DataGridViewHexRecord1.BackgroundColor = System.Drawing.Color.White;
			this.DataGridViewHexRecord1.BackgroundImage = null;
			this.DataGridViewHexRecord1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.DataGridViewHexRecord1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataGridViewHexRecord1.ColumnHeadersVisible = false;
			this.DataGridViewHexRecord1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.DataGridViewHexRecord1.Font = null;
			this.DataGridViewHexRecord1.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
			this.DataGridViewHexRecord1.Name = "DataGridViewHexRecord1";
			this.DataGridViewHexRecord1.NumberOfColumns = 0;
			this.DataGridViewHexRecord1.NumberOfEnabledCells = 0;
			this.DataGridViewHexRecord1.NumberOfRows = 0;
			this.DataGridViewHexRecord1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.DataGridViewHexRecord1.RowHeadersVisible = false;
			this.DataGridViewHexRecord1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.DataGridViewHexRecord1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.DataGridViewHexRecord1.ShowCellErrors = false;
			this.DataGridViewHexRecord1.ShowCellToolTips = false;
			this.DataGridViewHexRecord1.ShowEditingIcon = false;
			this.DataGridViewHexRecord1.ShowRowErrors = false;
			this.DataGridViewHexRecord1.UseColorScheme = true;
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.White;
			this.label1.Name = "label1";
			// 
			// LinkLabelUpdate
			// 
			this.LinkLabelUpdate.AccessibleDescription = null;
			this.LinkLabelUpdate.AccessibleName = null;
			resources.ApplyResources(this.LinkLabelUpdate, "LinkLabelUpdate");
			this.LinkLabelUpdate.LinkColor = System.Drawing.Color.Blue;
			this.LinkLabelUpdate.Name = "LinkLabelUpdate";
			this.LinkLabelUpdate.TabStop = true;
			// The only event wired in this control; it routes clicks on the update link to
			// LinkLabelUpdate_LinkClicked.
			this.LinkLabelUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelUpdate_LinkClicked);
			// 
			// CustomPanelManufacturerFile
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			// "$this" is the resource name for the user control itself, carrying its own size and
			// texts.
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = null;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			// The update link, the data panel and the caption label are the only direct children
			// of the control.
			this.Controls.Add(this.LinkLabelUpdate);
			this.Controls.Add(this.PanelData);
			this.Controls.Add(this.label1);
			this.Font = null;
			this.Name = "CustomPanelManufacturerFile";
			// ResumeLayout(false) followed by PerformLayout lays out each container once, after
			// all properties are set.
			this.PanelData.ResumeLayout(false);
			this.PanelData.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
