/*
 * Presents a collapsible panel of six buttons, each of which forwards its click to one
 * parameterless command on a shared CCardCommands object. Text and layout come from the class's
 * resources, and each button's Tag holds a one-line description of its command. The controller is
 * set through a write-only property and must be assigned before any button is clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Acos6SamCardToolWidget
{
	public class CustomPanelCardSecurity :CollapsingPanelNotifier
	{
        private Button ButtonVerify;
        private Button ButtonChangePIN;
        private Button ButtonMutualAuthenticate;
        private Button ButtonGetResponse;
        private Button ButtonExternalAuthenticate;
        private Button ButtonGetChallenge;
        
		public CustomPanelCardSecurity()
		{		
            InitializeComponent();
            // Runs after InitializeComponent so that panel1 already holds all six buttons when it
            // is passed on.
            WireEvents(panel1);         
		}

        #region public properties

        /// <summary>
        /// Write-only: the panel stores the reference and never exposes it to callers.
        /// </summary>
        public CCardCommands Controller
        {
            set
            {
                _controller = value;
            }
        }
        #endregion

        #region private event handlers
        /// <summary>
        /// Every click handler calls through this field without a null check, so it must be set
        /// before the first click.
        /// </summary>
        private CCardCommands _controller;
        void ButtonGetResponse_Click(object sender, EventArgs e)
        {
            _controller.getResponse();
        }

        void ButtonVerify_Click(object sender, EventArgs e)
        {
            _controller.verify();
        }

        void ButtonChangePIN_Click(object sender, EventArgs e)
        {
            _controller.changePIN();
        }

        void ButtonGetChallenge_Click(object sender, EventArgs e)
        {
            _controller.getChallenge();
        }

        void ButtonMutualAuthenticate_Click(object sender, EventArgs e)
        {
            _controller.mutualAuthenticate();
        }

        void ButtonExternalAuthenticate_Click(object sender, EventArgs e)
        {
            _controller.externalAuthenticate();
        }

        #endregion
        
		#region IDisposable
		protected override void Dispose(bool disposing)
		{
			if (disposing) {				
                if (components != null) {
                    components.Dispose();
                }
			}
			base.Dispose(disposing);
		}
		#endregion
        
        #region Windows Forms Designer generated code

        /// <summary>
        /// Stays null unless assigned elsewhere, in which case Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPanelCardSecurity));
            this.ButtonVerify = new System.Windows.Forms.Button();
            this.ButtonChangePIN = new System.Windows.Forms.Button();
            this.ButtonMutualAuthenticate = new System.Windows.Forms.Button();
            this.ButtonExternalAuthenticate = new System.Windows.Forms.Button();
            this.ButtonGetResponse = new System.Windows.Forms.Button();
            this.ButtonGetChallenge = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxResizeButton)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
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
            this.panel1.Controls.Add(this.ButtonGetChallenge);
            this.panel1.Controls.Add(this.ButtonGetResponse);
            this.panel1.Controls.Add(this.ButtonExternalAuthenticate);
            this.panel1.Controls.Add(this.ButtonMutualAuthenticate);
            this.panel1.Controls.Add(this.ButtonVerify);
            this.panel1.Controls.Add(this.ButtonChangePIN);
            this.panel1.Font = null;
            // 
            // ButtonVerify
            // 
            this.ButtonVerify.AccessibleDescription = null;
            this.ButtonVerify.AccessibleName = null;
            resources.ApplyResources(this.ButtonVerify, "ButtonVerify");
            this.ButtonVerify.BackgroundImage = null;
            this.ButtonVerify.Font = null;
            this.ButtonVerify.Name = "ButtonVerify";
            this.ButtonVerify.Tag = "To submit a PIN code to gain access rights";
            this.ButtonVerify.UseVisualStyleBackColor = true;
            this.ButtonVerify.Click += new System.EventHandler(this.ButtonVerify_Click);
            // 
            // ButtonChangePIN
            // 
            this.ButtonChangePIN.AccessibleDescription = null;
            this.ButtonChangePIN.AccessibleName = null;
            resources.ApplyResources(this.ButtonChangePIN, "ButtonChangePIN");
            this.ButtonChangePIN.BackgroundImage = null;
            this.ButtonChangePIN.Font = null;
            this.ButtonChangePIN.Name = "ButtonChangePIN";
            this.ButtonChangePIN.Tag = "To set a new PIN code in the card";
            this.ButtonChangePIN.UseVisualStyleBackColor = true;
            this.ButtonChangePIN.Click += new System.EventHandler(this.ButtonChangePIN_Click);
            // 
            // ButtonMutualAuthenticate
            // 
            this.ButtonMutualAuthenticate.AccessibleDescription = null;
            this.ButtonMutualAuthenticate.AccessibleName = null;
            resources.ApplyResources(this.ButtonMutualAuthenticate, "ButtonMutualAuthenticate");
            this.ButtonMutualAuthenticate.BackgroundImage = null;
            this.ButtonMutualAuthenticate.Font = null;
            this.ButtonMutualAuthenticate.Name = "ButtonMutualAuthenticate";
            this.ButtonMutualAuthenticate.Tag = "Authenticates the referenced key(s) of the currently selected DF";
            this.ButtonMutualAuthenticate.UseVisualStyleBackColor = true;
            this.ButtonMutualAuthenticate.Click += new System.EventHandler(this.ButtonMutualAuthenticate_Click);
            // 
            // ButtonExternalAuthenticate
            // 
            this.ButtonExternalAuthenticate.AccessibleDescription = null;
            this.ButtonExternalAuthenticate.AccessibleName = null;
            resources.ApplyResources(this.ButtonExternalAuthenticate, "ButtonExternalAuthenticate");
            this.ButtonExternalAuthenticate.BackgroundImage = null;
            this.ButtonExternalAuthenticate.Font = null;
            this.ButtonExternalAuthenticate.Name = "ButtonExternalAuthenticate";
            this.ButtonExternalAuthenticate.Tag = "Used for card to terminal authentication";
            this.ButtonExternalAuthenticate.UseVisualStyleBackColor = true;
            this.ButtonExternalAuthenticate.Click += new System.EventHandler(this.ButtonExternalAuthenticate_Click);
            // 
            // ButtonGetResponse
            // 
            this.ButtonGetResponse.AccessibleDescription = null;
            this.ButtonGetResponse.AccessibleName = null;
            resources.ApplyResources(this.ButtonGetResponse, "ButtonGetResponse");
            this.ButtonGetResponse.BackgroundImage = null;
            this.ButtonGetResponse.Font = null;
            this.ButtonGetResponse.Name = "ButtonGetResponse";
            this.ButtonGetResponse.Tag = "To retrieve the response data";
            this.ButtonGetResponse.UseVisualStyleBackColor = true;
            this.ButtonGetResponse.Click += new System.EventHandler(this.ButtonGetResponse_Click);
            // 
            // ButtonGetChallenge
            // 
            this.ButtonGetChallenge.AccessibleDescription = null;
            this.ButtonGetChallenge.AccessibleName = null;
            resources.ApplyResources(this.ButtonGetChallenge, "ButtonGetChallenge");
            this.ButtonGetChallenge.BackgroundImage = null;
            this.ButtonGetChallenge.Font = null;
            this.ButtonGetChallenge.Name = "ButtonGetChallenge";
            this.ButtonGetChallenge.Tag = "To get a random number from the card and start \u00A0the mutual authentication proce" +
    "ss to produce the Session Key (Ks)";
            this.ButtonGetChallenge.UseVisualStyleBackColor = true;
            this.ButtonGetChallenge.Click += new System.EventHandler(this.ButtonGetChallenge_Click);
            // 
            // CustomPanelCardSecurity
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Name = "CustomPanelCardSecurity";
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxResizeButton)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
	}
}
