namespace MifareClassicCardToolWidget.CardCommands
{
    partial class FormAuthenticateBlock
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
            this.RadioButtonKeyB = new System.Windows.Forms.RadioButton();
            this.RadioButtonKeyA = new System.Windows.Forms.RadioButton();
            this.DataGridViewHexBlock = new RALNONO.Gui.CustomControls.DataGridViewHex( this.components );
            this.ButtonAuthenticate = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.DataGridViewHexKeyNumber = new RALNONO.Gui.CustomControls.DataGridViewHex( this.components );
            ( (System.ComponentModel.ISupportInitialize)( this.DataGridViewHexBlock ) ).BeginInit();
            this.groupBox1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.DataGridViewHexKeyNumber ) ).BeginInit();
            this.SuspendLayout();
            // 
            // RadioButtonKeyB
            // 
            this.RadioButtonKeyB.AutoSize = true;
            this.RadioButtonKeyB.Location = new System.Drawing.Point( 70, 13 );
            this.RadioButtonKeyB.Name = "RadioButtonKeyB";
            this.RadioButtonKeyB.Size = new System.Drawing.Size( 52, 17 );
            this.RadioButtonKeyB.TabIndex = 4;
            this.RadioButtonKeyB.TabStop = true;
            this.RadioButtonKeyB.Text = "Key B";
            this.RadioButtonKeyB.UseVisualStyleBackColor = true;
            this.RadioButtonKeyB.CheckedChanged += new System.EventHandler( this.RadioButtonKeyB_CheckedChanged );
            // 
            // RadioButtonKeyA
            // 
            this.RadioButtonKeyA.AutoSize = true;
            this.RadioButtonKeyA.Location = new System.Drawing.Point( 6, 13 );
            this.RadioButtonKeyA.Name = "RadioButtonKeyA";
            this.RadioButtonKeyA.Size = new System.Drawing.Size( 53, 17 );
            this.RadioButtonKeyA.TabIndex = 3;
            this.RadioButtonKeyA.TabStop = true;
            this.RadioButtonKeyA.Text = "Key A";
            this.RadioButtonKeyA.UseVisualStyleBackColor = true;
            this.RadioButtonKeyA.CheckedChanged += new System.EventHandler( this.RadioButtonKeyA_CheckedChanged );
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
            this.DataGridViewHexBlock.HexGridDisplayMode = default( RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode );
            this.DataGridViewHexBlock.Location = new System.Drawing.Point( 90, 15 );
            this.DataGridViewHexBlock.Name = "DataGridViewHexBlock";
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
            this.DataGridViewHexBlock.Size = new System.Drawing.Size( 32, 25 );
            this.DataGridViewHexBlock.TabIndex = 1;
            this.DataGridViewHexBlock.UseColorScheme = true;
            this.DataGridViewHexBlock.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell( this.DataGridViewHexBlock_EventEditEndAtLastCell );
            // 
            // ButtonAuthenticate
            // 
            this.ButtonAuthenticate.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonAuthenticate.Location = new System.Drawing.Point( 28, 133 );
            this.ButtonAuthenticate.Name = "ButtonAuthenticate";
            this.ButtonAuthenticate.Size = new System.Drawing.Size( 82, 33 );
            this.ButtonAuthenticate.TabIndex = 5;
            this.ButtonAuthenticate.Text = "Authenticate";
            this.ButtonAuthenticate.UseVisualStyleBackColor = false;
            this.ButtonAuthenticate.Click += new System.EventHandler( this.ButtonAuthenticate_Click );
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCancel.Location = new System.Drawing.Point( 116, 133 );
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size( 82, 33 );
            this.ButtonCancel.TabIndex = 6;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler( this.ButtonCancel_Click );
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 11, 20 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 73, 13 );
            this.label1.TabIndex = 9;
            this.label1.Text = "Target Block :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 11, 92 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 59, 13 );
            this.label2.TabIndex = 10;
            this.label2.Text = "Key Type :";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.RadioButtonKeyB );
            this.groupBox1.Controls.Add( this.RadioButtonKeyA );
            this.groupBox1.Location = new System.Drawing.Point( 90, 77 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size( 131, 37 );
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 11, 51 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 72, 13 );
            this.label3.TabIndex = 12;
            this.label3.Text = "Key Number :";
            // 
            // DataGridViewHexKeyNumber
            // 
            this.DataGridViewHexKeyNumber.AllowUserToAddRows = false;
            this.DataGridViewHexKeyNumber.AllowUserToDeleteRows = false;
            this.DataGridViewHexKeyNumber.AllowUserToResizeColumns = false;
            this.DataGridViewHexKeyNumber.AllowUserToResizeRows = false;
            this.DataGridViewHexKeyNumber.AutoResize = true;
            this.DataGridViewHexKeyNumber.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexKeyNumber.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexKeyNumber.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexKeyNumber.ColumnHeadersVisible = false;
            this.DataGridViewHexKeyNumber.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexKeyNumber.HexGridDisplayMode = default( RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode );
            this.DataGridViewHexKeyNumber.Location = new System.Drawing.Point( 90, 46 );
            this.DataGridViewHexKeyNumber.Name = "DataGridViewHexKeyNumber";
            this.DataGridViewHexKeyNumber.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexKeyNumber.RowHeadersVisible = false;
            this.DataGridViewHexKeyNumber.RowHeadersWidth = 50;
            this.DataGridViewHexKeyNumber.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexKeyNumber.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataGridViewHexKeyNumber.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexKeyNumber.ShowCellErrors = false;
            this.DataGridViewHexKeyNumber.ShowCellToolTips = false;
            this.DataGridViewHexKeyNumber.ShowEditingIcon = false;
            this.DataGridViewHexKeyNumber.ShowRowErrors = false;
            this.DataGridViewHexKeyNumber.Size = new System.Drawing.Size( 32, 25 );
            this.DataGridViewHexKeyNumber.TabIndex = 2;
            this.DataGridViewHexKeyNumber.UseColorScheme = true;
            this.DataGridViewHexKeyNumber.EventEditEndAtLastCell += new RALNONO.Gui.CustomControls.DataGridViewHex.delEditEndAtLastCell( this.DataGridViewHexKeyNumber_EventEditEndAtLastCell );
            // 
            // FormAuthenticateBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size( 227, 172 );
            this.ControlBox = false;
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.DataGridViewHexKeyNumber );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.DataGridViewHexBlock );
            this.Controls.Add( this.ButtonCancel );
            this.Controls.Add( this.ButtonAuthenticate );
            this.Controls.Add( this.groupBox1 );
            this.Name = "FormAuthenticateBlock";
            this.Padding = new System.Windows.Forms.Padding( 3 );
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Authenticate Block";
            ( (System.ComponentModel.ISupportInitialize)( this.DataGridViewHexBlock ) ).EndInit();
            this.groupBox1.ResumeLayout( false );
            this.groupBox1.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.DataGridViewHexKeyNumber ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton RadioButtonKeyB;
        private System.Windows.Forms.RadioButton RadioButtonKeyA;
        private System.Windows.Forms.Button ButtonAuthenticate;
        private System.Windows.Forms.Button ButtonCancel;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexBlock;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexKeyNumber;
    }
}
