/*
 * A base dialog that gives its subclasses the INotifier behaviour by showing modal message boxes
 * under a fixed title. Errors and warnings always appear, information messages are dropped while
 * NotifierIsSilent is true, and a yes/no question comes back as a USER_RESPONSE. Subclasses put
 * the user's choice in the protected _response field before closing, and the caller reads it
 * afterwards through UserResponse.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RALNONO.Gui;

namespace MifareClassicCardToolWidget
{
    /// <summary>
    /// Notifies/shows messages for users.
    /// </summary>
    public class FormNotifier : WidgetForm, INotifier
    {
        #region Component Designer generated code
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
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "FormNotifier";
            this.ResumeLayout(false);

        }
        #endregion

        #region Fields

        private string _caption;
        /// <summary>
        /// Nothing here assigns this; subclass button handlers set it (for example Accept or
        /// Cancel) just before Close, and it reaches callers only through UserResponse.
        /// </summary>
        protected USER_RESPONSE _response;
        private bool _isSilent = false;

        #endregion

        #region Constructors
        public FormNotifier()
        {
            _caption = "System Message";
        }

        #endregion

        #region Properties
        public bool NotifierIsSilent
        {
            get { return _isSilent; }
            set { _isSilent = value; }
        }

        public USER_RESPONSE UserResponse
        {
            get { return _response; }
        }

        public string NotifierCaption
        {
            set { _caption = value; }
        }
        #endregion

        #region INotifier Methods
        public void NotifyError(string errorMessage)
        {
            MessageBox.Show(errorMessage, "Mifare Classic Card Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void NotifyWarning(string warningMessage)
        {
            MessageBox.Show(warningMessage, "Mifare Classic Card Tool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void NotifyInformation(string infoMessage)
        {
            // Only information messages check the silent flag; the error and warning methods above
            // show their box whatever the flag is.
            if (!_isSilent) MessageBox.Show(infoMessage, "Mifare Classic Card Tool", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public USER_RESPONSE AskYesNoQuestion(string question)
        {
            DialogResult dlgResult = DialogResult.None;

            // MessageBox Mode
            dlgResult = MessageBox.Show(question, "Mifare Classic Card Tool", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // Any result other than Yes is reported as No.
            if (dlgResult == DialogResult.Yes)
                return USER_RESPONSE.Yes;
            else
                return USER_RESPONSE.No;
        }
        #endregion
    }
}
