namespace MifareClassicCardToolWidget.CardCommands
{
    partial class FormCopyValueBlock
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.DataGridViewHexSourceBlock = new RALNONO.Gui.CustomControls.DataGridViewHex( this.components );
            this.label2 = new System.Windows.Forms.Label();
            this.DataGridViewHexTargetBlock = new RALNONO.Gui.CustomControls.DataGridViewHex( this.components );
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonCopy = new System.Windows.Forms.Button();
            ( (System.ComponentModel.ISupportInitialize)( this.DataGridViewHexSourceBlock ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.DataGridViewHexTargetBlock ) ).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 9, 21 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 74, 13 );
            this.label1.TabIndex = 7;
            this.label1.Text = "Source Block :";
            // 
            // DataGridViewHexSourceBlock
            // 
            this.DataGridViewHexSourceBlock.AllowUserToAddRows = false;
            this.DataGridViewHexSourceBlock.AllowUserToDeleteRows = false;
            this.DataGridViewHexSourceBlock.AllowUserToResizeColumns = false;
            this.DataGridViewHexSourceBlock.AllowUserToResizeRows = false;
            this.DataGridViewHexSourceBlock.AutoResize = true;
            this.DataGridViewHexSourceBlock.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexSourceBlock.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexSourceBlock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexSourceBlock.ColumnHeadersVisible = false;
            this.DataGridViewHexSourceBlock.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexSourceBlock.HexGridDisplayMode = default( RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode );
            this.DataGridViewHexSourceBlock.Location = new System.Drawing.Point( 86, 15 );
            this.DataGridViewHexSourceBlock.Name = "DataGridViewHexSourceBlock";
            this.DataGridViewHexSourceBlock.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexSourceBlock.RowHeadersVisible = false;
            this.DataGridViewHexSourceBlock.RowHeadersWidth = 50;
            this.DataGridViewHexSourceBlock.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexSourceBlock.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewHexSourceBlock.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexSourceBlock.ShowCellErrors = false;
            this.DataGridViewHexSourceBlock.ShowCellToolTips = false;
            this.DataGridViewHexSourceBlock.ShowEditingIcon = false;
            this.DataGridViewHexSourceBlock.ShowRowErrors = false;
            this.DataGridViewHexSourceBlock.Size = new System.Drawing.Size( 32, 25 );
            this.DataGridViewHexSourceBlock.TabIndex = 0;
            this.DataGridViewHexSourceBlock.UseColorScheme = true;
            this.DataGridViewHexSourceBlock.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell( this.DataGridViewHexSourceBlock_EventEditEndAtLastCell );
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 9, 60 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 73, 13 );
            this.label2.TabIndex = 9;
            this.label2.Text = "Target Block :";
            // 
            // DataGridViewHexTargetBlock
            // 
            this.DataGridViewHexTargetBlock.AllowUserToAddRows = false;
            this.DataGridViewHexTargetBlock.AllowUserToDeleteRows = false;
            this.DataGridViewHexTargetBlock.AllowUserToResizeColumns = false;
            this.DataGridViewHexTargetBlock.AllowUserToResizeRows = false;
            this.DataGridViewHexTargetBlock.AutoResize = true;
            this.DataGridViewHexTargetBlock.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexTargetBlock.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexTargetBlock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexTargetBlock.ColumnHeadersVisible = false;
            this.DataGridViewHexTargetBlock.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexTargetBlock.HexGridDisplayMode = default( RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode );
            this.DataGridViewHexTargetBlock.Location = new System.Drawing.Point( 86, 54 );
            this.DataGridViewHexTargetBlock.Name = "DataGridViewHexTargetBlock";
            this.DataGridViewHexTargetBlock.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexTargetBlock.RowHeadersVisible = false;
            this.DataGridViewHexTargetBlock.RowHeadersWidth = 50;
            this.DataGridViewHexTargetBlock.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexTargetBlock.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewHexTargetBlock.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexTargetBlock.ShowCellErrors = false;
            this.DataGridViewHexTargetBlock.ShowCellToolTips = false;
            this.DataGridViewHexTargetBlock.ShowEditingIcon = false;
            this.DataGridViewHexTargetBlock.ShowRowErrors = false;
            this.DataGridViewHexTargetBlock.Size = new System.Drawing.Size( 32, 25 );
            this.DataGridViewHexTargetBlock.TabIndex = 1;
            this.DataGridViewHexTargetBlock.UseColorScheme = true;
            this.DataGridViewHexTargetBlock.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell( this.DataGridViewHexTargetBlock_EventEditEndAtLastCell );
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCancel.Location = new System.Drawing.Point( 74, 98 );
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size( 56, 27 );
            this.ButtonCancel.TabIndex = 3;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler( this.ButtonCancel_Click );
            // 
            // ButtonCopy
            // 
            this.ButtonCopy.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCopy.Location = new System.Drawing.Point( 12, 98 );
            this.ButtonCopy.Name = "ButtonCopy";
            this.ButtonCopy.Size = new System.Drawing.Size( 56, 27 );
            this.ButtonCopy.TabIndex = 2;
            this.ButtonCopy.Text = "Copy";
            this.ButtonCopy.UseVisualStyleBackColor = false;
            this.ButtonCopy.Click += new System.EventHandler( this.ButtonCopy_Click );
            // 
            // FormCopyValueBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size( 141, 133 );
            this.ControlBox = false;
            this.Controls.Add( this.ButtonCancel );
            this.Controls.Add( this.ButtonCopy );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.DataGridViewHexTargetBlock );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.DataGridViewHexSourceBlock );
            this.Name = "FormCopyValueBlock";
            this.Padding = new System.Windows.Forms.Padding( 3 );
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Copy Value Block";
            ( (System.ComponentModel.ISupportInitialize)( this.DataGridViewHexSourceBlock ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.DataGridViewHexTargetBlock ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexSourceBlock;
        private System.Windows.Forms.Label label2;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexTargetBlock;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonCopy;
    }
}
