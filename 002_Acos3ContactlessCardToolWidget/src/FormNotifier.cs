using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using RALNONO.Gui;

namespace Acos3ContactlessCardToolWidget
{
    /// <summary>
    /// Summary description for FormNotifier.
    /// </summary>
    public class FormNotifier : WidgetForm, INotifier
    {
        /// <summary>
        /// The base name must match the embedded UIMessages resource in this assembly. The captions
        /// "Error", "Warning", "Information" and "Confirmation" are looked up by key in the current
        /// UI culture. A missing key yields a null caption rather than an exception.
        /// </summary>
        private ResourceManager localResource = new ResourceManager("Acos3ContactlessCardToolWidget.UIMessages", Assembly.GetExecutingAssembly());

        /// <summary>
        /// When set to true, information notifier will not show any output all. 
        /// When set to false, information notifier will proceed as-is.
        /// </summary>
        private bool _isSilent = false;        
 
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected USER_RESPONSE _response;

        /// <summary>
        /// Constructor.
        /// </summary>
        public FormNotifier()
        {
        }

        /// <summary>
        /// Get result of the user interaction
        /// </summary>
        public USER_RESPONSE UserResponse
        {
            get { return _response; }
        }

        /// <summary>
        /// Set notifier silence properties
        /// </summary>
        public bool NotifierIsSilent
        {
            get { return _isSilent; }
            // A change takes effect on the next NotifyInformation call. A message box already on
            // screen stays open.
            set { _isSilent = value; }
        }

        /// <summary>
        /// Notify error
        /// </summary>
        /// <param name="errorMessage">error message</param>
        public void NotifyError(string errorMessage)
        {
            // The message box is modal and blocks the calling thread until the user clicks OK.
            MessageBox.Show(errorMessage, localResource.GetString("Error"), 
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Notify warning
        /// </summary>
        /// <param name="warningMessage">warning message</param>
        public void NotifyWarning(string warningMessage)
        {
            MessageBox.Show(warningMessage, localResource.GetString("Warning"), 
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Notify information
        /// </summary>
        /// <param name="infoMessage">info message</param>
        public void NotifyInformation(string infoMessage)
        {
            // Only information messages honour the silent flag. Errors, warnings and questions are
            // always shown.
            if (!_isSilent)
            {
                MessageBox.Show(infoMessage, localResource.GetString("Information"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Ask an yes-no question
        /// </summary>
        /// <param name="question">string message containing a question to be asked</param>
        /// <returns>USER_RESPONSE</returns>
        public USER_RESPONSE AskYesNoQuestion(string question)
        {
            DialogResult result = DialogResult.None;
            result = MessageBox.Show(question, localResource.GetString("Confirmation"), 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // Any dialog result other than Yes is reported as No, so callers never see a third
            // answer.
            if (result == DialogResult.Yes)
                return USER_RESPONSE.Yes;
            else
                return USER_RESPONSE.No;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not from the finalizer
            // path, where they may already be collected.
            if (disposing)
            {
                if( components != null )
                    components.Dispose();
            }
            // The base form is disposed in both paths, so this call must stay outside the
            // disposing check.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormNotifier
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.LightGray;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.ControlBox = false;
            this.Name = "FormNotifier";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormNotifier";
            this.ResumeLayout(false);
        }
    }
}
