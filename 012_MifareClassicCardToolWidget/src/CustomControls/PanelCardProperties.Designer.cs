using System;
using System.Drawing;
using System.Windows.Forms;

namespace MifareClassicCardToolWidget.CustomControls
{
    public partial class PanelCardProperties : CollapsingPanelNotifier
	{
        #region Public Controls
        // Buttons
        public Button ButtonCardSerialNumber;

        #endregion

        #region Controls

		// Required designer variable.
		private System.ComponentModel.IContainer components = null;
        #endregion

        #region Dispose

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

        #endregion

        #region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ButtonCardSerialNumber = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.PictureBoxResizeButton)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Size = new System.Drawing.Size(281, 21);
			this.label1.Text = "Card Properties";
			this.label1.Click += new System.EventHandler(this.label1_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.ButtonCardSerialNumber);
			this.panel1.Size = new System.Drawing.Size(281, 50);
			// 
			// ButtonCardSerialNumber
			// 
			this.ButtonCardSerialNumber.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.ButtonCardSerialNumber.Location = new System.Drawing.Point(17, 6);
			this.ButtonCardSerialNumber.Name = "ButtonCardSerialNumber";
			this.ButtonCardSerialNumber.Size = new System.Drawing.Size(116, 35);
			this.ButtonCardSerialNumber.TabIndex = 1;
			this.ButtonCardSerialNumber.Tag = "Returns the card\'s UID";
			this.ButtonCardSerialNumber.Text = "Card UID";
			this.ButtonCardSerialNumber.UseVisualStyleBackColor = true;
			this.ButtonCardSerialNumber.Click += new System.EventHandler(this.ButtonCardSerialNumber_Click);
			// 
			// PanelCardProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.HeaderText = "Card Properties";
			this.Name = "PanelCardProperties";
			this.Size = new System.Drawing.Size(285, 75);
			((System.ComponentModel.ISupportInitialize)(this.PictureBoxResizeButton)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
