namespace MifareClassicCardToolWidget.CardCommands
{
    partial class FormWriteBlock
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
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexDataToWrite = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonWrite = new System.Windows.Forms.Button();
            this.DataGridViewHexBlock = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.DataGridViewHexLength = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexDataToWrite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexBlock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexLength)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Target Block:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.DataGridViewHexDataToWrite);
            this.groupBox3.Location = new System.Drawing.Point(15, 43);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(531, 56);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Data To Write";
            // 
            // DataGridViewHexDataToWrite
            // 
            this.DataGridViewHexDataToWrite.AllowUserToAddRows = false;
            this.DataGridViewHexDataToWrite.AllowUserToDeleteRows = false;
            this.DataGridViewHexDataToWrite.AllowUserToResizeColumns = false;
            this.DataGridViewHexDataToWrite.AllowUserToResizeRows = false;
            this.DataGridViewHexDataToWrite.AutoResize = true;
            this.DataGridViewHexDataToWrite.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexDataToWrite.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexDataToWrite.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexDataToWrite.ColumnHeadersVisible = false;
            this.DataGridViewHexDataToWrite.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexDataToWrite.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexDataToWrite.Location = new System.Drawing.Point(6, 21);
            this.DataGridViewHexDataToWrite.Name = "DataGridViewHexDataToWrite";
            this.DataGridViewHexDataToWrite.NumberOfColumns = 0;
            this.DataGridViewHexDataToWrite.NumberOfEnabledCells = 0;
            this.DataGridViewHexDataToWrite.NumberOfRows = 0;
            this.DataGridViewHexDataToWrite.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexDataToWrite.RowHeadersVisible = false;
            this.DataGridViewHexDataToWrite.RowHeadersWidth = 50;
            this.DataGridViewHexDataToWrite.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexDataToWrite.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewHexDataToWrite.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexDataToWrite.ShowCellErrors = false;
            this.DataGridViewHexDataToWrite.ShowCellToolTips = false;
            this.DataGridViewHexDataToWrite.ShowEditingIcon = false;
            this.DataGridViewHexDataToWrite.ShowRowErrors = false;
            this.DataGridViewHexDataToWrite.Size = new System.Drawing.Size(519, 25);
            this.DataGridViewHexDataToWrite.TabIndex = 3;
            this.DataGridViewHexDataToWrite.UseColorScheme = true;
            this.DataGridViewHexDataToWrite.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewDataToWrite_EventEditEndAtLastCell);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCancel.Location = new System.Drawing.Point(473, 105);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(73, 28);
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonWrite
            // 
            this.ButtonWrite.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonWrite.Location = new System.Drawing.Point(394, 105);
            this.ButtonWrite.Name = "ButtonWrite";
            this.ButtonWrite.Size = new System.Drawing.Size(73, 28);
            this.ButtonWrite.TabIndex = 4;
            this.ButtonWrite.Text = "Write";
            this.ButtonWrite.UseVisualStyleBackColor = false;
            this.ButtonWrite.Click += new System.EventHandler(this.ButtonWrite_Click);
            // 
            // DataGridViewHexBlock
            // 
            this.DataGridViewHexBlock.AllowUserToAddRows = false;
            this.DataGridViewHexBlock.AllowUserToDeleteRows = false;
            this.DataGridViewHexBlock.AllowUserToResizeColumns = false;
            this.DataGridViewHexBlock.AllowUserToResizeRows = false;
            this.DataGridViewHexBlock.AutoResize = true;
            this.DataGridViewHexBlock.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexBlock.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexBlock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexBlock.ColumnHeadersVisible = false;
            this.DataGridViewHexBlock.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexBlock.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexBlock.Location = new System.Drawing.Point(88, 7);
            this.DataGridViewHexBlock.Name = "DataGridViewHexBlock";
            this.DataGridViewHexBlock.NumberOfColumns = 0;
            this.DataGridViewHexBlock.NumberOfEnabledCells = 0;
            this.DataGridViewHexBlock.NumberOfRows = 0;
            this.DataGridViewHexBlock.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexBlock.RowHeadersVisible = false;
            this.DataGridViewHexBlock.RowHeadersWidth = 50;
            this.DataGridViewHexBlock.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexBlock.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewHexBlock.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexBlock.ShowCellErrors = false;
            this.DataGridViewHexBlock.ShowCellToolTips = false;
            this.DataGridViewHexBlock.ShowEditingIcon = false;
            this.DataGridViewHexBlock.ShowRowErrors = false;
            this.DataGridViewHexBlock.Size = new System.Drawing.Size(32, 25);
            this.DataGridViewHexBlock.TabIndex = 0;
            this.DataGridViewHexBlock.UseColorScheme = true;
            this.DataGridViewHexBlock.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexBlock_EventEditEndAtLastCell);
            // 
            // DataGridViewHexLength
            // 
            this.DataGridViewHexLength.AllowUserToAddRows = false;
            this.DataGridViewHexLength.AllowUserToDeleteRows = false;
            this.DataGridViewHexLength.AllowUserToResizeColumns = false;
            this.DataGridViewHexLength.AllowUserToResizeRows = false;
            this.DataGridViewHexLength.AutoResize = true;
            this.DataGridViewHexLength.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexLength.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexLength.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexLength.ColumnHeadersVisible = false;
            this.DataGridViewHexLength.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexLength.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexLength.Location = new System.Drawing.Point(222, 7);
            this.DataGridViewHexLength.Name = "DataGridViewHexLength";
            this.DataGridViewHexLength.NumberOfColumns = 0;
            this.DataGridViewHexLength.NumberOfEnabledCells = 0;
            this.DataGridViewHexLength.NumberOfRows = 0;
            this.DataGridViewHexLength.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexLength.RowHeadersVisible = false;
            this.DataGridViewHexLength.RowHeadersWidth = 50;
            this.DataGridViewHexLength.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexLength.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewHexLength.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexLength.ShowCellErrors = false;
            this.DataGridViewHexLength.ShowCellToolTips = false;
            this.DataGridViewHexLength.ShowEditingIcon = false;
            this.DataGridViewHexLength.ShowRowErrors = false;
            this.DataGridViewHexLength.Size = new System.Drawing.Size(32, 25);
            this.DataGridViewHexLength.TabIndex = 1;
            this.DataGridViewHexLength.UseColorScheme = true;
            this.DataGridViewHexLength.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexLength_EventEditEndAtLastCell);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(131, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Length Of Data:";
            // 
            // FormWriteBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(551, 138);
            this.ControlBox = false;
            this.Controls.Add(this.DataGridViewHexLength);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.DataGridViewHexBlock);
            this.Controls.Add(this.ButtonWrite);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label1);
            this.Name = "FormWriteBlock";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Write Block";
            this.Load += new System.EventHandler(this.FormWriteBlock_Load);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexDataToWrite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexBlock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexDataToWrite;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonWrite;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexBlock;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexLength;
        private System.Windows.Forms.Label label2;
    }
}
