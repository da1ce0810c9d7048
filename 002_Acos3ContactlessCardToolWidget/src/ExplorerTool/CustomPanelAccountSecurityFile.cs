//----------------------------------------------------------------------------
// Description  : Contains the CustomPanelAccountSecurityFile Class code.
//				 - Displays all account security file values.
//----------------------------------------------------------------------------
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RALNONO.SmartCard.Acos3Combi;
using RALNONO.Gui.CustomControls;

namespace Acos3ContactlessCardToolWidget.ExplorerTool
{
    /// <summary>
    /// A WinForms user control that shows the eight key records of an ACOS3 account security file,
    /// each in its own hex grid, and offers an update link. The constructor builds the controls
    /// through InitializeComponent and then gives every grid the same InitializeHexGrid(1, 8, 0)
    /// setup. Assigning SelectedAccountSecurityFile decides whether the link is visible and copies
    /// the records into the grids. Clicking the link hands control to the CExplorerTool passed into
    /// the constructor, which is the only place that stored controller is used.
    /// </summary>
    public class CustomPanelAccountSecurityFile : System.Windows.Forms.UserControl
    {
		private System.Windows.Forms.Panel PanelData;
	
        private System.Windows.Forms.Label label15;
        private DataGridViewHex DataGridViewHexRevokeDebitKey;
        private System.Windows.Forms.Label label18;
        private DataGridViewHex DataGridViewHexCertifyKey;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private DataGridViewHex DataGridViewHexRightHalfCertifyKey;
        private System.Windows.Forms.Label label7;
        private DataGridViewHex DataGridViewHexRightHalfCreditKey;
        private System.Windows.Forms.Label label9;
        private DataGridViewHex DataGridViewHexRightHalfDebitKey;
        private System.Windows.Forms.Label label8;
        private DataGridViewHex DataGridViewHexCreditKey;
        private System.Windows.Forms.Label label2;
        private DataGridViewHex DataGridViewHexDebitKey;

        private Label label1;
        private LinkLabel LinkLabelUpdate;
	
		/// <summary>
		/// Assigned in the constructor after InitializeComponent has already wired the link handler
		/// that uses it.
		/// </summary>
		private CExplorerTool controller;
        private DataGridViewHex DataGridViewHexRightHalfRevokeDebitKey;

        private System.ComponentModel.IContainer components = null;

		public CustomPanelAccountSecurityFile(CExplorerTool controller)
		{
            InitializeComponent();
			this.controller = controller;

            // This must run after InitializeComponent, because SetUpHexGrid sets NumberOfColumns,
            // NumberOfRows and NumberOfEnabledCells to zero and would otherwise override this
            // setup.
            DataGridViewHexDebitKey.InitializeHexGrid(1, 8, 0);
            DataGridViewHexCreditKey.InitializeHexGrid(1, 8, 0);
            DataGridViewHexCertifyKey.InitializeHexGrid(1, 8, 0);
            DataGridViewHexRevokeDebitKey.InitializeHexGrid(1, 8, 0);
            DataGridViewHexRightHalfDebitKey.InitializeHexGrid(1, 8, 0);
            DataGridViewHexRightHalfCreditKey.InitializeHexGrid(1, 8, 0);
            DataGridViewHexRightHalfCertifyKey.InitializeHexGrid(1, 8, 0);
            DataGridViewHexRightHalfRevokeDebitKey.InitializeHexGrid(1, 8, 0);
        }

