using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace DalveVan
{
    public class FormAboutWidget : Form
    {
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Label LabelVersionInfo;
        private System.Windows.Forms.Label LabelWidgetName;
        private System.Windows.Forms.Button buttonOk;

        private System.ComponentModel.IContainer components = null;

        //Resource Manager for UIMessages
        private ResourceManager localResource = new ResourceManager("DalveVan.UIMessages", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Disposes designer components only on explicit disposal before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAboutWidget));
            this.lblCopyright = new System.Windows.Forms.Label();
            this.LabelVersionInfo = new System.Windows.Forms.Label();
            this.LabelWidgetName = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCopyright
            // 
            this.lblCopyright.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblCopyright, "lblCopyright");
            this.lblCopyright.Name = "lblCopyright";
            // 
            // LabelVersionInfo
            // 
            this.LabelVersionInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.LabelVersionInfo, "LabelVersionInfo");
            this.LabelVersionInfo.ForeColor = System.Drawing.Color.Navy;
            this.LabelVersionInfo.Name = "LabelVersionInfo";
            // 
            // LabelWidgetName
            // 
            this.LabelWidgetName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.LabelWidgetName, "LabelWidgetName");
            this.LabelWidgetName.ForeColor = System.Drawing.Color.Navy;
            this.LabelWidgetName.Name = "LabelWidgetName";
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FormAboutWidget
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.LabelVersionInfo);
            this.Controls.Add(this.LabelWidgetName);
            this.Controls.Add(this.lblCopyright);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormAboutWidget";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        #endregion

        public FormAboutWidget()
        {
            // Creates the labels that the property setters below write to, so those setters work
            // only after construction.
            InitializeComponent();
        }

        public string WidgetName
        {
            set
            {
                LabelWidgetName.Text = value;
                // The window title is set here, so it stays at its designer value until WidgetName
                // is assigned.
                this.Text = localResource.GetString("About");
            }
        }

        public string WidgetDescription
        {
            set
            {
            }
        }

        public string WidgetVersion
        {
            set
            {
                // Example: value "2.1" shows as the localized "Version" word, a space, then "2.1".
                LabelVersionInfo.Text = localResource.GetString("Version") + " " + value;
            }
        }

        public string WidgetCopyright
        {
            set
            {
                lblCopyright.Text = value;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
