namespace MifareClassicCardToolWidget.CardCommands
{
    partial class FormStoreValue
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
            this.DataGridViewHexValue = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexBlock = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.ButtonStore = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexValue)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexBlock)).BeginInit();
            this.SuspendLayout();
            // 
            // DataGridViewHexValue
            // 
            this.DataGridViewHexValue.AllowUserToAddRows = false;
            this.DataGridViewHexValue.AllowUserToDeleteRows = false;
            this.DataGridViewHexValue.AllowUserToResizeColumns = false;
            this.DataGridViewHexValue.AllowUserToResizeRows = false;
            this.DataGridViewHexValue.AutoResize = true;
            this.DataGridViewHexValue.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexValue.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexValue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexValue.ColumnHeadersVisible = false;
            this.DataGridViewHexValue.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexValue.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexValue.Location = new System.Drawing.Point(10, 23);
            this.DataGridViewHexValue.Name = "DataGridViewHexValue";
            this.DataGridViewHexValue.NumberOfColumns = 0;
            this.DataGridViewHexValue.NumberOfEnabledCells = 0;
            this.DataGridViewHexValue.NumberOfRows = 0;
            this.DataGridViewHexValue.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexValue.RowHeadersVisible = false;
            this.DataGridViewHexValue.RowHeadersWidth = 50;
            this.DataGridViewHexValue.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexValue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewHexValue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexValue.ShowCellErrors = false;
            this.DataGridViewHexValue.ShowCellToolTips = false;
            this.DataGridViewHexValue.ShowEditingIcon = false;
            this.DataGridViewHexValue.ShowRowErrors = false;
            this.DataGridViewHexValue.Size = new System.Drawing.Size(134, 25);
            this.DataGridViewHexValue.TabIndex = 0;
            this.DataGridViewHexValue.UseColorScheme = true;
            this.DataGridViewHexValue.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell(this.DataGridViewHexValue_EventEditEndAtLastCell);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.DataGridViewHexValue);
            this.groupBox2.Location = new System.Drawing.Point(9, 57);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(154, 57);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Amount to Store (Hex)";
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
            this.DataGridViewHexBlock.Location = new System.Drawing.Point(82, 16);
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Target Block:";
            // 
            // ButtonStore
            // 
            this.ButtonStore.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonStore.Location = new System.Drawing.Point(9, 132);
            this.ButtonStore.Name = "ButtonStore";
            this.ButtonStore.Size = new System.Drawing.Size(74, 28);
            this.ButtonStore.TabIndex = 4;
            this.ButtonStore.Text = "Store";
            this.ButtonStore.UseVisualStyleBackColor = false;
            this.ButtonStore.Click += new System.EventHandler(this.ButtonStore_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCancel.Location = new System.Drawing.Point(89, 132);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(74, 28);
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // FormStoreValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(171, 167);
            this.ControlBox = false;
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonStore);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DataGridViewHexBlock);
            this.Controls.Add(this.groupBox2);
            this.Name = "FormStoreValue";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Store Value";
            this.Load += new System.EventHandler(this.FormStoreValue_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexValue)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexBlock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexValue;
        private System.Windows.Forms.GroupBox groupBox2;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexBlock;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button ButtonStore;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
