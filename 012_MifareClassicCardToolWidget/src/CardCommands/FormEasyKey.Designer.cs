namespace MifareClassicCardToolWidget.CardCommands
{
    partial class FormEasyKey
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.DataGridViewHexBlock = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.DataGridViewHexKeyA = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.DataGridViewHexAccessBits = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.DataGridViewHexKeyB = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.ButtonWrite = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexBlock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexKeyA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAccessBits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexKeyB)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Target Block:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Text = "Key A:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 74);
            this.label3.Name = "label3";
            this.label3.Text = "Access Bits:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 105);
            this.label4.Name = "label4";
            this.label4.Text = "Key B:";
            // 
            // DataGridViewHexBlock
            // 
            this.DataGridViewHexBlock.Location = new System.Drawing.Point(88, 7);
            this.DataGridViewHexBlock.Name = "DataGridViewHexBlock";
            this.DataGridViewHexBlock.Size = new System.Drawing.Size(32, 25);
            this.DataGridViewHexBlock.TabIndex = 0;
            // 
            // DataGridViewHexKeyA
            // 
            this.DataGridViewHexKeyA.Location = new System.Drawing.Point(88, 38);
            this.DataGridViewHexKeyA.Name = "DataGridViewHexKeyA";
            this.DataGridViewHexKeyA.Size = new System.Drawing.Size(200, 25);
            this.DataGridViewHexKeyA.TabIndex = 1;
            // 
            // DataGridViewHexAccessBits
            // 
            this.DataGridViewHexAccessBits.Location = new System.Drawing.Point(88, 69);
            this.DataGridViewHexAccessBits.Name = "DataGridViewHexAccessBits";
            this.DataGridViewHexAccessBits.Size = new System.Drawing.Size(134, 25);
            this.DataGridViewHexAccessBits.TabIndex = 2;
            // 
            // DataGridViewHexKeyB
            // 
            this.DataGridViewHexKeyB.Location = new System.Drawing.Point(88, 100);
            this.DataGridViewHexKeyB.Name = "DataGridViewHexKeyB";
            this.DataGridViewHexKeyB.Size = new System.Drawing.Size(200, 25);
            this.DataGridViewHexKeyB.TabIndex = 3;
            // 
            // ButtonWrite
            // 
            this.ButtonWrite.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonWrite.Location = new System.Drawing.Point(136, 136);
            this.ButtonWrite.Name = "ButtonWrite";
            this.ButtonWrite.Size = new System.Drawing.Size(73, 28);
            this.ButtonWrite.TabIndex = 4;
            this.ButtonWrite.Text = "Write";
            this.ButtonWrite.UseVisualStyleBackColor = false;
            this.ButtonWrite.Click += new System.EventHandler(this.ButtonWrite_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCancel.Location = new System.Drawing.Point(215, 136);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(73, 28);
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // FormEasyKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(300, 170);
            this.ControlBox = false;
            this.Controls.Add(this.DataGridViewHexBlock);
            this.Controls.Add(this.DataGridViewHexKeyA);
            this.Controls.Add(this.DataGridViewHexAccessBits);
            this.Controls.Add(this.DataGridViewHexKeyB);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ButtonWrite);
            this.Controls.Add(this.ButtonCancel);
            this.Name = "FormEasyKey";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Easy Key";
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexBlock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexKeyA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexAccessBits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexKeyB)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexBlock;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexKeyA;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexAccessBits;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexKeyB;
        private System.Windows.Forms.Button ButtonWrite;
        private System.Windows.Forms.Button ButtonCancel;
    }
}
