/*
 * About box for the application. Its title, product name and version come from the localized
 * UIMessages resources and the executing assembly's version. A set of accessors reads other
 * assembly attributes and returns an empty string, or a file-name fallback for the title, when an
 * attribute is absent. The layout comes from the designer method and the form's own resource file.
 */
using System;
using System.Reflection;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace DalveVan
{
    internal class FormAboutCardTool : Form
    {
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label lblVersionInfo;
        private System.Windows.Forms.Button buttonOk;
        private System.ComponentModel.IContainer components = null;

        public FormAboutCardTool()
        {
            // Create Resource Manager
            ResourceManager localResource = new ResourceManager("DalveVan.UIMessages", Assembly.GetExecutingAssembly());
            // Must run before the labels are assigned, because it creates the label objects.
            InitializeComponent();
            this.Text = string.Format(localResource.GetString("About"));
            lblProductName.Text = string.Format("{0}", localResource.GetString("RALNONOSmartCardandReaderTool") );
            lblVersionInfo.Text = string.Format(localResource.GetString("Version")+" {0}", AssemblyVersion);
        }

        #region Assembly Attribute Accessors

        /// <summary>
        /// If no title attribute exists, or it is empty, the assembly's code-base file name without
        /// its extension is used instead.
        /// </summary>
        public string AssemblyTitle
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyVersion
        {
            get
            {
                // Reads the version from the assembly name, not from a version attribute.
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public string AssemblyDescription
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                // A missing attribute yields an empty string, not null, so callers can show the
                // result directly.
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
        #endregion
        private void buttonOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// release its own resources.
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

        /// <summary>
        /// Layout is suspended while controls are created and filled, then resumed once, so the
        /// form is laid out a single time.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAboutCardTool));
            this.lblProductName = new System.Windows.Forms.Label();
            this.lblVersionInfo = new System.Windows.Forms.Label();
            this.buttonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProductName
            // 
            this.lblProductName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblProductName, "lblProductName");
            this.lblProductName.ForeColor = System.Drawing.Color.Navy;
            this.lblProductName.Name = "lblProductName";
            // 
            // lblVersionInfo
            // 
            this.lblVersionInfo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblVersionInfo, "lblVersionInfo");
            this.lblVersionInfo.ForeColor = System.Drawing.Color.Navy;
            this.lblVersionInfo.Name = "lblVersionInfo";
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // FormAboutCardTool
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.lblVersionInfo);
            this.Controls.Add(this.lblProductName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormAboutCardTool";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
