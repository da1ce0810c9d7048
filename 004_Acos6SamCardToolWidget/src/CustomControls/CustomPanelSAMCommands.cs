/*
 * A collapsible WinForms panel that lays out eleven SAM command buttons and forwards each button's
 * click to a matching method on a CCardCommands controller. The constructor builds the controls
 * and then passes panel1 to the inherited WireEvents. Every click handler dereferences
 * _controller, so Controller must be assigned before any button is clicked.
 */
using System;
using System.Windows.Forms;

namespace Acos6SamCardToolWidget.CustomControls
{
    public class CustomPanelSAMCommands : CollapsingPanelNotifier    
    {
        
        /// <summary>
        /// Only disposed when disposing is true and it is non-null; InitializeComponent never
        /// assigns it, so the check keeps Dispose from touching a null container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Private members
        private System.Windows.Forms.Button ButtonGenerateKey;
        private System.Windows.Forms.Button ButtonDecrypt;
        private System.Windows.Forms.Button ButtonVerifyAuthentication;
        private System.Windows.Forms.Button ButtonPrepareAuthentication;
        private System.Windows.Forms.Button ButtonEncrypt;
        private System.Windows.Forms.Button ButtonDiversifyKeyData;
        private System.Windows.Forms.Button ButtonVerifyDebitCertificate;
        private System.Windows.Forms.Button ButtonPrepareAcosAccountTransaction;
        private System.Windows.Forms.Button ButtonVerifyAcosInquireAccount;
        private System.Windows.Forms.Button ButtonGetKey;
        private System.Windows.Forms.Button ButtonSetKey;
        /// <summary>
        /// Null until Controller is set; a click before then throws NullReferenceException.
        /// </summary>
        private CCardCommands _controller;
        #endregion Private members
    
