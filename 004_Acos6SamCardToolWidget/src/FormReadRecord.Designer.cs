using System.Windows.Forms;

namespace Acos6SamCardToolWidget {
    partial class FormReadRecord {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReadRecord));
            this.DataGridViewHexRecordNo = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label1 = new Label();
            this.label2 = new Label();
            this.DataGridViewHexSFI = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label3 = new Label();
            this.DataGridViewHexLength = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.ButtonCancel = new Button();
            this.ButtonRead = new Button();
            this.CheckBoxShowInAscii = new CheckBox();
            this.label4 = new Label();
            this.ComboBoxRecordReference = new ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecordNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexSFI)).BeginInit();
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
            this.DataGridViewHexRecordNo.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexRecordNo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexRecordNo.ColumnHeadersVisible = false;
            this.DataGridViewHexRecordNo.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexRecordNo.Font = null;
            this.DataGridViewHexRecordNo.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexRecordNo.Name = "DataGridViewHexRecordNo";
            this.DataGridViewHexRecordNo.NumberOfColumns = 0;
            this.DataGridViewHexRecordNo.NumberOfEnabledCells = 0;
            this.DataGridViewHexRecordNo.NumberOfRows = 0;
            this.DataGridViewHexRecordNo.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexRecordNo.RowHeadersVisible = false;
            this.DataGridViewHexRecordNo.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexRecordNo.SelectionMode = DataGridViewSelectionMode.CellSelect;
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
            // DataGridViewHexSFI
            //
            this.DataGridViewHexSFI.AccessibleDescription = null;
            this.DataGridViewHexSFI.AccessibleName = null;
            this.DataGridViewHexSFI.AllowUserToAddRows = false;
            this.DataGridViewHexSFI.AllowUserToDeleteRows = false;
            this.DataGridViewHexSFI.AllowUserToResizeColumns = false;
            this.DataGridViewHexSFI.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexSFI, "DataGridViewHexSFI");
            this.DataGridViewHexSFI.AutoResize = true;
            this.DataGridViewHexSFI.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexSFI.BackgroundImage = null;
            this.DataGridViewHexSFI.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexSFI.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexSFI.ColumnHeadersVisible = false;
            this.DataGridViewHexSFI.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexSFI.Font = null;
            this.DataGridViewHexSFI.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexSFI.Name = "DataGridViewHexSFI";
            this.DataGridViewHexSFI.NumberOfColumns = 0;
            this.DataGridViewHexSFI.NumberOfEnabledCells = 0;
            this.DataGridViewHexSFI.NumberOfRows = 0;
            this.DataGridViewHexSFI.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexSFI.RowHeadersVisible = false;
            this.DataGridViewHexSFI.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexSFI.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexSFI.ShowCellErrors = false;
            this.DataGridViewHexSFI.ShowCellToolTips = false;
            this.DataGridViewHexSFI.ShowEditingIcon = false;
            this.DataGridViewHexSFI.ShowRowErrors = false;
            this.DataGridViewHexSFI.UseColorScheme = true;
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
            this.DataGridViewHexLength.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexLength.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexLength.ColumnHeadersVisible = false;
            this.DataGridViewHexLength.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexLength.Font = null;
            this.DataGridViewHexLength.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexLength.Name = "DataGridViewHexLength";
            this.DataGridViewHexLength.NumberOfColumns = 0;
            this.DataGridViewHexLength.NumberOfEnabledCells = 0;
            this.DataGridViewHexLength.NumberOfRows = 0;
            this.DataGridViewHexLength.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexLength.RowHeadersVisible = false;
            this.DataGridViewHexLength.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexLength.SelectionMode = DataGridViewSelectionMode.CellSelect;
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
            // label4
            //
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            //
            // ComboBoxRecordReference
            //
            this.ComboBoxRecordReference.AccessibleDescription = null;
            this.ComboBoxRecordReference.AccessibleName = null;
            resources.ApplyResources(this.ComboBoxRecordReference, "ComboBoxRecordReference");
            this.ComboBoxRecordReference.BackgroundImage = null;
            this.ComboBoxRecordReference.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBoxRecordReference.Font = null;
            this.ComboBoxRecordReference.FormattingEnabled = true;
            this.ComboBoxRecordReference.Name = "ComboBoxRecordReference";
            //
            // $this
            //
            this.AcceptButton = this.ButtonRead;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.ComboBoxRecordReference);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.CheckBoxShowInAscii);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonRead);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.DataGridViewHexLength);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DataGridViewHexSFI);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DataGridViewHexRecordNo);
            this.Icon = null;
            this.Name = "FormReadRecord";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecordNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexSFI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRecordNo;
        private Label label1;
        private Label label2;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexSFI;
        private Label label3;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexLength;
        private Button ButtonCancel;
        private Button ButtonRead;
        private CheckBox CheckBoxShowInAscii;
        private Label label4;
        private ComboBox ComboBoxRecordReference;
    }
}
