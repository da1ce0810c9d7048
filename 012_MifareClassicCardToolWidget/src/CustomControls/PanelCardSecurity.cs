/*
 * Collapsible panel holding the key and authentication buttons of the tool. InitializeComponent
 * adds three buttons to the inherited panel1 and gives each a Tag with a one-line help text. Each
 * click handler only forwards to the matching method on the inherited Controller, so all dialogs
 * and card calls happen there.
 */
using System;
using System.Windows.Forms;

namespace MifareClassicCardToolWidget.CustomControls
{
    public class PanelCardSecurity : CollapsingPanelNotifier
    {
        private System.Windows.Forms.Button ButtonLoadKey;
        private System.Windows.Forms.Button ButtonAuthenticate;
        private System.Windows.Forms.Button buttonEasyKey;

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
            this.ButtonLoadKey = new System.Windows.Forms.Button();
            this.ButtonAuthenticate = new System.Windows.Forms.Button();
            this.buttonEasyKey = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxResizeButton)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Size = new System.Drawing.Size(282, 21);
            this.label1.Text = "Card Security";
            // 
            // PictureBoxResizeButton
            // 
            this.PictureBoxResizeButton.Location = new System.Drawing.Point(269, 8);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonEasyKey);
            this.panel1.Controls.Add(this.ButtonLoadKey);
            this.panel1.Controls.Add(this.ButtonAuthenticate);
            this.panel1.Size = new System.Drawing.Size(282, 92);
            // 
            // ButtonLoadKey
            // 
            this.ButtonLoadKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonLoadKey.Location = new System.Drawing.Point(18, 6);
            this.ButtonLoadKey.Name = "ButtonLoadKey";
            this.ButtonLoadKey.Size = new System.Drawing.Size(116, 35);
            this.ButtonLoadKey.TabIndex = 1;
            this.ButtonLoadKey.Tag = "Load authentication keys into the reader.";
            this.ButtonLoadKey.Text = "Load Key";
            this.ButtonLoadKey.UseVisualStyleBackColor = true;
            this.ButtonLoadKey.Click += new System.EventHandler(this.ButtonLoadKey_Click);
            // 
            // ButtonAuthenticate
            // 
            this.ButtonAuthenticate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ButtonAuthenticate.Location = new System.Drawing.Point(139, 6);
            this.ButtonAuthenticate.Name = "ButtonAuthenticate";
            this.ButtonAuthenticate.Size = new System.Drawing.Size(116, 35);
            this.ButtonAuthenticate.TabIndex = 2;
            this.ButtonAuthenticate.Tag = "Authenticate a block to gain access to it";
            this.ButtonAuthenticate.Text = "Authenticate Block";
            this.ButtonAuthenticate.UseVisualStyleBackColor = true;
            this.ButtonAuthenticate.Click += new System.EventHandler(this.ButtonAuthenticate_Click);
            // 
            // buttonEasyKey
            // 
            this.buttonEasyKey.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonEasyKey.Location = new System.Drawing.Point(18, 47);
            this.buttonEasyKey.Name = "buttonEasyKey";
            this.buttonEasyKey.Size = new System.Drawing.Size(116, 35);
            this.buttonEasyKey.TabIndex = 3;
            this.buttonEasyKey.Tag = "Configure card\'s access bits.";
            this.buttonEasyKey.Text = "Easy Key";
            this.buttonEasyKey.UseVisualStyleBackColor = true;
            this.buttonEasyKey.Click += new System.EventHandler(this.buttonEasyKey_Click);
            // 
            // PanelCardSecurity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.HeaderText = "Card Security";
            this.Name = "PanelCardSecurity";
            this.Size = new System.Drawing.Size(286, 117);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxResizeButton)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        public PanelCardSecurity()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that panel1 already contains its three buttons
            // when events are wired.
            WireEvents(this.panel1);
        }

        private void ButtonLoadKey_Click(object sender, EventArgs e)
        {
            // Load the keys into the proper memory location.
            Controller.loadKey();
        }

        private void ButtonAuthenticate_Click(object sender, EventArgs e)
        {
            // Authentication consists of two steps. Loading the key and then
            // authenticating the sector to be accessed.
            Controller.authenticateBlock();
        }

        /// <summary>
        /// Forwards the click with no checks of its own, like the other handlers here.
        /// </summary>
        private void buttonEasyKey_Click(object sender, EventArgs e)
        {
            Controller.easyKey();
        }
    }
}
