using System;

namespace Acos3ContactlessCardToolWidget.CustomControls
{
    public class CustomPanelAccountCommands : CollapsingPanelNotifier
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPanelAccountCommands));
            this.ButtonInquireAccount = new System.Windows.Forms.Button();
            this.ButtonCredit = new System.Windows.Forms.Button();
            this.ButtonDebit = new System.Windows.Forms.Button();
            this.ButtonRevokeDebit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxResizeButton)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            // 
            // PictureBoxResizeButton
            // 
            this.PictureBoxResizeButton.AccessibleDescription = null;
            this.PictureBoxResizeButton.AccessibleName = null;
            resources.ApplyResources(this.PictureBoxResizeButton, "PictureBoxResizeButton");
            this.PictureBoxResizeButton.BackgroundImage = null;
            this.PictureBoxResizeButton.Font = null;
            this.PictureBoxResizeButton.ImageLocation = null;
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.ButtonRevokeDebit);
            this.panel1.Controls.Add(this.ButtonDebit);
            this.panel1.Controls.Add(this.ButtonCredit);
            this.panel1.Controls.Add(this.ButtonInquireAccount);
            this.panel1.Font = null;
            // 
            // ButtonInquireAccount
            // 
            this.ButtonInquireAccount.AccessibleDescription = null;
            this.ButtonInquireAccount.AccessibleName = null;
            resources.ApplyResources(this.ButtonInquireAccount, "ButtonInquireAccount");
            this.ButtonInquireAccount.BackgroundImage = null;
            this.ButtonInquireAccount.Font = null;
            this.ButtonInquireAccount.Name = "ButtonInquireAccount";
            this.ButtonInquireAccount.Tag = "To retrieve relevant information from the Account File";
            this.ButtonInquireAccount.UseVisualStyleBackColor = true;
            this.ButtonInquireAccount.Click += new System.EventHandler(this.ButtonInquireAccount_Click);
            // 
            // ButtonCredit
            // 
            this.ButtonCredit.AccessibleDescription = null;
            this.ButtonCredit.AccessibleName = null;
            resources.ApplyResources(this.ButtonCredit, "ButtonCredit");
            this.ButtonCredit.BackgroundImage = null;
            this.ButtonCredit.Font = null;
            this.ButtonCredit.Name = "ButtonCredit";
            this.ButtonCredit.Tag = "To credit the Account";
            this.ButtonCredit.UseVisualStyleBackColor = true;
            this.ButtonCredit.Click += new System.EventHandler(this.ButtonCredit_Click);
            // 
            // ButtonDebit
            // 
            this.ButtonDebit.AccessibleDescription = null;
            this.ButtonDebit.AccessibleName = null;
            resources.ApplyResources(this.ButtonDebit, "ButtonDebit");
            this.ButtonDebit.BackgroundImage = null;
            this.ButtonDebit.Font = null;
            this.ButtonDebit.Name = "ButtonDebit";
            this.ButtonDebit.Tag = "To debit the account";
            this.ButtonDebit.UseVisualStyleBackColor = true;
            this.ButtonDebit.Click += new System.EventHandler(this.ButtonDebit_Click);
            // 
            // ButtonRevokeDebit
            // 
            this.ButtonRevokeDebit.AccessibleDescription = null;
            this.ButtonRevokeDebit.AccessibleName = null;
            resources.ApplyResources(this.ButtonRevokeDebit, "ButtonRevokeDebit");
            this.ButtonRevokeDebit.BackgroundImage = null;
            this.ButtonRevokeDebit.Font = null;
            this.ButtonRevokeDebit.Name = "ButtonRevokeDebit";
            this.ButtonRevokeDebit.Tag = "To revoke the most recent Debit command";
            this.ButtonRevokeDebit.UseVisualStyleBackColor = true;
            this.ButtonRevokeDebit.Click += new System.EventHandler(this.ButtonRevokeDebit_Click);
            // 
            // CustomPanelAccountCommands
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Name = "CustomPanelAccountCommands";
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxResizeButton)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public CustomPanelAccountCommands()
        {
            InitializeComponent();
            
            this.WireEvents(this.panel1);
        }

        private CCardCommands _controller = null;
        public CCardCommands Controller
        {
            get { return _controller; }
            set { _controller = value; }
        }

        private void ButtonInquireAccount_Click(object sender, EventArgs e)
        {
            this._controller.inquireAccount();
        }

        private System.Windows.Forms.Button ButtonCredit;
        private System.Windows.Forms.Button ButtonInquireAccount;
        private System.Windows.Forms.Button ButtonRevokeDebit;
        private System.Windows.Forms.Button ButtonDebit;

        private void ButtonCredit_Click(object sender, EventArgs e)
        {
            _controller.credit();
        }

        private void ButtonDebit_Click(object sender, EventArgs e)
        {
            _controller.debit();

        }

        private void ButtonRevokeDebit_Click(object sender, EventArgs e)
        {
            _controller.revokeDebit();

        }

    }
}