	/// <summary>
	/// Constructor
	/// </summary>
	public CustomPanelSAMCommands ()
	{
		// Must come first so panel1 already holds its buttons when WireEvents receives it.
		InitializeComponent();
		WireEvents(panel1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Layout stays suspended while resources are applied and buttons added, and is resumed
        /// once at the end. Each button's Tag holds a description string, and each Click is bound
        /// to its handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPanelSAMCommands));
            this.ButtonGenerateKey = new System.Windows.Forms.Button();
            this.ButtonDiversifyKeyData = new System.Windows.Forms.Button();
            this.ButtonEncrypt = new System.Windows.Forms.Button();
            this.ButtonPrepareAuthentication = new System.Windows.Forms.Button();
            this.ButtonVerifyAuthentication = new System.Windows.Forms.Button();
            this.ButtonDecrypt = new System.Windows.Forms.Button();
            this.ButtonVerifyAcosInquireAccount = new System.Windows.Forms.Button();
            this.ButtonPrepareAcosAccountTransaction = new System.Windows.Forms.Button();
            this.ButtonVerifyDebitCertificate = new System.Windows.Forms.Button();
            this.ButtonGetKey = new System.Windows.Forms.Button();
            this.ButtonSetKey = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxResizeButton)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            // 
            // PictureBoxResizeButton
            // 
            resources.ApplyResources(this.PictureBoxResizeButton, "PictureBoxResizeButton");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ButtonSetKey);
            this.panel1.Controls.Add(this.ButtonGetKey);
            this.panel1.Controls.Add(this.ButtonVerifyDebitCertificate);
            this.panel1.Controls.Add(this.ButtonPrepareAcosAccountTransaction);
            this.panel1.Controls.Add(this.ButtonVerifyAcosInquireAccount);
            this.panel1.Controls.Add(this.ButtonDecrypt);
            this.panel1.Controls.Add(this.ButtonVerifyAuthentication);
            this.panel1.Controls.Add(this.ButtonPrepareAuthentication);
            this.panel1.Controls.Add(this.ButtonEncrypt);
            this.panel1.Controls.Add(this.ButtonDiversifyKeyData);
            this.panel1.Controls.Add(this.ButtonGenerateKey);
            resources.ApplyResources(this.panel1, "panel1");
            // 
            // ButtonGenerateKey
            // 
            resources.ApplyResources(this.ButtonGenerateKey, "ButtonGenerateKey");
            this.ButtonGenerateKey.Name = "ButtonGenerateKey";
            this.ButtonGenerateKey.Tag = "To generate a diversified key to load to another card. This uses the card\'s UID as" +
    " deviation data.";
            this.ButtonGenerateKey.UseVisualStyleBackColor = true;
            this.ButtonGenerateKey.Click += new System.EventHandler(this.ButtonGenerateKey_Click);
            // 
            // ButtonDiversifyKeyData
            // 
            resources.ApplyResources(this.ButtonDiversifyKeyData, "ButtonDiversifyKeyData");
            this.ButtonDiversifyKeyData.Name = "ButtonDiversifyKeyData";
            this.ButtonDiversifyKeyData.Tag = "Prepares the SAM to perform ciphering operations by diversifying and loading th" +
    "e key.";
            this.ButtonDiversifyKeyData.UseVisualStyleBackColor = true;
            this.ButtonDiversifyKeyData.Click += new System.EventHandler(this.ButtonDiversifyKeyData_Click);
            // 
            // ButtonEncrypt
            // 
            resources.ApplyResources(this.ButtonEncrypt, "ButtonEncrypt");
            this.ButtonEncrypt.Name = "ButtonEncrypt";
            this.ButtonEncrypt.Tag = "Encrypts data using DES or 3DES given a specified key in the SAM.";
            this.ButtonEncrypt.UseVisualStyleBackColor = true;
            this.ButtonEncrypt.Click += new System.EventHandler(this.ButtonEncrypt_Click);
            // 
            // ButtonPrepareAuthentication
            // 
            resources.ApplyResources(this.ButtonPrepareAuthentication, "ButtonPrepareAuthentication");
            this.ButtonPrepareAuthentication.Name = "ButtonPrepareAuthentication";
            this.ButtonPrepareAuthentication.Tag = "Authenticates the SAM card (as the terminal) to a card.";
            this.ButtonPrepareAuthentication.UseVisualStyleBackColor = true;
            this.ButtonPrepareAuthentication.Click += new System.EventHandler(this.ButtonPrepareAuthentication_Click);
            // 
            // ButtonVerifyAuthentication
            // 
            resources.ApplyResources(this.ButtonVerifyAuthentication, "ButtonVerifyAuthentication");
            this.ButtonVerifyAuthentication.Name = "ButtonVerifyAuthentication";
            this.ButtonVerifyAuthentication.Tag = "Verify the card to the SAM card. A session key will be generated internally in t" +
    "he SAM card.";
            this.ButtonVerifyAuthentication.UseVisualStyleBackColor = true;
            this.ButtonVerifyAuthentication.Click += new System.EventHandler(this.ButtonVerifyAuthentication_Click);
            // 
            // ButtonDecrypt
            // 
            resources.ApplyResources(this.ButtonDecrypt, "ButtonDecrypt");
            this.ButtonDecrypt.Name = "ButtonDecrypt";
            this.ButtonDecrypt.Tag = "Decrypts data using DES or 3DES given a specified key in the SAM.";
            this.ButtonDecrypt.UseVisualStyleBackColor = true;
            this.ButtonDecrypt.Click += new System.EventHandler(this.ButtonDecrypt_Click);
            // 
            // ButtonVerifyAcosInquireAccount
            // 
            resources.ApplyResources(this.ButtonVerifyAcosInquireAccount, "ButtonVerifyAcosInquireAccount");
            this.ButtonVerifyAcosInquireAccount.Name = "ButtonVerifyAcosInquireAccount";
            this.ButtonVerifyAcosInquireAccount.Tag = "Verifies the ACOS2/3/6 card\'s Inquire Account Purse Command. It verifies the MAC " +
    "checksum returned by those cards.";
            this.ButtonVerifyAcosInquireAccount.UseVisualStyleBackColor = true;
            this.ButtonVerifyAcosInquireAccount.Click += new System.EventHandler(this.ButtonVerifyAcosInquireAccount_Click);
            // 
            // ButtonPrepareAcosAccountTransaction
            // 
            resources.ApplyResources(this.ButtonPrepareAcosAccountTransaction, "ButtonPrepareAcosAccountTransaction");
            this.ButtonPrepareAcosAccountTransaction.Name = "ButtonPrepareAcosAccountTransaction";
            this.ButtonPrepareAcosAccountTransaction.Tag = "Prepares the MAC for a Credit/Debit command.";
            this.ButtonPrepareAcosAccountTransaction.UseVisualStyleBackColor = true;
            this.ButtonPrepareAcosAccountTransaction.Click += new System.EventHandler(this.ButtonPrepareAcosAccountTransaction_Click);
            // 
            // ButtonVerifyDebitCertificate
            // 
            resources.ApplyResources(this.ButtonVerifyDebitCertificate, "ButtonVerifyDebitCertificate");
            this.ButtonVerifyDebitCertificate.Name = "ButtonVerifyDebitCertificate";
            this.ButtonVerifyDebitCertificate.Tag = "Verifies the Debit Certificate returned by an ACOS3/6 Debit Command.";
            this.ButtonVerifyDebitCertificate.UseVisualStyleBackColor = true;
            this.ButtonVerifyDebitCertificate.Click += new System.EventHandler(this.ButtonVerifyDebitCertificate_Click);
            // 
            // ButtonGetKey
            // 
            resources.ApplyResources(this.ButtonGetKey, "ButtonGetKey");
            this.ButtonGetKey.Name = "ButtonGetKey";
            this.ButtonGetKey.Tag = "Extracts a key from the SAM\'s Key File. This key is encrypted and verified using a" +
    " MAC.";
            this.ButtonGetKey.UseVisualStyleBackColor = true;
            this.ButtonGetKey.Click += new System.EventHandler(this.ButtonGetKey_Click);
            // 
            // ButtonSetKey
            // 
            resources.ApplyResources(this.ButtonSetKey, "ButtonSetKey");
            this.ButtonSetKey.Name = "ButtonSetKey";
            this.ButtonSetKey.Tag = "Allows Secure Key Injection to write/set keys to a target card";
            this.ButtonSetKey.UseVisualStyleBackColor = true;
            this.ButtonSetKey.Click += new System.EventHandler(this.ButtonSetKey_Click);
            // 
            // CustomPanelSAMCommands
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CustomPanelSAMCommands";
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxResizeButton)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        /// <summary>
        /// Accepts any value, including null, with no check; reassigning it redirects all later
        /// clicks.
        /// </summary>
        public CCardCommands Controller
        {
            get { return _controller; }
            set { _controller = value; }
        }

