/*
 * A dialog that collects a two-byte offset (high and low byte), a one-byte length and a
 * hex-or-ASCII display choice for a binary read, which the caller reads back through the Selected
 * properties. InitializeComponent builds the controls from the form's resources, then the
 * constructor gives each hex grid a single cell. The two buttons store Accept or Cancel in
 * _response and close the form.
 */
namespace Acos3ContactlessCardToolWidget
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using RALNONO.Gui;
    using RALNONO.Gui.CustomControls;

    public class FormReadBinary : FormNotifier
    {
        private DataGridViewHex DataGridViewHexOffsetHigh;
        private Label label1;
        private Label label2;
        private DataGridViewHex DataGridViewHexOffsetLow;
        private Label label3;
        private DataGridViewHex DataGridViewHexLength;
        private Button ButtonCancel;
        private Button ButtonRead;
        private CheckBox CheckBoxShowInAscii;

        /// <summary>
        /// The three hex grids were constructed with this.components, so disposing the container
        /// releases them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReadBinary));
            this.DataGridViewHexOffsetHigh = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.DataGridViewHexOffsetLow = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.DataGridViewHexLength = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonRead = new System.Windows.Forms.Button();
            this.CheckBoxShowInAscii = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexOffsetHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexOffsetLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexLength)).BeginInit();
            this.SuspendLayout();
            // 
            // DataGridViewHexOffsetHigh
            // 
            this.DataGridViewHexOffsetHigh.AccessibleDescription = null;
            this.DataGridViewHexOffsetHigh.AccessibleName = null;
            this.DataGridViewHexOffsetHigh.AllowUserToAddRows = false;
            this.DataGridViewHexOffsetHigh.AllowUserToDeleteRows = false;
            this.DataGridViewHexOffsetHigh.AllowUserToResizeColumns = false;
            this.DataGridViewHexOffsetHigh.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexOffsetHigh, "DataGridViewHexOffsetHigh");
            this.DataGridViewHexOffsetHigh.AutoResize = true;
            this.DataGridViewHexOffsetHigh.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexOffsetHigh.BackgroundImage = null;
            this.DataGridViewHexOffsetHigh.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexOffsetHigh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexOffsetHigh.ColumnHeadersVisible = false;
            this.DataGridViewHexOffsetHigh.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexOffsetHigh.Font = null;
            this.DataGridViewHexOffsetHigh.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexOffsetHigh.Name = "DataGridViewHexOffsetHigh";
            this.DataGridViewHexOffsetHigh.NumberOfColumns = 0;
            this.DataGridViewHexOffsetHigh.NumberOfEnabledCells = 0;
            this.DataGridViewHexOffsetHigh.NumberOfRows = 0;
            this.DataGridViewHexOffsetHigh.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexOffsetHigh.RowHeadersVisible = false;
            this.DataGridViewHexOffsetHigh.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexOffsetHigh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexOffsetHigh.ShowCellErrors = false;
            this.DataGridViewHexOffsetHigh.ShowCellToolTips = false;
            this.DataGridViewHexOffsetHigh.ShowEditingIcon = false;
            this.DataGridViewHexOffsetHigh.ShowRowErrors = false;
            this.DataGridViewHexOffsetHigh.UseColorScheme = true;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // DataGridViewHexOffsetLow
            // 
            this.DataGridViewHexOffsetLow.AccessibleDescription = null;
            this.DataGridViewHexOffsetLow.AccessibleName = null;
            this.DataGridViewHexOffsetLow.AllowUserToAddRows = false;
            this.DataGridViewHexOffsetLow.AllowUserToDeleteRows = false;
            this.DataGridViewHexOffsetLow.AllowUserToResizeColumns = false;
            this.DataGridViewHexOffsetLow.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexOffsetLow, "DataGridViewHexOffsetLow");
            this.DataGridViewHexOffsetLow.AutoResize = true;
            this.DataGridViewHexOffsetLow.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexOffsetLow.BackgroundImage = null;
            this.DataGridViewHexOffsetLow.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexOffsetLow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexOffsetLow.ColumnHeadersVisible = false;
            this.DataGridViewHexOffsetLow.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexOffsetLow.Font = null;
            this.DataGridViewHexOffsetLow.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexOffsetLow.Name = "DataGridViewHexOffsetLow";
            this.DataGridViewHexOffsetLow.NumberOfColumns = 0;
            this.DataGridViewHexOffsetLow.NumberOfEnabledCells = 0;
            this.DataGridViewHexOffsetLow.NumberOfRows = 0;
            this.DataGridViewHexOffsetLow.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexOffsetLow.RowHeadersVisible = false;
            this.DataGridViewHexOffsetLow.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexOffsetLow.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexOffsetLow.ShowCellErrors = false;
            this.DataGridViewHexOffsetLow.ShowCellToolTips = false;
            this.DataGridViewHexOffsetLow.ShowEditingIcon = false;
            this.DataGridViewHexOffsetLow.ShowRowErrors = false;
            this.DataGridViewHexOffsetLow.UseColorScheme = true;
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
            // ButtonRead
            // 
            this.ButtonRead.AccessibleDescription = null;
            this.ButtonRead.AccessibleName = null;
            resources.ApplyResources(this.ButtonRead, "ButtonRead");
            this.ButtonRead.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonRead.BackgroundImage = null;
            this.ButtonRead.Font = null;
            this.ButtonRead.Name = "ButtonRead";
            this.ButtonRead.UseVisualStyleBackColor = false;
            this.ButtonRead.Click += new System.EventHandler(this.ButtonRead_Click);
            // 
            // CheckBoxShowInAscii
            // 
            this.CheckBoxShowInAscii.AccessibleDescription = null;
            this.CheckBoxShowInAscii.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxShowInAscii, "CheckBoxShowInAscii");
            this.CheckBoxShowInAscii.BackgroundImage = null;
            this.CheckBoxShowInAscii.Font = null;
            this.CheckBoxShowInAscii.Name = "CheckBoxShowInAscii";
            this.CheckBoxShowInAscii.UseVisualStyleBackColor = true;
            // 
            // $this
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.CheckBoxShowInAscii);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonRead);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.DataGridViewHexLength);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DataGridViewHexOffsetLow);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DataGridViewHexOffsetHigh);
            this.Icon = null;
            this.Name = "FormReadBinary";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexOffsetHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexOffsetLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Auto Generated Codes
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        public FormReadBinary()
        {
            InitializeComponent();
            // The designer leaves every grid at zero rows, columns and enabled cells; one row, one
            // column and one enabled cell give each grid the single byte that its property reads
            // at index 0.
            DataGridViewHexLength.InitializeHexGrid(1, 1, 1);
            DataGridViewHexOffsetLow.InitializeHexGrid(1, 1, 1);
            DataGridViewHexOffsetHigh.InitializeHexGrid(1, 1, 1);

        }

        /// <summary>
        /// Get the selected high most significant byte value of the offset
        /// <value>Most signicant byte value of the offset</value>
        /// </summary>
        public Byte SelectedOffsetHigh
        {
            // High and low byte together form the offset: high 0x01 with low 0x20 stands for
            // offset 0x0120.
            get { return DataGridViewHexOffsetHigh.GetHexData()[0]; }
        }

        /// <summary>
        /// Get the selected low least significant byte value of the offset
        /// <value>Least signicant byte value of the offset</value>
        /// </summary>
        public Byte SelectedOffsetLow
        {
            get { return DataGridViewHexOffsetLow.GetHexData()[0]; }
        }

        /// <summary>
        /// Get the length to read
        /// <value>Length to read</value>
        /// </summary>
        public Byte SelectedLength
        {
            get { return DataGridViewHexLength.GetHexData()[0]; }
        }

        /// <summary>
        /// Get the option to return data in ascii display mode
        /// <value>True if ascii display mode; false if hex display mode</value>
        /// </summary>
        public Boolean SelectedShowInAscii
        {
            // Only reports the box's state; nothing in this form converts or formats data.
            get { return CheckBoxShowInAscii.Checked; }
        }

        private void ButtonRead_Click(object sender, EventArgs e)
        {
            // _response is set before Close, so the choice is in place once the form has closed.
            _response = USER_RESPONSE.Accept;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Same pattern as Read, but records Cancel.
            _response = USER_RESPONSE.Cancel;
            Close();
        }
    }
}
