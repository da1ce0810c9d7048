/*
 * Collapsible panel with Read Block and Write Block buttons. Their Tag texts state that the block
 * must be authenticated first. Each click forwards unchanged to the matching Controller method,
 * and this panel keeps no state of its own.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace MifareClassicCardToolWidget.CustomControls
{
    public class PanelDataBlockCommands : CollapsingPanelNotifier
    {
        private System.Windows.Forms.Button ButtonWriteBlock;
        private System.Windows.Forms.Button ButtonReadBlock;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonReadBlock = new System.Windows.Forms.Button();
            this.ButtonWriteBlock = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxResizeButton)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Size = new System.Drawing.Size(281, 21);
            this.label1.Text = "Data Block Commands";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ButtonWriteBlock);
            this.panel1.Controls.Add(this.ButtonReadBlock);
            this.panel1.Size = new System.Drawing.Size(281, 50);
            // 
            // ButtonReadBlock
            // 
            this.ButtonReadBlock.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonReadBlock.Location = new System.Drawing.Point(17, 6);
            this.ButtonReadBlock.Name = "ButtonReadBlock";
            this.ButtonReadBlock.Size = new System.Drawing.Size(116, 35);
            this.ButtonReadBlock.TabIndex = 2;
            this.ButtonReadBlock.Tag = "Read data from a target block. The block must be authenticated first.";
            this.ButtonReadBlock.Text = "Read Block";
            this.ButtonReadBlock.UseVisualStyleBackColor = true;
            this.ButtonReadBlock.Click += new System.EventHandler(this.ButtonReadBlock_Click);
            // 
            // ButtonWriteBlock
            // 
            this.ButtonWriteBlock.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonWriteBlock.Location = new System.Drawing.Point(139, 6);
            this.ButtonWriteBlock.Name = "ButtonWriteBlock";
            this.ButtonWriteBlock.Size = new System.Drawing.Size(116, 35);
            this.ButtonWriteBlock.TabIndex = 3;
            this.ButtonWriteBlock.Tag = "Write data to a target block. The block must be authenticated first.";
            this.ButtonWriteBlock.Text = "Write Block";
            this.ButtonWriteBlock.UseVisualStyleBackColor = true;
            this.ButtonWriteBlock.Click += new System.EventHandler(this.ButtonWriteBlock_Click);
            // 
            // PanelDataBlockCommands
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderText = "Data Block Commands";
            this.Name = "PanelDataBlockCommands";
            this.Size = new System.Drawing.Size(285, 75);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxResizeButton)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        public PanelDataBlockCommands()
        {
            InitializeComponent();
            // Called after InitializeComponent so that the two buttons are already inside panel1
            // when events are wired.
            WireEvents(this.panel1);
        }

        private void ButtonReadBlock_Click(object sender, EventArgs e)
        {
            Controller.readBlock();
        }

        private void ButtonWriteBlock_Click(object sender, EventArgs e)
        {
            Controller.writeBlock();
        }
    }
}
