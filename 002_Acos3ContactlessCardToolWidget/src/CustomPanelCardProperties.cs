/*
 * Presents three buttons inside a collapsing panel and forwards each click to the CCardCommands
 * controller, which performs the card query; the panel itself holds no card state. The controller
 * must be assigned through Controller before any button is clicked, because the handlers call it
 * without a null check.
 */
using System;
using System.Windows.Forms;

namespace Acos3ContactlessCardToolWidget
{
	/// <summary>
	/// Collapsing panel with three card query buttons, each passing straight through to the
	/// controller.
	/// </summary>
	public class CustomPanelCardProperties : CollapsingPanelNotifier
	{
		public System.Windows.Forms.Button ButtonCardSerialNumber;
		public System.Windows.Forms.Button ButtonEepromSize;
		public System.Windows.Forms.Button ButtonCardVersion;
		private CCardCommands _controller;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPanelCardProperties));
            this.ButtonCardSerialNumber = new System.Windows.Forms.Button();
            this.ButtonCardVersion = new System.Windows.Forms.Button();
            this.ButtonEepromSize = new System.Windows.Forms.Button();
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
            this.panel1.Controls.Add(this.ButtonEepromSize);
            this.panel1.Controls.Add(this.ButtonCardVersion);
            this.panel1.Controls.Add(this.ButtonCardSerialNumber);
            this.panel1.Font = null;
            // 
            // ButtonCardSerialNumber
            // 
            this.ButtonCardSerialNumber.AccessibleDescription = null;
            this.ButtonCardSerialNumber.AccessibleName = null;
            resources.ApplyResources(this.ButtonCardSerialNumber, "ButtonCardSerialNumber");
            this.ButtonCardSerialNumber.BackgroundImage = null;
            this.ButtonCardSerialNumber.Font = null;
            this.ButtonCardSerialNumber.Name = "ButtonCardSerialNumber";
            this.ButtonCardSerialNumber.Tag = "To get the card's serial number";
            this.ButtonCardSerialNumber.UseVisualStyleBackColor = true;
            this.ButtonCardSerialNumber.Click += new System.EventHandler(this.ButtonCardSerialNumber_Click);
            // 
            // ButtonCardVersion
            // 
            this.ButtonCardVersion.AccessibleDescription = null;
            this.ButtonCardVersion.AccessibleName = null;
            resources.ApplyResources(this.ButtonCardVersion, "ButtonCardVersion");
            this.ButtonCardVersion.BackgroundImage = null;
            this.ButtonCardVersion.Font = null;
            this.ButtonCardVersion.Name = "ButtonCardVersion";
            this.ButtonCardVersion.Tag = "To get the card\'s version";
            this.ButtonCardVersion.UseVisualStyleBackColor = true;
            this.ButtonCardVersion.Click += new System.EventHandler(this.ButtonCardVersion_Click);
            // 
            // ButtonEepromSize
            // 
            this.ButtonEepromSize.AccessibleDescription = null;
            this.ButtonEepromSize.AccessibleName = null;
            resources.ApplyResources(this.ButtonEepromSize, "ButtonEepromSize");
            this.ButtonEepromSize.BackgroundImage = null;
            this.ButtonEepromSize.Font = null;
            this.ButtonEepromSize.Name = "ButtonEepromSize";
            this.ButtonEepromSize.Tag = "To get the EEPROM size of the card";
            this.ButtonEepromSize.UseVisualStyleBackColor = true;
            this.ButtonEepromSize.Click += new System.EventHandler(this.ButtonEepromSize_Click);
            // 
            // CustomPanelCardProperties
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Name = "CustomPanelCardProperties";
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxResizeButton)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		private System.ComponentModel.IContainer components = null;

		#region Constructors and Destructors
		public CustomPanelCardProperties()
		{            
			InitializeComponent();
			// Runs after InitializeComponent so panel1 already contains the three buttons when it
			// is handed over.
			WireEvents(this.panel1);
		}
		#endregion

		#region UI Handlers
		private void ButtonCardSerialNumber_Click(System.Object sender, System.EventArgs e)
		{
			_controller.getCardUid();
		}

		private void ButtonCardVersion_Click(System.Object sender, System.EventArgs e)
		{
			_controller.getCardVersion();			
		}

		private void ButtonEepromSize_Click(System.Object sender, System.EventArgs e)
		{
			_controller.getEepromSize();			
		}
		#endregion

		#region Properties
		public CCardCommands Controller
		{
			get 
			{
				return _controller;
			}
			set 
			{
				_controller = value;
			}
		}				
		#endregion           
	}
}
