/*
 * Shows a dialog where the user enters a new PIN in a hex grid. Change and Cancel each store
 * Accept or Cancel in the inherited _response and close the form, and the caller then reads the
 * entered bytes through SelectedNewPIN.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Acos3ContactlessCardToolWidget
{
    public class FormChangePIN : FormNotifier
    {
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexCode;
        private Label label2;
        private GroupBox groupBox1;
        private Button ButtonCancel;
        private Button ButtonChange;
        private IContainer components = null;

        public FormChangePIN()
        {
            InitializeComponent();
            // The grid object is only created inside InitializeComponent, so this setup has to run
            // after it.
            DataGridViewHexCode.InitializeHexGrid(1, 8, 8);
        }

        /// <summary>
        /// The bytes are read from the grid on every access, so no copy is kept.
        /// </summary>
        public byte[] SelectedNewPIN { get { return DataGridViewHexCode.GetHexData(); } }

        private void ButtonSubmit_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Accept;
            this.Close();
        }
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Cancel;
            this.Close();
        }
        /// <summary>
        /// Moves focus to the Change button once editing ends in the grid's last cell.
        /// </summary>
        private void DataGridViewHexCode_EventEditEndAtLastCell()
        {
            ButtonChange.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormChangePIN));
            DataGridViewHexCode = new RALNONO.Gui.CustomControls.DataGridViewHex(components);
            label2 = new Label();
            groupBox1 = new GroupBox();
            ButtonCancel = new Button();
            ButtonChange = new Button();
            ((ISupportInitialize)DataGridViewHexCode).BeginInit();
            groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DataGridViewHexCode
            // 
            DataGridViewHexCode.AccessibleDescription = null;
            DataGridViewHexCode.AccessibleName = null;
            DataGridViewHexCode.AllowUserToAddRows = false;
            DataGridViewHexCode.AllowUserToDeleteRows = false;
            DataGridViewHexCode.AllowUserToResizeColumns = false;
            DataGridViewHexCode.AllowUserToResizeRows = false;
            resources.ApplyResources(DataGridViewHexCode, "DataGridViewHexCode");
            DataGridViewHexCode.AutoResize = true;
            DataGridViewHexCode.BackgroundColor = Color.White;
            DataGridViewHexCode.BackgroundImage = null;
            DataGridViewHexCode.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            DataGridViewHexCode.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGridViewHexCode.ColumnHeadersVisible = false;
            DataGridViewHexCode.EditMode = DataGridViewEditMode.EditProgrammatically;
            DataGridViewHexCode.Font = null;
            DataGridViewHexCode.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            DataGridViewHexCode.Name = "DataGridViewHexCode";
            DataGridViewHexCode.NumberOfColumns = 0;
            DataGridViewHexCode.NumberOfEnabledCells = 0;
            DataGridViewHexCode.NumberOfRows = 0;
            DataGridViewHexCode.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            DataGridViewHexCode.RowHeadersVisible = false;
            DataGridViewHexCode.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            DataGridViewHexCode.SelectionMode = DataGridViewSelectionMode.CellSelect;
            DataGridViewHexCode.ShowCellErrors = false;
            DataGridViewHexCode.ShowCellToolTips = false;
            DataGridViewHexCode.ShowEditingIcon = false;
            DataGridViewHexCode.ShowRowErrors = false;
            DataGridViewHexCode.UseColorScheme = true;
            DataGridViewHexCode.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(DataGridViewHexCode_EventEditEndAtLastCell);
            // 
            // label2
            // 
            label2.AccessibleDescription = null;
            label2.AccessibleName = null;
            resources.ApplyResources(label2, "label2");
            label2.Font = null;
            label2.Name = "label2";
            // 
            // groupBox1
            // 
            groupBox1.AccessibleDescription = null;
            groupBox1.AccessibleName = null;
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.BackgroundImage = null;
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(DataGridViewHexCode);
            groupBox1.Font = null;
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // ButtonCancel
            // 
            ButtonCancel.AccessibleDescription = null;
            ButtonCancel.AccessibleName = null;
            resources.ApplyResources(ButtonCancel, "ButtonCancel");
            ButtonCancel.BackColor = SystemColors.Control;
            ButtonCancel.BackgroundImage = null;
            ButtonCancel.Font = null;
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.UseVisualStyleBackColor = false;
            ButtonCancel.Click += new EventHandler(ButtonCancel_Click);
            // 
            // ButtonChange
            // 
            ButtonChange.AccessibleDescription = null;
            ButtonChange.AccessibleName = null;
            resources.ApplyResources(ButtonChange, "ButtonChange");
            ButtonChange.BackColor = SystemColors.Control;
            ButtonChange.BackgroundImage = null;
            ButtonChange.Font = null;
            ButtonChange.Name = "ButtonChange";
            ButtonChange.UseVisualStyleBackColor = false;
            ButtonChange.Click += new EventHandler(ButtonSubmit_Click);
            // 
            // FormChangePIN
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightGray;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(ButtonCancel);
            this.Controls.Add(ButtonChange);
            this.Controls.Add(groupBox1);
            this.Icon = null;
            this.Name = "FormChangePIN";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((ISupportInitialize)DataGridViewHexCode).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
   }
}