        /// <summary>
        /// The hex grids are created with this.components as their container, so disposing the
        /// container here releases them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and BeginInit is called on all eight grids before any property is
        /// set. EndInit and ResumeLayout then run in reverse order once every control has been
        /// added and configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPanelAccountSecurityFile));
            this.PanelData = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.DataGridViewHexRevokeDebitKey = new DataGridViewHex(this.components);
            this.label18 = new System.Windows.Forms.Label();
            this.DataGridViewHexCertifyKey = new DataGridViewHex(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.DataGridViewHexRightHalfRevokeDebitKey = new DataGridViewHex(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.DataGridViewHexRightHalfCertifyKey = new DataGridViewHex(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.DataGridViewHexRightHalfCreditKey = new DataGridViewHex(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.DataGridViewHexRightHalfDebitKey = new DataGridViewHex(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.DataGridViewHexCreditKey = new DataGridViewHex(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.DataGridViewHexDebitKey = new DataGridViewHex(this.components);
            this.LinkLabelUpdate = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();

            DataGridViewHex[] hexGrids = new DataGridViewHex[]
            {
                this.DataGridViewHexRevokeDebitKey,
                this.DataGridViewHexCertifyKey,
                this.DataGridViewHexRightHalfRevokeDebitKey,
                this.DataGridViewHexRightHalfCertifyKey,
                this.DataGridViewHexRightHalfCreditKey,
                this.DataGridViewHexRightHalfDebitKey,
                this.DataGridViewHexCreditKey,
                this.DataGridViewHexDebitKey
            };

            this.PanelData.SuspendLayout();
            foreach (DataGridViewHex grid in hexGrids)
                ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            this.SuspendLayout();
            // 
            // PanelData
            // 
            this.PanelData.AccessibleDescription = null;
            this.PanelData.AccessibleName = null;
            resources.ApplyResources(this.PanelData, "PanelData");
            this.PanelData.BackgroundImage = null;
            this.PanelData.Controls.Add(this.label15);
            this.PanelData.Controls.Add(this.DataGridViewHexRevokeDebitKey);
            this.PanelData.Controls.Add(this.label18);
            this.PanelData.Controls.Add(this.DataGridViewHexCertifyKey);
            this.PanelData.Controls.Add(this.label10);
            this.PanelData.Controls.Add(this.DataGridViewHexRightHalfRevokeDebitKey);
            this.PanelData.Controls.Add(this.label11);
            this.PanelData.Controls.Add(this.DataGridViewHexRightHalfCertifyKey);
            this.PanelData.Controls.Add(this.label7);
            this.PanelData.Controls.Add(this.DataGridViewHexRightHalfCreditKey);
            this.PanelData.Controls.Add(this.label9);
            this.PanelData.Controls.Add(this.DataGridViewHexRightHalfDebitKey);
            this.PanelData.Controls.Add(this.label8);
            this.PanelData.Controls.Add(this.DataGridViewHexCreditKey);
            this.PanelData.Controls.Add(this.label2);
            this.PanelData.Controls.Add(this.DataGridViewHexDebitKey);
            this.PanelData.Name = "PanelData";

            SetUpLabel(resources, this.label15, "label15");
            SetUpHexGrid(resources, this.DataGridViewHexRevokeDebitKey, "DataGridViewHexRevokeDebitKey");
            SetUpLabel(resources, this.label18, "label18");
            SetUpHexGrid(resources, this.DataGridViewHexCertifyKey, "DataGridViewHexCertifyKey");
            SetUpLabel(resources, this.label10, "label10");
            SetUpHexGrid(resources, this.DataGridViewHexRightHalfRevokeDebitKey, "DataGridViewHexRightHalfRevokeDebitKey");
            SetUpLabel(resources, this.label11, "label11");
            SetUpHexGrid(resources, this.DataGridViewHexRightHalfCertifyKey, "DataGridViewHexRightHalfCertifyKey");
            SetUpLabel(resources, this.label7, "label7");
            SetUpHexGrid(resources, this.DataGridViewHexRightHalfCreditKey, "DataGridViewHexRightHalfCreditKey");
            SetUpLabel(resources, this.label9, "label9");
            SetUpHexGrid(resources, this.DataGridViewHexRightHalfDebitKey, "DataGridViewHexRightHalfDebitKey");
            SetUpLabel(resources, this.label8, "label8");
            SetUpHexGrid(resources, this.DataGridViewHexCreditKey, "DataGridViewHexCreditKey");
            SetUpLabel(resources, this.label2, "label2");
            SetUpHexGrid(resources, this.DataGridViewHexDebitKey, "DataGridViewHexDebitKey");
            // 
            // LinkLabelUpdate
            // 
            this.LinkLabelUpdate.AccessibleDescription = null;
            this.LinkLabelUpdate.AccessibleName = null;
            resources.ApplyResources(this.LinkLabelUpdate, "LinkLabelUpdate");
            this.LinkLabelUpdate.LinkColor = System.Drawing.Color.Blue;
            this.LinkLabelUpdate.Name = "LinkLabelUpdate";
            this.LinkLabelUpdate.TabStop = true;
            this.LinkLabelUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelUpdate_LinkClicked);

            SetUpLabel(resources, this.label1, "label1");
            // 
            // CustomPanelAccountSecurityFile
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.LinkLabelUpdate);
            this.Controls.Add(this.PanelData);
            this.Controls.Add(this.label1);
            this.Font = null;
            this.Name = "CustomPanelAccountSecurityFile";
            this.PanelData.ResumeLayout(false);
            this.PanelData.PerformLayout();
            foreach (DataGridViewHex grid in hexGrids)
                ((System.ComponentModel.ISupportInitialize)grid).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// ApplyResources runs before BackColor, so every label ends up with a white background
        /// whatever the resource entry under the same name sets.
        /// </summary>
        private static void SetUpLabel(System.ComponentModel.ComponentResourceManager resources, Label label, string name)
        {
            label.AccessibleDescription = null;
            label.AccessibleName = null;
            resources.ApplyResources(label, name);
            label.BackColor = System.Drawing.Color.White;
            label.Name = name;
        }

        /// <summary>
        /// The grids are display-only for the user: editing is programmatic only, rows and columns
        /// cannot be added, deleted or resized, and headers are hidden.
        /// </summary>
        private static void SetUpHexGrid(System.ComponentModel.ComponentResourceManager resources, DataGridViewHex grid, string name)
        {
            grid.AccessibleDescription = null;
            grid.AccessibleName = null;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeColumns = false;
            grid.AllowUserToResizeRows = false;
            resources.ApplyResources(grid, name);
            grid.AutoResize = true;
            grid.BackgroundColor = System.Drawing.Color.White;
            grid.BackgroundImage = null;
            grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.ColumnHeadersVisible = false;
            grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            grid.Font = null;
            grid.HexGridDisplayMode = default(DataGridViewHex.HexGridMode);
            grid.Name = name;
            grid.NumberOfColumns = 0;
            grid.NumberOfEnabledCells = 0;
            grid.NumberOfRows = 0;
            grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            grid.RowHeadersVisible = false;
            grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            grid.ShowCellErrors = false;
            grid.ShowCellToolTips = false;
            grid.ShowEditingIcon = false;
            grid.ShowRowErrors = false;
            grid.UseColorScheme = true;
        }

        /// <summary>
        /// The property is write-only. The value is dereferenced without a null check, and Records
        /// must hold at least eight entries starting at the RecordNumbering offset.
        /// </summary>
        public Acos3AccountSecurityFile SelectedAccountSecurityFile
        {
            set 
            {
                // Check if user has write access to the file. This will be based on the security level of the currently selected
                // file versus the currently authenticated security level
                if (value.WriteAccess != default(FILE_ACCESS))
                    LinkLabelUpdate.Visible = true;
                else
                    LinkLabelUpdate.Visible = false;

                // RecordNumbering is used as the index of the first key record. If it casts to 1,
                // the debit key comes from Records[1] and the right-half revoke debit key from
                // Records[8], so nine entries are needed. If it casts to 0, Records[0] to
                // Records[7] are read.
                int recordNumbering = (int)value.RecordNumbering;

                // The four full keys come first, in the order debit, credit, certify, revoke
                // debit. The four right halves follow in the same order.
                DataGridViewHexDebitKey.SetHexData(value.Records[recordNumbering]);
                DataGridViewHexCreditKey.SetHexData(value.Records[1 + recordNumbering]);
                DataGridViewHexCertifyKey.SetHexData(value.Records[2 + recordNumbering]);
                DataGridViewHexRevokeDebitKey.SetHexData(value.Records[3 + recordNumbering]);
                DataGridViewHexRightHalfDebitKey.SetHexData(value.Records[4 + recordNumbering]);
                DataGridViewHexRightHalfCreditKey.SetHexData(value.Records[5 + recordNumbering]);
                DataGridViewHexRightHalfCertifyKey.SetHexData(value.Records[6 + recordNumbering]);
                DataGridViewHexRightHalfRevokeDebitKey.SetHexData(value.Records[7 + recordNumbering]);
            }
        }

        /// <summary>
        /// Only the call to the controller happens here. No values from the grids are passed along.
        /// </summary>
        private void LinkLabelUpdate_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            controller.createAccountFile();
        }
	}
}