        #region Action Handlers

        /// <summary>
        /// Each handler calls one controller method with no arguments and no error handling, so
        /// controller exceptions reach the WinForms event loop.
        /// </summary>
        private void ButtonGenerateKey_Click(object sender, System.EventArgs e)
        {
          _controller.generateKey();
        }

        private void ButtonDiversifyKeyData_Click(object sender, System.EventArgs e)
        {
	  _controller.diversifyKeyData();
        }
            
        private void ButtonEncrypt_Click(object sender, System.EventArgs e)
        {
         _controller.encrypt();
        }
        
        private void ButtonDecrypt_Click(object sender, System.EventArgs e)
        {
        _controller.decrypt();
        }
 
        private void ButtonPrepareAuthentication_Click(object sender, System.EventArgs e)
        {
         _controller.prepareAuthentication();
        }
        
       private void ButtonVerifyAuthentication_Click(object sender, System.EventArgs e)
        {
        _controller.verifyAuthentication();
        } 
       
       private void ButtonVerifyAcosInquireAccount_Click(object sender, System.EventArgs e)
       {
         _controller.verifyAcosInquireAccount();
       }
       
       private void ButtonPrepareAcosAccountTransaction_Click(object sender, System.EventArgs e)
       {
         _controller.prepareAcosAccountTransaction();
       }

       private void ButtonVerifyDebitCertificate_Click(object sender, System.EventArgs e)
       {
         _controller.verifyDebitCertificate();
       }
       
       private void ButtonGetKey_Click(object sender, System.EventArgs e)
       {
         _controller.getKey();
       }
       
       private void ButtonSetKey_Click(object sender, System.EventArgs e)
       {
         _controller.setKey();
       }
       #endregion Action Handlers
    }
}
