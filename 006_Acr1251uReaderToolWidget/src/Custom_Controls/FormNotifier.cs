/*
 * Wraps standard message boxes in a form type so callers can show error, warning and information
 * messages and ask yes/no questions, each call blocking until the user closes the box. Only
 * information messages check the IsSilent flag; errors, warnings and questions are shown whatever
 * it is set to.
 */
namespace Acr1251uReaderToolWidget.Custom_Controls
{
    using RALNONO.Gui;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormNotifier : WidgetForm
    {
        private IContainer components = null;
        private string _caption;
        /// <summary>
        /// Protected so derived forms can record an answer; it starts as None, and UserResponse
        /// returns it unchanged, separate from what AskYesNoQuestion returns.
        /// </summary>
        protected USER_RESPONSE _response;
        private bool _silent = false;

        public FormNotifier()
        {
            this._caption = "System Message";
            this._response = USER_RESPONSE.None;
            this._silent = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            base.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "FormNotifier";
        }

        /// <summary>
        /// Any dialog result other than Yes is mapped to No, so the caller only ever sees these two
        /// values from this method.
        /// </summary>
        public USER_RESPONSE AskYesNoQuestion(string caption, string question)
        {
            DialogResult yes = DialogResult.None;
            yes = MessageBox.Show(question, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (yes == DialogResult.Yes)
            {
                return USER_RESPONSE.Yes;
            }
            return USER_RESPONSE.No;
        }

        public void NotifyError(string caption, string errorMessage)
        {
            MessageBox.Show(errorMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        public void NotifyInformation(string caption, string infoMessage)
        {
            // Information messages are dropped entirely while silent, with no record kept of what
            // was suppressed.
            if (!this._silent)
            {
                MessageBox.Show(infoMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public void NotifyWarning(string caption, string warningMessage)
        {
            MessageBox.Show(warningMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Setting this affects only NotifyInformation, so errors and warnings still interrupt the
        /// user.
        /// </summary>
        public bool IsSilent
        {
            get
            {
                return this._silent;
            }
            set
            {
                this._silent = value;
            }
        }

        public string NotifierCaption
        {
            set
            {
                this._caption = value;
            }
        }

        public USER_RESPONSE UserResponse
        {
            get
            {
                return this._response;
            }
        }
    }
}
