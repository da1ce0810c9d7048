/*
 * Collects the properties of a record-based elementary file through hex grids and a life-cycle
 * combo box, then builds the matching Acos6Sam file object. The constructor sizes the grids, fills
 * the life-cycle list and adjusts labels and fields for the file type it is given. That type is
 * stored and later decides which file class SelectedFileDefinition builds from the current grid
 * contents. The record-length grid changes meaning by type: it holds the PIN length for PIN files
 * and a fixed default for key files.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using RALNONO.SmartCard.Acos6Sam;
using RALNONO.Gui.CustomControls;

    namespace Acos6SamCardToolWidget {
    public class CustomPanelFilePropertiesRecordEF : UserControl {
        /// <summary>
        /// Set once in the constructor and read by both FormatDisplay and SelectedFileDefinition,
        /// so the layout and the object built always agree.
        /// </summary>
        private FILE_TYPE fileType;
        private GroupBox groupBox1;
        private Label label1;
        private DataGridViewHex DataGridViewHexFileID;
        private DataGridViewHex DataGridViewHexShortFileId;
        private Label label3;
        private Label label6;
        private ComboBox ComboBoxLifeCycleStates;
        /// <summary>
        /// Supplies localized strings from the UIMessages resources for the field labels and for
        /// the display text of the life-cycle entries.
        /// </summary>
        private ResourceManager locRM = new ResourceManager("Acos6SamCardToolWidget.UIMessages",
            System.Reflection.Assembly.GetExecutingAssembly());
        private Label label2;
        private DataGridViewHex DataGridViewHexNOR;
        private Label LabelMRL;
        private Label LabelNOR;
        private DataGridViewHex DataGridViewHexMRL;
        private Label label7;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because it creates the grids configured below. The
        /// file ID grid is set up differently from the three single-byte grids, and FormatDisplay
        /// runs last so its per-type values and grid settings are not replaced by the generic
        /// setup.
        /// </summary>
        public CustomPanelFilePropertiesRecordEF(FILE_TYPE fileType) {
            InitializeComponent();
            this.fileType = fileType;
            DataGridViewHexFileID.InitializeHexGrid(1, 2, 2);
            DataGridViewHexMRL.InitializeHexGrid(1, 1, 1);
            DataGridViewHexNOR.InitializeHexGrid(1, 1, 1);
            DataGridViewHexShortFileId.InitializeHexGrid(1, 1, 1);
            FillLifeCycleStates(ComboBoxLifeCycleStates);
            FormatDisplay(this.fileType);
        }
        /// <summary>
        /// Builds a new object from the grids on every read and takes only the first byte of each
        /// single-byte grid. It returns null for MF, DF and any type not listed. The cast of
        /// SelectedValue relies on FillLifeCycleStates having bound the enum column and preselected
        /// an entry.
        /// </summary>
        public Acos6SamFile SelectedFileDefinition {
            get {
                FileId fileId;
                Acos6SamFile file = null;
                switch (fileType) {
                
                    case FILE_TYPE.MF: /// Master File
                        break;
                    case FILE_TYPE.DF: /// Dedicated File
                        break;
                    // The four record types share one class, and fileType is passed to it so the
                    // object keeps the exact record structure.
                    case FILE_TYPE.Linear_Fixed_EF: /// (0x02) Linear Fixed
                    case FILE_TYPE.Cyclic_EF: /// (0x04) Cyclic
                    case FILE_TYPE.Linear_Variable_EF: /// (0x06) Linear Variable
                    case FILE_TYPE.Internal_Cyclic_EF:
                        fileId = new FileId(DataGridViewHexFileID.GetHexData());
                        RecordElementaryFile recordFile             =
                            new RecordElementaryFile(fileType, fileId)  {
                            LifeCycleStatus                         = (LIFE_CYCLE_STATUS) ComboBoxLifeCycleStates.SelectedValue,
                            MaximumRecordLength                     = DataGridViewHexMRL.GetHexData()[0],                                                              
                            NumberOfRecords                         = DataGridViewHexNOR.GetHexData()[0],
                            ShortFileId                             = DataGridViewHexShortFileId.GetHexData()[0],                                                        
                        };
                        file = recordFile;
                        break;
                    // This type uses its own class, and its constructor receives only the file ID.
                    case FILE_TYPE.Internal_Linear_Variable_EF:
                        fileId = new FileId(DataGridViewHexFileID.GetHexData());
                        InternalElementaryFile ibef = 
                            new InternalElementaryFile(fileId)  {
                            LifeCycleStatus                     = (LIFE_CYCLE_STATUS) ComboBoxLifeCycleStates.SelectedValue,
                            MaximumRecordLength                 = DataGridViewHexMRL.GetHexData()[0],                                                              
                            NumberOfRecords                     = DataGridViewHexNOR.GetHexData()[0],
                            ShortFileId                         = DataGridViewHexShortFileId.GetHexData()[0],                                                        
                        };
                        file = ibef;
                        break;
                    // The record-length grid is read here as the PIN length. The short file ID is
                    // not read back and keeps the default that FormatDisplay showed.
                    case FILE_TYPE.PIN_File: /// 0xF0
                        fileId = new FileId(DataGridViewHexFileID.GetHexData());
                        PinFile pinFile = new PinFile(fileId) {
                            LifeCycleStatus     = (LIFE_CYCLE_STATUS)ComboBoxLifeCycleStates.SelectedValue,
                            NumberOfRecords     = DataGridViewHexNOR.GetHexData()[0],
                            PINLength           = DataGridViewHexMRL.GetHexData()[0]
                        };
                        file = pinFile;
                        break;
                    // Only the record count and life-cycle state come from the user. The short
                    // file ID and record length stay at the KeyFile defaults.
                    case FILE_TYPE.Key_File: /// 0xF1
                        fileId = new FileId(DataGridViewHexFileID.GetHexData());
                        KeyFile keyFile = new KeyFile(fileId) {
                            LifeCycleStatus = (LIFE_CYCLE_STATUS)ComboBoxLifeCycleStates.SelectedValue,
                            NumberOfRecords = DataGridViewHexNOR.GetHexData()[0]          
                        };
                        file = keyFile;
                        break;
                }
                return file;
            }
        }
        /// <summary>
        /// Detaches any earlier data source before rebinding. Each row pairs an enum value with its
        /// localized text, and ValueMember makes SelectedValue return the enum. Index 0 selects
        /// Creation by default. The Terminated entry uses the "Termination" resource key.
        /// </summary>
        private void FillLifeCycleStates(ComboBox cbo) {
            cbo.DataSource = null;
            DataTable lifeCycleDT = new DataTable();
            lifeCycleDT.Columns.Add("Value", typeof (LIFE_CYCLE_STATUS));
            lifeCycleDT.Columns.Add("Display", typeof (string));
            lifeCycleDT.Rows.Add(LIFE_CYCLE_STATUS.Creation, locRM.GetString("Creation"));
            lifeCycleDT.Rows.Add(LIFE_CYCLE_STATUS.Initialization, locRM.GetString("Initialization"));
            lifeCycleDT.Rows.Add(LIFE_CYCLE_STATUS.Activated, locRM.GetString("Activated"));
            lifeCycleDT.Rows.Add(LIFE_CYCLE_STATUS.Deactivated, locRM.GetString("Deactivated"));
            lifeCycleDT.Rows.Add(LIFE_CYCLE_STATUS.Terminated, locRM.GetString("Termination"));
            lifeCycleDT.AcceptChanges();
            cbo.DataSource = lifeCycleDT;
            cbo.ValueMember = "Value";
            cbo.DisplayMember = "Display";
            cbo.SelectedIndex = 0;
        }
        /// <summary>
        /// For PIN and key files, a temporary file with FileId(0, 0) is created only to read its
        /// default short file ID, and for key files its record length too. These defaults are
        /// written into the grids, which are then reinitialised with InitializeHexGrid(0, false).
        /// All other types keep the grids as the user fills them and get the generic labels.
        /// </summary>
        private void FormatDisplay(FILE_TYPE fileType) {
            switch (fileType) {
                case FILE_TYPE.PIN_File:
                    PinFile pinFile = new PinFile(new FileId(0, 0));
                    DataGridViewHexShortFileId.SetHexData(new []{pinFile.ShortFileId});
                    DataGridViewHexShortFileId.InitializeHexGrid(0, false);
                    LabelNOR.Text = locRM.GetString("NoofPINRecords");
                    LabelMRL.Text = locRM.GetString("LengthofPIN");
                    break;
                case FILE_TYPE.Key_File:
                    KeyFile keyFile = new KeyFile(new FileId(0, 0));
                    DataGridViewHexShortFileId.SetHexData(new[] { keyFile.ShortFileId });
                    DataGridViewHexShortFileId.InitializeHexGrid(0, false);
                    DataGridViewHexMRL.SetHexData(new[] { keyFile.MaximumRecordLength });
                    DataGridViewHexMRL.InitializeHexGrid(0, false);
                    LabelNOR.Text = locRM.GetString("NoofKeyRecords");
                    LabelMRL.Text = locRM.GetString("LengthofKeyRecord");
                    break;
                default:
                    LabelNOR.Text = locRM.GetString("NoofRecords");
                    LabelMRL.Text = locRM.GetString("MaxRecordLength");
                    break;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The four hex grids are constructed with this container, so disposing it releases
            // them along with the control.
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// Designer setup: layout and texts come from the component resources. Every hex grid hides
        /// its headers, edits only programmatically and starts with zero rows and columns until the
        /// constructor calls InitializeHexGrid.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPanelFilePropertiesRecordEF));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.LabelMRL = new System.Windows.Forms.Label();
            this.LabelNOR = new System.Windows.Forms.Label();
            this.DataGridViewHexMRL = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.DataGridViewHexNOR = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.ComboBoxLifeCycleStates = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.DataGridViewHexShortFileId = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.DataGridViewHexFileID = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexMRL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexNOR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexShortFileId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexFileID)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.LabelMRL);
            this.groupBox1.Controls.Add(this.LabelNOR);
            this.groupBox1.Controls.Add(this.DataGridViewHexMRL);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.DataGridViewHexNOR);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.ComboBoxLifeCycleStates);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.DataGridViewHexShortFileId);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.DataGridViewHexFileID);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // LabelMRL
            // 
            resources.ApplyResources(this.LabelMRL, "LabelMRL");
            this.LabelMRL.Name = "LabelMRL";
            // 
            // LabelNOR
            // 
            resources.ApplyResources(this.LabelNOR, "LabelNOR");
            this.LabelNOR.Name = "LabelNOR";
            // 
            // DataGridViewHexMRL
            // 
            this.DataGridViewHexMRL.AllowUserToAddRows = false;
            this.DataGridViewHexMRL.AllowUserToDeleteRows = false;
            this.DataGridViewHexMRL.AllowUserToResizeColumns = false;
            this.DataGridViewHexMRL.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexMRL, "DataGridViewHexMRL");
            this.DataGridViewHexMRL.AutoResize = true;
            this.DataGridViewHexMRL.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexMRL.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexMRL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexMRL.ColumnHeadersVisible = false;
            this.DataGridViewHexMRL.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexMRL.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexMRL.Name = "DataGridViewHexMRL";
            this.DataGridViewHexMRL.NumberOfColumns = 0;
            this.DataGridViewHexMRL.NumberOfEnabledCells = 0;
            this.DataGridViewHexMRL.NumberOfRows = 0;
            this.DataGridViewHexMRL.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexMRL.RowHeadersVisible = false;
            this.DataGridViewHexMRL.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexMRL.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexMRL.ShowCellErrors = false;
            this.DataGridViewHexMRL.ShowCellToolTips = false;
            this.DataGridViewHexMRL.ShowEditingIcon = false;
            this.DataGridViewHexMRL.ShowRowErrors = false;
            this.DataGridViewHexMRL.UseColorScheme = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // DataGridViewHexNOR
            // 
            this.DataGridViewHexNOR.AllowUserToAddRows = false;
            this.DataGridViewHexNOR.AllowUserToDeleteRows = false;
            this.DataGridViewHexNOR.AllowUserToResizeColumns = false;
            this.DataGridViewHexNOR.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexNOR, "DataGridViewHexNOR");
            this.DataGridViewHexNOR.AutoResize = true;
            this.DataGridViewHexNOR.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexNOR.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexNOR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexNOR.ColumnHeadersVisible = false;
            this.DataGridViewHexNOR.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexNOR.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexNOR.Name = "DataGridViewHexNOR";
            this.DataGridViewHexNOR.NumberOfColumns = 0;
            this.DataGridViewHexNOR.NumberOfEnabledCells = 0;
            this.DataGridViewHexNOR.NumberOfRows = 0;
            this.DataGridViewHexNOR.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexNOR.RowHeadersVisible = false;
            this.DataGridViewHexNOR.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexNOR.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexNOR.ShowCellErrors = false;
            this.DataGridViewHexNOR.ShowCellToolTips = false;
            this.DataGridViewHexNOR.ShowEditingIcon = false;
            this.DataGridViewHexNOR.ShowRowErrors = false;
            this.DataGridViewHexNOR.UseColorScheme = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ComboBoxLifeCycleStates
            // 
            resources.ApplyResources(this.ComboBoxLifeCycleStates, "ComboBoxLifeCycleStates");
            this.ComboBoxLifeCycleStates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxLifeCycleStates.FormattingEnabled = true;
            this.ComboBoxLifeCycleStates.Name = "ComboBoxLifeCycleStates";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // DataGridViewHexShortFileId
            // 
            this.DataGridViewHexShortFileId.AllowUserToAddRows = false;
            this.DataGridViewHexShortFileId.AllowUserToDeleteRows = false;
            this.DataGridViewHexShortFileId.AllowUserToResizeColumns = false;
            this.DataGridViewHexShortFileId.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexShortFileId, "DataGridViewHexShortFileId");
            this.DataGridViewHexShortFileId.AutoResize = true;
            this.DataGridViewHexShortFileId.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexShortFileId.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexShortFileId.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexShortFileId.ColumnHeadersVisible = false;
            this.DataGridViewHexShortFileId.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexShortFileId.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexShortFileId.Name = "DataGridViewHexShortFileId";
            this.DataGridViewHexShortFileId.NumberOfColumns = 0;
            this.DataGridViewHexShortFileId.NumberOfEnabledCells = 0;
            this.DataGridViewHexShortFileId.NumberOfRows = 0;
            this.DataGridViewHexShortFileId.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexShortFileId.RowHeadersVisible = false;
            this.DataGridViewHexShortFileId.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexShortFileId.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexShortFileId.ShowCellErrors = false;
            this.DataGridViewHexShortFileId.ShowCellToolTips = false;
            this.DataGridViewHexShortFileId.ShowEditingIcon = false;
            this.DataGridViewHexShortFileId.ShowRowErrors = false;
            this.DataGridViewHexShortFileId.UseColorScheme = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // DataGridViewHexFileID
            // 
            this.DataGridViewHexFileID.AllowUserToAddRows = false;
            this.DataGridViewHexFileID.AllowUserToDeleteRows = false;
            this.DataGridViewHexFileID.AllowUserToResizeColumns = false;
            this.DataGridViewHexFileID.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexFileID, "DataGridViewHexFileID");
            this.DataGridViewHexFileID.AutoResize = true;
            this.DataGridViewHexFileID.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexFileID.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexFileID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexFileID.ColumnHeadersVisible = false;
            this.DataGridViewHexFileID.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexFileID.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexFileID.Name = "DataGridViewHexFileID";
            this.DataGridViewHexFileID.NumberOfColumns = 0;
            this.DataGridViewHexFileID.NumberOfEnabledCells = 0;
            this.DataGridViewHexFileID.NumberOfRows = 0;
            this.DataGridViewHexFileID.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexFileID.RowHeadersVisible = false;
            this.DataGridViewHexFileID.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexFileID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexFileID.ShowCellErrors = false;
            this.DataGridViewHexFileID.ShowCellToolTips = false;
            this.DataGridViewHexFileID.ShowEditingIcon = false;
            this.DataGridViewHexFileID.ShowRowErrors = false;
            this.DataGridViewHexFileID.UseColorScheme = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // CustomPanelFilePropertiesRecordEF
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.groupBox1);
            this.Name = "CustomPanelFilePropertiesRecordEF";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexMRL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexNOR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexShortFileId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexFileID)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
