/*
 * Lets the user enter the properties of a dedicated file in a WinForms control and turns them into
 * a DedicatedFile. Four hex grids hold the file ID, short ID, SE file ID and FCI file ID, a text
 * box holds the name, and a drop-down holds the life-cycle state. The constructor sizes the grids
 * and fills the drop-down from localized strings. The SelectedFileDefinition property then reads
 * every input in one pass.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using RALNONO.SmartCard.Acos6Sam;
using RALNONO.Utilities;


namespace Acos6SamCardToolWidget
{
    public class CustomPanelFilePropertiesDF : UserControl
    {

        #region Designer-Generated Codes

        private GroupBox groupBox1;
        private Label label1;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexFileID;
        private Label label2;
        private Label label5;
        private Label label4;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexShortId;
        private Label label3;
        private Label label6;
        private ComboBox ComboBoxLifeCycleStates;
        private TextBox TextBoxDFName;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexSeFileId;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexFciFileId;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null until InitializeComponent runs, so it is checked before
            // disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPanelFilePropertiesDF));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.DataGridViewHexFciFileId = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
			this.DataGridViewHexSeFileId = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
			this.TextBoxDFName = new System.Windows.Forms.TextBox();
			this.ComboBoxLifeCycleStates = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.DataGridViewHexShortId = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.DataGridViewHexFileID = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexFciFileId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexSeFileId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexShortId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexFileID)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.DataGridViewHexFciFileId);
			this.groupBox1.Controls.Add(this.DataGridViewHexSeFileId);
			this.groupBox1.Controls.Add(this.TextBoxDFName);
			this.groupBox1.Controls.Add(this.ComboBoxLifeCycleStates);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.DataGridViewHexShortId);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.DataGridViewHexFileID);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// DataGridViewHexFciFileId
			// 
			this.DataGridViewHexFciFileId.AccessibleDescription = null;
			this.DataGridViewHexFciFileId.AccessibleName = null;
			this.DataGridViewHexFciFileId.AllowUserToAddRows = false;
			this.DataGridViewHexFciFileId.AllowUserToDeleteRows = false;
			this.DataGridViewHexFciFileId.AllowUserToResizeColumns = false;
			this.DataGridViewHexFciFileId.AllowUserToResizeRows = false;
			resources.ApplyResources(this.DataGridViewHexFciFileId, "DataGridViewHexFciFileId");
			this.DataGridViewHexFciFileId.AutoResize = true;
			this.DataGridViewHexFciFileId.BackgroundColor = System.Drawing.Color.White;
			this.DataGridViewHexFciFileId.BackgroundImage = null;
			this.DataGridViewHexFciFileId.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.DataGridViewHexFciFileId.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataGridViewHexFciFileId.ColumnHeadersVisible = false;
			this.DataGridViewHexFciFileId.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.DataGridViewHexFciFileId.Font = null;
			this.DataGridViewHexFciFileId.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
			this.DataGridViewHexFciFileId.Name = "DataGridViewHexFciFileId";
			this.DataGridViewHexFciFileId.NumberOfColumns = 0;
			this.DataGridViewHexFciFileId.NumberOfEnabledCells = 0;
			this.DataGridViewHexFciFileId.NumberOfRows = 0;
			this.DataGridViewHexFciFileId.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.DataGridViewHexFciFileId.RowHeadersVisible = false;
			this.DataGridViewHexFciFileId.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.DataGridViewHexFciFileId.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.DataGridViewHexFciFileId.ShowCellErrors = false;
			this.DataGridViewHexFciFileId.ShowCellToolTips = false;
			this.DataGridViewHexFciFileId.ShowEditingIcon = false;
			this.DataGridViewHexFciFileId.ShowRowErrors = false;
			this.DataGridViewHexFciFileId.UseColorScheme = true;
			// 
			// DataGridViewHexSeFileId
			// 
			this.DataGridViewHexSeFileId.AccessibleDescription = null;
			this.DataGridViewHexSeFileId.AccessibleName = null;
			this.DataGridViewHexSeFileId.AllowUserToAddRows = false;
			this.DataGridViewHexSeFileId.AllowUserToDeleteRows = false;
			this.DataGridViewHexSeFileId.AllowUserToResizeColumns = false;
			this.DataGridViewHexSeFileId.AllowUserToResizeRows = false;
			resources.ApplyResources(this.DataGridViewHexSeFileId, "DataGridViewHexSeFileId");
			this.DataGridViewHexSeFileId.AutoResize = true;
			this.DataGridViewHexSeFileId.BackgroundColor = System.Drawing.Color.White;
			this.DataGridViewHexSeFileId.BackgroundImage = null;
			this.DataGridViewHexSeFileId.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.DataGridViewHexSeFileId.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataGridViewHexSeFileId.ColumnHeadersVisible = false;
			this.DataGridViewHexSeFileId.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.DataGridViewHexSeFileId.Font = null;
			this.DataGridViewHexSeFileId.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
			this.DataGridViewHexSeFileId.Name = "DataGridViewHexSeFileId";
			this.DataGridViewHexSeFileId.NumberOfColumns = 0;
			this.DataGridViewHexSeFileId.NumberOfEnabledCells = 0;
			this.DataGridViewHexSeFileId.NumberOfRows = 0;
			this.DataGridViewHexSeFileId.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.DataGridViewHexSeFileId.RowHeadersVisible = false;
			this.DataGridViewHexSeFileId.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.DataGridViewHexSeFileId.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.DataGridViewHexSeFileId.ShowCellErrors = false;
			this.DataGridViewHexSeFileId.ShowCellToolTips = false;
			this.DataGridViewHexSeFileId.ShowEditingIcon = false;
			this.DataGridViewHexSeFileId.ShowRowErrors = false;
			this.DataGridViewHexSeFileId.UseColorScheme = true;
			// 
			// TextBoxDFName
			// 
			this.TextBoxDFName.AccessibleDescription = null;
			this.TextBoxDFName.AccessibleName = null;
			resources.ApplyResources(this.TextBoxDFName, "TextBoxDFName");
			this.TextBoxDFName.BackgroundImage = null;
			this.TextBoxDFName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxDFName.Font = null;
			this.TextBoxDFName.Name = "TextBoxDFName";
			// 
			// ComboBoxLifeCycleStates
			// 
			this.ComboBoxLifeCycleStates.AccessibleDescription = null;
			this.ComboBoxLifeCycleStates.AccessibleName = null;
			resources.ApplyResources(this.ComboBoxLifeCycleStates, "ComboBoxLifeCycleStates");
			this.ComboBoxLifeCycleStates.BackgroundImage = null;
			this.ComboBoxLifeCycleStates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxLifeCycleStates.Font = null;
			this.ComboBoxLifeCycleStates.FormattingEnabled = true;
			this.ComboBoxLifeCycleStates.Name = "ComboBoxLifeCycleStates";
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Font = null;
			this.label6.Name = "label6";
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Font = null;
			this.label5.Name = "label5";
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Font = null;
			this.label4.Name = "label4";
			// 
			// DataGridViewHexShortId
			// 
			this.DataGridViewHexShortId.AccessibleDescription = null;
			this.DataGridViewHexShortId.AccessibleName = null;
			this.DataGridViewHexShortId.AllowUserToAddRows = false;
			this.DataGridViewHexShortId.AllowUserToDeleteRows = false;
			this.DataGridViewHexShortId.AllowUserToResizeColumns = false;
			this.DataGridViewHexShortId.AllowUserToResizeRows = false;
			resources.ApplyResources(this.DataGridViewHexShortId, "DataGridViewHexShortId");
			this.DataGridViewHexShortId.AutoResize = true;
			this.DataGridViewHexShortId.BackgroundColor = System.Drawing.Color.White;
			this.DataGridViewHexShortId.BackgroundImage = null;
			this.DataGridViewHexShortId.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.DataGridViewHexShortId.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataGridViewHexShortId.ColumnHeadersVisible = false;
			this.DataGridViewHexShortId.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.DataGridViewHexShortId.Font = null;
			this.DataGridViewHexShortId.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
			this.DataGridViewHexShortId.Name = "DataGridViewHexShortId";
			this.DataGridViewHexShortId.NumberOfColumns = 0;
			this.DataGridViewHexShortId.NumberOfEnabledCells = 0;
			this.DataGridViewHexShortId.NumberOfRows = 0;
			this.DataGridViewHexShortId.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.DataGridViewHexShortId.RowHeadersVisible = false;
			this.DataGridViewHexShortId.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.DataGridViewHexShortId.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.DataGridViewHexShortId.ShowCellErrors = false;
			this.DataGridViewHexShortId.ShowCellToolTips = false;
			this.DataGridViewHexShortId.ShowEditingIcon = false;
			this.DataGridViewHexShortId.ShowRowErrors = false;
			this.DataGridViewHexShortId.UseColorScheme = true;
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Font = null;
			this.label3.Name = "label3";
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Font = null;
			this.label2.Name = "label2";
			// 
			// DataGridViewHexFileID
			// 
			this.DataGridViewHexFileID.AccessibleDescription = null;
			this.DataGridViewHexFileID.AccessibleName = null;
			this.DataGridViewHexFileID.AllowUserToAddRows = false;
			this.DataGridViewHexFileID.AllowUserToDeleteRows = false;
			this.DataGridViewHexFileID.AllowUserToResizeColumns = false;
			this.DataGridViewHexFileID.AllowUserToResizeRows = false;
			resources.ApplyResources(this.DataGridViewHexFileID, "DataGridViewHexFileID");
			this.DataGridViewHexFileID.AutoResize = true;
			this.DataGridViewHexFileID.BackgroundColor = System.Drawing.Color.White;
			this.DataGridViewHexFileID.BackgroundImage = null;
			this.DataGridViewHexFileID.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.DataGridViewHexFileID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataGridViewHexFileID.ColumnHeadersVisible = false;
			this.DataGridViewHexFileID.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.DataGridViewHexFileID.Font = null;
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
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// CustomPanelFilePropertiesDF
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Silver;
			this.BackgroundImage = null;
			this.Controls.Add(this.groupBox1);
			this.Name = "CustomPanelFilePropertiesDF";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexFciFileId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexSeFileId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexShortId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexFileID)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        public CustomPanelFilePropertiesDF()
        {
            InitializeComponent();

            this.TextBoxDFName.MaxLength = 16; //Adf Name can be at minimum 1 and at max 16 character in length
            this.TextBoxDFName.Text = string.Empty;

            // The short ID grid is set up differently from the three file-ID grids, and
            // SelectedFileDefinition reads only its first byte.
            DataGridViewHexFciFileId.InitializeHexGrid(1, 2, 2);
            DataGridViewHexFileID.InitializeHexGrid(1, 2, 2);
            DataGridViewHexSeFileId.InitializeHexGrid(1, 2, 2);
            DataGridViewHexShortId.InitializeHexGrid(1, 1, 1);

            // This runs last so the drop-down already has a selected value when
            // SelectedFileDefinition casts it.
            FillLifeCycleStates(ComboBoxLifeCycleStates);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// GetString returns null for a key missing from this resource set, which leaves that
        /// drop-down entry with blank text.
        /// </summary>
        private System.Resources.ResourceManager locRM = new System.Resources.ResourceManager("Acos6SamCardToolWidget.UIMessages", System.Reflection.Assembly.GetExecutingAssembly());

        public Acos6SamFile SelectedFileDefinition
        {
            get
            {
                // A new DedicatedFile is built on each read, so later edits to the controls never
                // change an object already returned.
                FileId fileId = new FileId(DataGridViewHexFileID.GetHexData());
                DedicatedFile df = new DedicatedFile(fileId);

                // A name of only spaces counts as empty and gives a null FileName. Any other name
                // is converted untrimmed, so surrounding spaces are kept in the hex.
                if (this.TextBoxDFName.Text.Trim().Length > 0) 
                    df.FileName = RALNONO.Utilities.Utilities.asciiToHex(this.TextBoxDFName.Text);
                else
                    df.FileName = null;
                
                df.LifeCycleStatus = (LIFE_CYCLE_STATUS)ComboBoxLifeCycleStates.SelectedValue;
                // Only byte 0 of the short ID grid is used.
                df.ShortFileId = DataGridViewHexShortId.GetHexData()[0];
                df.SEFileId = new FileId(DataGridViewHexSeFileId.GetHexData());
                df.FCIFileId = new FileId(DataGridViewHexFciFileId.GetHexData());

                return df;
            }
        }

        #region Private Members

        private void FillLifeCycleStates(ComboBox cbo)
        {
            // The data source is cleared first so the combo box drops its old binding before the
            // new table is attached.
            cbo.DataSource = null;
            DataTable lifeCycleStates = new DataTable();
            lifeCycleStates.Columns.Add("Value", typeof(LIFE_CYCLE_STATUS));
            lifeCycleStates.Columns.Add("Display", typeof(string));

            // Rows appear in the order they are added, not in numeric order: 0x05 is listed before
            // 0x04.
            lifeCycleStates.Rows.Add((LIFE_CYCLE_STATUS)0x01, locRM.GetString("Creation"));
            lifeCycleStates.Rows.Add((LIFE_CYCLE_STATUS)0x03, locRM.GetString("Initialization"));
            lifeCycleStates.Rows.Add((LIFE_CYCLE_STATUS)0x05, locRM.GetString("Activated"));
            lifeCycleStates.Rows.Add((LIFE_CYCLE_STATUS)0x04, locRM.GetString("Deactivated"));
            lifeCycleStates.Rows.Add((LIFE_CYCLE_STATUS)0x0C, locRM.GetString("Termination"));

            lifeCycleStates.AcceptChanges();

            cbo.DataSource = lifeCycleStates;
            cbo.ValueMember = "Value";
            cbo.DisplayMember = "Display";
            // Index 0 selects the 0x01 row by default, so SelectedValue starts non-null, and
            // DropDownList style allows no free text.
            cbo.SelectedIndex = 0;
        }

        #endregion
    }
}
