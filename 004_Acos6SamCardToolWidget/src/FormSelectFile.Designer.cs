namespace Acos6SamCardToolWidget
{
    partial class FormSelectFile
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectFile));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TextBoxDFName = new System.Windows.Forms.TextBox();
            this.RadioButtonByDFName = new System.Windows.Forms.RadioButton();
            this.DataGridViewHexFileId = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.RadioButtonByFileId = new System.Windows.Forms.RadioButton();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonSelect = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexFileId)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TextBoxDFName);
            this.groupBox1.Controls.Add(this.RadioButtonByDFName);
            this.groupBox1.Controls.Add(this.DataGridViewHexFileId);
            this.groupBox1.Controls.Add(this.RadioButtonByFileId);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // TextBoxDFName
            // 
            this.TextBoxDFName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TextBoxDFName, "TextBoxDFName");
            this.TextBoxDFName.Name = "TextBoxDFName";
            // 
            // RadioButtonByDFName
            // 
            resources.ApplyResources(this.RadioButtonByDFName, "RadioButtonByDFName");
            this.RadioButtonByDFName.Name = "RadioButtonByDFName";
            this.RadioButtonByDFName.TabStop = true;
            this.RadioButtonByDFName.UseVisualStyleBackColor = true;
            this.RadioButtonByDFName.CheckedChanged += new System.EventHandler(this.RadioButtonByDFName_CheckedChanged);
            // 
            // DataGridViewHexFileId
            // 
            this.DataGridViewHexFileId.AllowUserToAddRows = false;
            this.DataGridViewHexFileId.AllowUserToDeleteRows = false;
            this.DataGridViewHexFileId.AllowUserToResizeColumns = false;
            this.DataGridViewHexFileId.AllowUserToResizeRows = false;
            this.DataGridViewHexFileId.AutoResize = true;
            this.DataGridViewHexFileId.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexFileId.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexFileId.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexFileId.ColumnHeadersVisible = false;
            this.DataGridViewHexFileId.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexFileId.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            resources.ApplyResources(this.DataGridViewHexFileId, "DataGridViewHexFileId");
            this.DataGridViewHexFileId.Name = "DataGridViewHexFileId";
            this.DataGridViewHexFileId.NumberOfColumns = 0;
            this.DataGridViewHexFileId.NumberOfEnabledCells = 0;
            this.DataGridViewHexFileId.NumberOfRows = 0;
            this.DataGridViewHexFileId.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexFileId.RowHeadersVisible = false;
            this.DataGridViewHexFileId.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexFileId.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexFileId.ShowCellErrors = false;
            this.DataGridViewHexFileId.ShowCellToolTips = false;
            this.DataGridViewHexFileId.ShowEditingIcon = false;
            this.DataGridViewHexFileId.ShowRowErrors = false;
            this.DataGridViewHexFileId.UseColorScheme = true;
            this.DataGridViewHexFileId.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexFileId_EventEditEndAtLastCell);
            // 
            // RadioButtonByFileId
            // 
            resources.ApplyResources(this.RadioButtonByFileId, "RadioButtonByFileId");
            this.RadioButtonByFileId.Name = "RadioButtonByFileId";
            this.RadioButtonByFileId.TabStop = true;
            this.RadioButtonByFileId.UseVisualStyleBackColor = true;
            this.RadioButtonByFileId.CheckedChanged += new System.EventHandler(this.RadioButtonByFileId_CheckedChanged);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonSelect
            // 
            this.ButtonSelect.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.ButtonSelect, "ButtonSelect");
            this.ButtonSelect.Name = "ButtonSelect";
            this.ButtonSelect.UseVisualStyleBackColor = false;
            this.ButtonSelect.Click += new System.EventHandler(this.ButtonSelect_Click);
            // 
            // FormSelectFile
            // 
            this.AcceptButton = this.ButtonSelect;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ControlBox = false;
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonSelect);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormSelectFile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexFileId)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexFileId;
        private System.Windows.Forms.RadioButton RadioButtonByFileId;
        private System.Windows.Forms.RadioButton RadioButtonByDFName;
        private System.Windows.Forms.TextBox TextBoxDFName;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonSelect;
    }
}
