/*
 * A collapsible panel whose five buttons each pass a click straight to one method of a
 * CCardCommands object: submit a code, change the PIN, start a session, authenticate, or get the
 * response. The owner supplies that object through the write-only Controller property, and it must
 * be set before any button is clicked because the handlers call it without a null check. The
 * constructor builds the buttons first, then hands panel1 to the base class's WireEvents.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Acos3ContactlessCardToolWidget
{
    public class CustomPanelCardSecurity : CollapsingPanelNotifier
    {
        /// <summary>
        /// Stays null until the owner assigns it through Controller.
        /// </summary>
        private CCardCommands controller = null;
        private System.Windows.Forms.Button ButtonSubmitCode;
        private System.Windows.Forms.Button ButtonChangePIN;
        private System.Windows.Forms.Button ButtonStartSession;
        private System.Windows.Forms.Button ButtonGetResponse;
        private System.Windows.Forms.Button ButtonAuthenticate;
        private System.ComponentModel.IContainer components = null;

        public CustomPanelCardSecurity()
        {
            // Must run before WireEvents so the five buttons are already inside panel1 when it is
            // passed on.
            InitializeComponent();
            //
            // Wire up events for all controls in this panel
            //
            WireEvents(this.panel1);
        }

        /// <summary>
        /// Write-only: the panel only calls the controller and never hands it back out.
        /// </summary>
        public CCardCommands Controller
        {
            set
            {
                controller = value;
            }
        }

        private void ButtonSubmitCode_Click(object sender, System.EventArgs e)
        {
            controller.submitCode();
        }

        private void ButtonChangePIN_Click(object sender, System.EventArgs e)
        {
            controller.changePIN();
        }

        private void ButtonStartSession_Click(object sender, System.EventArgs e)
        {
            controller.startSession();
        }    

        private void ButtonAuthenticate_Click(object sender, System.EventArgs e)
        {
            controller.authenticate();
        }

        private void ButtonGetResponse_Click(object sender, System.EventArgs e)
        {
            controller.getResponse();
        }

        /// <summary>
        /// Releases the designer container, if one exists, before the base class releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPanelCardSecurity));
            ButtonSubmitCode = new System.Windows.Forms.Button();
            ButtonChangePIN = new System.Windows.Forms.Button();
            ButtonStartSession = new System.Windows.Forms.Button();
            ButtonAuthenticate = new System.Windows.Forms.Button();
            ButtonGetResponse = new System.Windows.Forms.Button();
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
            this.panel1.Controls.Add(this.ButtonGetResponse);
            this.panel1.Controls.Add(this.ButtonAuthenticate);
            this.panel1.Controls.Add(this.ButtonStartSession);
            this.panel1.Controls.Add(this.ButtonSubmitCode);
            this.panel1.Controls.Add(this.ButtonChangePIN);
            this.panel1.Font = null;
            // 
            // ButtonSubmitCode
            // 
            this.ButtonSubmitCode.AccessibleDescription = null;
            this.ButtonSubmitCode.AccessibleName = null;
            resources.ApplyResources(this.ButtonSubmitCode, "ButtonSubmitCode");
            this.ButtonSubmitCode.BackgroundImage = null;
            this.ButtonSubmitCode.Font = null;
            this.ButtonSubmitCode.Name = "ButtonSubmitCode";
            this.ButtonSubmitCode.Tag = "To submit a secret code - Application Code, Issuer Code or PIN - to the card";
            this.ButtonSubmitCode.UseVisualStyleBackColor = true;
            this.ButtonSubmitCode.Click += new System.EventHandler(this.ButtonSubmitCode_Click);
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
            // ButtonStartSession
            // 
            this.ButtonStartSession.AccessibleDescription = null;
            this.ButtonStartSession.AccessibleName = null;
            resources.ApplyResources(this.ButtonStartSession, "ButtonStartSession");
            this.ButtonStartSession.BackgroundImage = null;
            this.ButtonStartSession.Font = null;
            this.ButtonStartSession.Name = "ButtonStartSession";
            this.ButtonStartSession.Tag = "To get a random number from the card and start  the mutual authentication proce" +
                "ss to produce the Session Key (Ks)";
            this.ButtonStartSession.UseVisualStyleBackColor = true;
            this.ButtonStartSession.Click += new System.EventHandler(this.ButtonStartSession_Click);
            // 
            // ButtonAuthenticate
            // 
            this.ButtonAuthenticate.AccessibleDescription = null;
            this.ButtonAuthenticate.AccessibleName = null;
            resources.ApplyResources(this.ButtonAuthenticate, "ButtonAuthenticate");
            this.ButtonAuthenticate.BackgroundImage = null;
            this.ButtonAuthenticate.Font = null;
            this.ButtonAuthenticate.Name = "ButtonAuthenticate";
            this.ButtonAuthenticate.Tag = "To submit the encrypted random number to the card and initiate the computation" +
                " of the Session Key (Ks)";
            this.ButtonAuthenticate.UseVisualStyleBackColor = true;
            this.ButtonAuthenticate.Click += new System.EventHandler(this.ButtonAuthenticate_Click);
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
    }
}
