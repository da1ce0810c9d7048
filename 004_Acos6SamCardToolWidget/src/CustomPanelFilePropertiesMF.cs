/*
 * A panel that gathers the settings for a new master file: a life cycle status picked from a fixed
 * list, plus the SE and FCI file ids, each typed as two hex bytes. The constructor builds the
 * controls, prepares both hex grids and fills the status list. Each read of SelectedFileDefinition
 * turns the current inputs into a new MasterFile.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RALNONO.SmartCard.Acos6Sam;

namespace Acos6SamCardToolWidget
{
    /// <summary>
    /// The properties of a master file to create: its id is always 3F 00, so only the life cycle
    /// status and the SE and FCI file ids are asked for.
    /// </summary>
    public class CustomPanelFilePropertiesMF : UserControl
    {
        private GroupBox groupBox1;
        private Label label4;
        private Label label5;
        private Label label6;
        private ComboBox ComboBoxLifeCycleStates;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexSeFileId;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexFciFileId;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Supplies the display text for each life cycle state, looked up by key in this assembly's
        /// UIMessages resources.
        /// </summary>
        private System.Resources.ResourceManager locRM = new System.Resources.ResourceManager("Acos6SamCardToolWidget.UIMessages", System.Reflection.Assembly.GetExecutingAssembly());

        public CustomPanelFilePropertiesMF()
        {
            InitializeComponent();

            // This has to follow InitializeComponent, which is where both grids are created.
            DataGridViewHexFciFileId.InitializeHexGrid(1, 2, 2);
            DataGridViewHexSeFileId.InitializeHexGrid(1, 2, 2);

            FillLifeCycleStates(ComboBoxLifeCycleStates);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new GroupBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.ComboBoxLifeCycleStates = new ComboBox();
            this.DataGridViewHexSeFileId = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.DataGridViewHexFciFileId = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();

            this.label4.AutoSize = true;
            this.label4.Location = new Point(10, 25);
            this.label4.Text = "Life Cycle Status:";
            this.ComboBoxLifeCycleStates.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBoxLifeCycleStates.Location = new Point(130, 22);
            this.ComboBoxLifeCycleStates.Size = new Size(150, 21);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(10, 55);
            this.label5.Text = "SE File ID:";
            this.DataGridViewHexSeFileId.Location = new Point(130, 52);
            this.DataGridViewHexSeFileId.Size = new Size(60, 22);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(10, 85);
            this.label6.Text = "FCI File ID:";
            this.DataGridViewHexFciFileId.Location = new Point(130, 82);
            this.DataGridViewHexFciFileId.Size = new Size(60, 22);

            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.ComboBoxLifeCycleStates);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.DataGridViewHexSeFileId);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.DataGridViewHexFciFileId);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Text = "Master File";

            this.BackColor = Color.Silver;
            this.Controls.Add(this.groupBox1);
            this.Name = "CustomPanelFilePropertiesMF";
            this.Size = new Size(400, 130);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        public Acos6SamFile SelectedFileDefinition
        {
            get
            {
                // Each read builds a separate MasterFile, so changing the returned object has no
                // effect on the panel.
                MasterFile mf = new MasterFile();
                // SelectedValue is the Value column of the chosen row. The list is a DropDownList
                // that starts at index 0, so a status is always chosen.
                mf.LifeCycleStatus = (LIFE_CYCLE_STATUS)ComboBoxLifeCycleStates.SelectedValue;
                // The two hex bytes from each grid are handed as they are to the FileId
                // constructor.
                mf.SEFileId = new FileId(DataGridViewHexSeFileId.GetHexData());
                mf.FCIFileId = new FileId(DataGridViewHexFciFileId.GetHexData());
                return mf;
            }
        }

        private void FillLifeCycleStates(ComboBox cbo)
        {
            cbo.DataSource = null;
            DataTable lifeCycleStates = new DataTable();
            lifeCycleStates.Columns.Add("Value", typeof(LIFE_CYCLE_STATUS));
            lifeCycleStates.Columns.Add("Display", typeof(string));

            // Rows are shown in the order added, and SelectedIndex 0 below makes the 0x01 row the
            // default.
            lifeCycleStates.Rows.Add((LIFE_CYCLE_STATUS)0x01, locRM.GetString("Creation"));
            lifeCycleStates.Rows.Add((LIFE_CYCLE_STATUS)0x03, locRM.GetString("Initialization"));
            lifeCycleStates.Rows.Add((LIFE_CYCLE_STATUS)0x05, locRM.GetString("Activated"));
            lifeCycleStates.Rows.Add((LIFE_CYCLE_STATUS)0x04, locRM.GetString("Deactivated"));
            lifeCycleStates.Rows.Add((LIFE_CYCLE_STATUS)0x0C, locRM.GetString("Termination"));
            lifeCycleStates.AcceptChanges();

            // The combo box shows the Display column, and SelectedValue returns the Value column
            // of the same row.
            cbo.DataSource = lifeCycleStates;
            cbo.ValueMember = "Value";
            cbo.DisplayMember = "Display";
            cbo.SelectedIndex = 0;
        }
    }
}
