/*
 * Designer half of FormReadRecord. InitializeComponent creates the three hex grids, the labels,
 * the two buttons and the checkbox, applies their localized layout from the form's resources, and
 * wires the button clicks to the handlers in the other half.
 */
namespace Acos3ContactlessCardToolWidget
{
    partial class FormReadRecord
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReadRecord));
            this.DataGridViewHexRecordNo = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.DataGridViewHexOffset = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.DataGridViewHexLength = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonRead = new System.Windows.Forms.Button();
            this.CheckBoxShowInAscii = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecordNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexLength)).BeginInit();
            this.SuspendLayout();
            // 
            // DataGridViewHexRecordNo
            // 
            this.DataGridViewHexRecordNo.AccessibleDescription = null;
            this.DataGridViewHexRecordNo.AccessibleName = null;
            this.DataGridViewHexRecordNo.AllowUserToAddRows = false;
            this.DataGridViewHexRecordNo.AllowUserToDeleteRows = false;
            this.DataGridViewHexRecordNo.AllowUserToResizeColumns = false;
            this.DataGridViewHexRecordNo.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexRecordNo, "DataGridViewHexRecordNo");
            this.DataGridViewHexRecordNo.AutoResize = true;
            this.DataGridViewHexRecordNo.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexRecordNo.BackgroundImage = null;
            this.DataGridViewHexRecordNo.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexRecordNo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexRecordNo.ColumnHeadersVisible = false;
            this.DataGridViewHexRecordNo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexRecordNo.Font = null;
            this.DataGridViewHexRecordNo.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexRecordNo.Name = "DataGridViewHexRecordNo";
            this.DataGridViewHexRecordNo.NumberOfColumns = 0;
            this.DataGridViewHexRecordNo.NumberOfEnabledCells = 0;
            this.DataGridViewHexRecordNo.NumberOfRows = 0;
            this.DataGridViewHexRecordNo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexRecordNo.RowHeadersVisible = false;
            this.DataGridViewHexRecordNo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexRecordNo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexRecordNo.ShowCellErrors = false;
            this.DataGridViewHexRecordNo.ShowCellToolTips = false;
            this.DataGridViewHexRecordNo.ShowEditingIcon = false;
            this.DataGridViewHexRecordNo.ShowRowErrors = false;
            this.DataGridViewHexRecordNo.UseColorScheme = true;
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
            // DataGridViewHexOffset
            // 
            this.DataGridViewHexOffset.AccessibleDescription = null;
            this.DataGridViewHexOffset.AccessibleName = null;
            this.DataGridViewHexOffset.AllowUserToAddRows = false;
            this.DataGridViewHexOffset.AllowUserToDeleteRows = false;
            this.DataGridViewHexOffset.AllowUserToResizeColumns = false;
            this.DataGridViewHexOffset.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexOffset, "DataGridViewHexOffset");
            this.DataGridViewHexOffset.AutoResize = true;
            this.DataGridViewHexOffset.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexOffset.BackgroundImage = null;
            this.DataGridViewHexOffset.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexOffset.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexOffset.ColumnHeadersVisible = false;
            this.DataGridViewHexOffset.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexOffset.Font = null;
            this.DataGridViewHexOffset.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexOffset.Name = "DataGridViewHexOffset";
            this.DataGridViewHexOffset.NumberOfColumns = 0;
            this.DataGridViewHexOffset.NumberOfEnabledCells = 0;
            this.DataGridViewHexOffset.NumberOfRows = 0;
            this.DataGridViewHexOffset.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexOffset.RowHeadersVisible = false;
            this.DataGridViewHexOffset.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexOffset.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexOffset.ShowCellErrors = false;
            this.DataGridViewHexOffset.ShowCellToolTips = false;
            this.DataGridViewHexOffset.ShowEditingIcon = false;
            this.DataGridViewHexOffset.ShowRowErrors = false;
            this.DataGridViewHexOffset.UseColorScheme = true;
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
            // FormReadRecord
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
            this.Controls.Add(this.DataGridViewHexOffset);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DataGridViewHexRecordNo);
            this.Font = null;
            this.Icon = null;
            this.Name = "FormReadRecord";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecordNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The hex grids are constructed with this container, so Dispose(true) releases them along
        /// with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRecordNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexOffset;
        private System.Windows.Forms.Label label3;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexLength;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonRead;
        private System.Windows.Forms.CheckBox CheckBoxShowInAscii;

    }
}
