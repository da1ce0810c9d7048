/*
 * A WinForms user control that shows the security counters of an ACOS3 security file. Its four
 * grids are built in InitializeComponent, then reconfigured in the constructor. Two grids show raw
 * record bytes, and two show eleven decimal counters with headers. Setting SelectedSecurityFile
 * refreshes all four grids and shows or hides the update link. Clicking that link hands the work
 * to the owning CExplorerTool.
 */
namespace Acos3ContactlessCardToolWidget.ExplorerTool
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using RALNONO.SmartCard.Acos3Combi;
    using RALNONO.Gui.CustomControls;

    public class CustomPanelSecurityCounters : UserControl
    {
        /// <summary>
        /// The owning tool, used only to carry out the clear request from the update link.
        /// </summary>
        private CExplorerTool controller;
        private DataGridViewHex DataGridViewHexCurrentCounters;
        private Label label1;
        private Label label29;
        private Panel PanelWorkspace;
        private DataGridViewHex DataGridViewHexStartingCounters;
        private DataGridViewHex DataGridViewHexCurrentCountersDetails;
        private DataGridViewHex DataGridViewHexStartingCountersDetails;
        private Label label2;
        private LinkLabel LinkLabelUpdate;
        /// <summary>
        /// Owns the four DataGridViewHex instances, which are built with it, so Dispose releases
        /// them through this container.
        /// </summary>
        private IContainer components = null;

        public CustomPanelSecurityCounters(CExplorerTool controller)
        {
            this.InitializeComponent();
            this.controller = controller;

            // Both detail grids get counters from fresh Acos3SecurityCounters objects, so they are
            // filled before any file is selected.
            this.initializeCountersGrid(this.DataGridViewHexCurrentCountersDetails, new Acos3SecurityCounters());
            this.initializeCountersGrid(this.DataGridViewHexStartingCountersDetails, new Acos3SecurityCounters());

            DataGridViewHexCurrentCounters.InitializeHexGrid(1, 8, 8);
            DataGridViewHexStartingCounters.InitializeHexGrid(1, 8, 8);
        }

        /// <summary>
        /// Write-only property; a null value throws at the first member access, before any grid
        /// changes.
        /// </summary>
        public Acos3SecurityFile SelectedSecurityFile
        {
            set
            {
                // The update link is offered only when the file's write access is not Never.
                if (value.WriteAccess == FILE_ACCESS.Never)
                    this.LinkLabelUpdate.Visible = false;
                else
                    this.LinkLabelUpdate.Visible = true;

                // The record numbering value is cast and used as an offset into Records. For
                // example, if it casts to 0, records 0, 10 and 11 are read.
                int fileRecordId = (int)value.RecordNumbering;

                this.DataGridViewHexCurrentCounters.SetHexData(value.Records[fileRecordId]);                
                this.DataGridViewHexCurrentCounters.SetHexData(value.Records[10 + fileRecordId]);                
                this.DataGridViewHexStartingCounters.SetHexData(value.Records[11 + fileRecordId]);

                this.initializeCountersGrid(this.DataGridViewHexCurrentCountersDetails, value.CurrentCounters);
                this.initializeCountersGrid(this.DataGridViewHexStartingCountersDetails, value.StartingCounters);
            }
        }

        /// <summary>
        /// Runs after setupCountersGrid, so it overrides that method's hex mode and hidden headers
        /// with decimal mode and visible headers.
        /// </summary>
        private void initializeCountersGrid(DataGridViewHex grid, Acos3SecurityCounters counters)
        {
            grid.AutoResize = false;
            grid.ColumnHeadersVisible = true;
            grid.RowHeadersVisible = false;
            grid.HexGridDisplayMode = DataGridViewHex.HexGridMode.Decimal;
            // The 11 here must cover column indexes 0 through 10, which are used below.
            grid.InitializeHexGrid(1, 11, 11);

            // The header order is not numeric (AC1, AC3, AC2, AC5, AC4). Header i labels element i
            // of the array below, so the two lists must be reordered together.
            grid.Columns[0].HeaderText = "AC1";
            grid.Columns[1].HeaderText = "AC3";
            grid.Columns[2].HeaderText = "AC2";
            grid.Columns[3].HeaderText = "AC5";
            grid.Columns[4].HeaderText = "AC4";
            grid.Columns[5].HeaderText = "IC";
            grid.Columns[6].HeaderText = "PIN";
            grid.Columns[7].HeaderText = "Kt";
            grid.Columns[8].HeaderText = "Krd";
            grid.Columns[9].HeaderText = "Kd";
            grid.Columns[10].HeaderText = "Kcr";
            
            grid.SetDecimalData(new int[] {
                                    Convert.ToInt32(counters.AC1),
                                    Convert.ToInt32(counters.AC3),
                                    Convert.ToInt32(counters.AC2),                            
                                    Convert.ToInt32(counters.AC5),
                                    Convert.ToInt32(counters.AC4),  
                                    Convert.ToInt32(counters.IC),
                                    Convert.ToInt32(counters.PIN),
                                    Convert.ToInt32(counters.TerminalKey),
                                    Convert.ToInt32(counters.RevokeDebitKey),
                                    Convert.ToInt32(counters.DebitKey),
                                    Convert.ToInt32(counters.CreditKey)
            });            
        }        

        private void LinkLabelUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The panel does not refresh itself here. Its grids change only when
            // SelectedSecurityFile is set again.
            this.controller.clearSecurityCounters();
        }        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shared designer setup for all four grids. The name selects the layout from the resource
        /// file and also becomes the control's Name.
        /// </summary>
        private void setupCountersGrid(DataGridViewHex grid, ComponentResourceManager resources, string name)
        {
            grid.AccessibleDescription = null;
            grid.AccessibleName = null;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeColumns = false;
            grid.AllowUserToResizeRows = false;
            resources.ApplyResources(grid, name);
            grid.AutoResize = true;
            grid.BackgroundColor = Color.White;
            grid.BackgroundImage = null;
            grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.ColumnHeadersVisible = false;
            grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            grid.Font = null;
            grid.HexGridDisplayMode = DataGridViewHex.HexGridMode.Hex;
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
        /// Each SuspendLayout and BeginInit is paired with a ResumeLayout and EndInit at the end.
        /// Children are added to PanelWorkspace and the control before layout resumes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomPanelSecurityCounters));
            this.label1 = new Label();
            this.label29 = new Label();
            this.PanelWorkspace = new Panel();
            this.label2 = new Label();
            this.DataGridViewHexStartingCountersDetails = new DataGridViewHex(this.components);
            this.DataGridViewHexCurrentCountersDetails = new DataGridViewHex(this.components);
            this.DataGridViewHexStartingCounters = new DataGridViewHex(this.components);
            this.DataGridViewHexCurrentCounters = new DataGridViewHex(this.components);
            this.LinkLabelUpdate = new LinkLabel();
            this.PanelWorkspace.SuspendLayout();
            ((ISupportInitialize)(this.DataGridViewHexStartingCountersDetails)).BeginInit();
            ((ISupportInitialize)(this.DataGridViewHexCurrentCountersDetails)).BeginInit();
            ((ISupportInitialize)(this.DataGridViewHexStartingCounters)).BeginInit();
            ((ISupportInitialize)(this.DataGridViewHexCurrentCounters)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label29
            // 
            this.label29.AccessibleDescription = null;
            this.label29.AccessibleName = null;
            resources.ApplyResources(this.label29, "label29");
            this.label29.BackColor = Color.White;
            this.label29.Name = "label29";
            // 
            // PanelWorkspace
            // 
            this.PanelWorkspace.AccessibleDescription = null;
            this.PanelWorkspace.AccessibleName = null;
            resources.ApplyResources(this.PanelWorkspace, "PanelWorkspace");
            this.PanelWorkspace.BackgroundImage = null;
            this.PanelWorkspace.Controls.Add(this.label2);
            this.PanelWorkspace.Controls.Add(this.DataGridViewHexStartingCountersDetails);
            this.PanelWorkspace.Controls.Add(this.DataGridViewHexCurrentCountersDetails);
            this.PanelWorkspace.Controls.Add(this.DataGridViewHexStartingCounters);
            this.PanelWorkspace.Controls.Add(this.DataGridViewHexCurrentCounters);
            this.PanelWorkspace.Controls.Add(this.label1);
            this.PanelWorkspace.Font = null;
            this.PanelWorkspace.Name = "PanelWorkspace";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // DataGridViewHexStartingCountersDetails
            // 
            this.setupCountersGrid(this.DataGridViewHexStartingCountersDetails, resources, "DataGridViewHexStartingCountersDetails");
            // 
            // DataGridViewHexCurrentCountersDetails
            // 
            this.setupCountersGrid(this.DataGridViewHexCurrentCountersDetails, resources, "DataGridViewHexCurrentCountersDetails");
            // 
            // DataGridViewHexStartingCounters
            // 
            this.setupCountersGrid(this.DataGridViewHexStartingCounters, resources, "DataGridViewHexStartingCounters");
            // 
            // DataGridViewHexCurrentCounters
            // 
            this.setupCountersGrid(this.DataGridViewHexCurrentCounters, resources, "DataGridViewHexCurrentCounters");
            // 
            // LinkLabelUpdate
            // 
            this.LinkLabelUpdate.AccessibleDescription = null;
            this.LinkLabelUpdate.AccessibleName = null;
            resources.ApplyResources(this.LinkLabelUpdate, "LinkLabelUpdate");
            this.LinkLabelUpdate.LinkColor = Color.Blue;
            this.LinkLabelUpdate.Name = "LinkLabelUpdate";
            this.LinkLabelUpdate.TabStop = true;
            this.LinkLabelUpdate.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabelUpdate_LinkClicked);
            // 
            // CustomPanelSecurityCounters
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = null;
            this.Controls.Add(this.LinkLabelUpdate);
            this.Controls.Add(this.PanelWorkspace);
            this.Controls.Add(this.label29);
            this.Name = "CustomPanelSecurityCounters";
            this.PanelWorkspace.ResumeLayout(false);
            ((ISupportInitialize)(this.DataGridViewHexStartingCountersDetails)).EndInit();
            ((ISupportInitialize)(this.DataGridViewHexCurrentCountersDetails)).EndInit();
            ((ISupportInitialize)(this.DataGridViewHexStartingCounters)).EndInit();
            ((ISupportInitialize)(this.DataGridViewHexCurrentCounters)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
