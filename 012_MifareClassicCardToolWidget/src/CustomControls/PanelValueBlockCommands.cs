/*
 * Collapsible panel for value-block work: store, read, copy, increment and decrement.
 * InitializeComponent places five buttons in the inherited panel1, each with a Tag describing the
 * operation and its authentication requirement. Every click handler forwards to one Controller
 * method and does nothing else, so any change to behaviour belongs in the controller.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MifareClassicCardToolWidget.CustomControls
{
    public class PanelValueBlockCommands : CollapsingPanelNotifier
    {
        private System.Windows.Forms.Button ButtonReadValue;
        private System.Windows.Forms.Button ButtonStoreValue;
        private System.Windows.Forms.Button ButtonDecrement;
        private System.Windows.Forms.Button ButtonIncrement;
        private System.Windows.Forms.Button ButtonCopyValue;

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
            this.ButtonStoreValue = new System.Windows.Forms.Button();
            this.ButtonReadValue = new System.Windows.Forms.Button();
            this.ButtonCopyValue = new System.Windows.Forms.Button();
            this.ButtonIncrement = new System.Windows.Forms.Button();
            this.ButtonDecrement = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxResizeButton)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Text = "Value Block Commands";
            // 
            // PictureBoxResizeButton
            // 
            this.PictureBoxResizeButton.Location = new System.Drawing.Point(270, 8);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ButtonDecrement);
            this.panel1.Controls.Add(this.ButtonIncrement);
            this.panel1.Controls.Add(this.ButtonCopyValue);
            this.panel1.Controls.Add(this.ButtonReadValue);
            this.panel1.Controls.Add(this.ButtonStoreValue);
            this.panel1.Size = new System.Drawing.Size(283, 134);
            // 
            // ButtonStoreValue
            // 
            this.ButtonStoreValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonStoreValue.Location = new System.Drawing.Point(17, 6);
            this.ButtonStoreValue.Name = "ButtonStoreValue";
            this.ButtonStoreValue.Size = new System.Drawing.Size(116, 35);
            this.ButtonStoreValue.TabIndex = 0;
            this.ButtonStoreValue.Tag = "Store a value in a target block. This will convert that block to a Value Block. T" +
                "he block must be authenticated first.";
            this.ButtonStoreValue.Text = "Store Value";
            this.ButtonStoreValue.UseVisualStyleBackColor = true;
            this.ButtonStoreValue.Click += new System.EventHandler(this.ButtonStoreValue_Click);
            // 
            // ButtonReadValue
            // 
            this.ButtonReadValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonReadValue.Location = new System.Drawing.Point(139, 6);
            this.ButtonReadValue.Name = "ButtonReadValue";
            this.ButtonReadValue.Size = new System.Drawing.Size(116, 35);
            this.ButtonReadValue.TabIndex = 1;
            this.ButtonReadValue.Tag = "Reads the value in a target block. The block must be authenticated first and is a" +
                " Value Block.";
            this.ButtonReadValue.Text = "Read Value";
            this.ButtonReadValue.UseVisualStyleBackColor = true;
            this.ButtonReadValue.Click += new System.EventHandler(this.ButtonReadValue_Click);
            // 
            // ButtonCopyValue
            // 
            this.ButtonCopyValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonCopyValue.Location = new System.Drawing.Point(139, 47);
            this.ButtonCopyValue.Name = "ButtonCopyValue";
            this.ButtonCopyValue.Size = new System.Drawing.Size(116, 35);
            this.ButtonCopyValue.TabIndex = 2;
            this.ButtonCopyValue.Tag = "Copies the value in a source block to a target block. The target block will be co" +
                "nverted to a Value Block.";
            this.ButtonCopyValue.Text = "Copy Value Block";
            this.ButtonCopyValue.UseVisualStyleBackColor = true;
            this.ButtonCopyValue.Click += new System.EventHandler(this.ButtonCopyValue_Click);
            // 
            // ButtonIncrement
            // 
            this.ButtonIncrement.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonIncrement.Location = new System.Drawing.Point(17, 88);
            this.ButtonIncrement.Name = "ButtonIncrement";
            this.ButtonIncrement.Size = new System.Drawing.Size(116, 35);
            this.ButtonIncrement.TabIndex = 3;
            this.ButtonIncrement.Tag = "Increases the value in the target block. The block must be authenticated first.";
            this.ButtonIncrement.Text = "Increment Value";
            this.ButtonIncrement.UseVisualStyleBackColor = true;
            this.ButtonIncrement.Click += new System.EventHandler(this.ButtonIncrement_Click);
            // 
            // ButtonDecrement
            // 
            this.ButtonDecrement.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonDecrement.Location = new System.Drawing.Point(139, 88);
            this.ButtonDecrement.Name = "ButtonDecrement";
            this.ButtonDecrement.Size = new System.Drawing.Size(116, 35);
            this.ButtonDecrement.TabIndex = 4;
            this.ButtonDecrement.Tag = "Decreases the value in a target block. The block must be authenticated first.";
            this.ButtonDecrement.Text = "Decrement Value";
            this.ButtonDecrement.UseVisualStyleBackColor = true;
            this.ButtonDecrement.Click += new System.EventHandler(this.ButtonDecrement_Click);
            // 
            // PanelValueBlockCommands
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderText = "Value Block Commands";
            this.Name = "PanelValueBlockCommands";
            this.Size = new System.Drawing.Size(287, 159);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxResizeButton)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        public PanelValueBlockCommands()
        {
            InitializeComponent();
            // Must follow InitializeComponent; before that call, panel1 holds none of the five
            // buttons.
            WireEvents(this.panel1);
        }

        /// <summary>
        /// Per its Tag, storing a value turns the target block into a value block.
        /// </summary>
        private void ButtonStoreValue_Click(object sender, EventArgs e)
        {
            Controller.storeValue();
        }

        private void ButtonReadValue_Click(object sender, EventArgs e)
        {
            Controller.readValue();
        }

        private void ButtonCopyValue_Click(object sender, EventArgs e)
        {
            Controller.copyValueBlock();
        }

        private void ButtonIncrement_Click(object sender, EventArgs e)
        {
            Controller.incrementValue();
        }

        private void ButtonDecrement_Click(object sender, EventArgs e)
        {
            Controller.decrementValue();
        }
    }
}
