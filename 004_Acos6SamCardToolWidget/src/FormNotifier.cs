using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;

using RALNONO.Gui;

namespace Acos6SamCardToolWidget
{
	/// <summary>
    /// <para>This class represents a Window Form usable as a base for all the widget's pop-up screens.
    /// Interface used to notify the user. Messages are stored in "UIMessages" ResourceManager.</para>
	/// </summary>  
    /// 
	public class FormNotifier: WidgetForm, INotifier
	{
		private System.ComponentModel.IContainer components = null;

        /*********************************************************************/
        /* FORM VARIABLES
        /*********************************************************************/

        #region Form variables

        /// <summary>
        /// The user response to notification.
        /// </summary>
        protected USER_RESPONSE _response;

        /// <summary>
        /// Indicates if the notifions box are displayed
        /// </summary>
        private bool _isSilent = false;

        /// <summary>
        /// Resource reference, used to get messages in the right language
        /// </summary>
        private ResourceManager localResource;

        #endregion

        /*********************************************************************/
        /* CONSTRUCTOR / DISPOSAL
        /*********************************************************************/

        #region Constructor / Disposal

        /// <summary>
        /// The constructor
        /// </summary>
		public FormNotifier()
		{
            // Prevent the box from being resized
			this.MaximizeBox = false;
            this.MinimizeBox = false;

            // Messages are looked up by key ("Error", "Warning", "Information", "Confirmation") in
            // the UIMessages resource of this assembly, so the caption follows the current UI
            // culture; a missing key gives a null caption rather than an exception.
            localResource = new ResourceManager("Acos6SamCardToolWidget.UIMessages", System.Reflection.Assembly.GetExecutingAssembly());
		}
		
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {            
			// The designer code of this class never fills components, so it stays null here and
			// only the base class disposes.
			if (disposing && (components != null))
			{
                components.Dispose();
				}
				
            // Call the base class
            base.Dispose(disposing);
		}

        #endregion


        /*********************************************************************/
        /* INotifier
        /*********************************************************************/

        #region INotifier

        /// <summary>
        /// Gets the response the user had to a notification (only for AskYesNoQuestion())
        /// </summary>
        public USER_RESPONSE UserResponse
        {
            get 
            {
                // Only the dialogs in derived forms write this field; AskYesNoQuestion returns its
                // answer and leaves it untouched.
                return _response;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the notifier can continue to notify
        /// </summary>
        public bool NotifierIsSilent
        {
            get
            {
                return _isSilent;
            }
            set
            {
                // Only NotifyInformation checks this flag; errors, warnings and questions are
                // still shown when silent.
                _isSilent = value;
            }
        }

        /// <summary>
        /// Notify an error
        /// </summary>
        /// <param name="errorMessage">The error message to notify</param>
        public void NotifyError(String errorMessage)
        {
            // Shown modally, so the caller blocks until the user presses OK.
            MessageBox.Show(errorMessage,
                localResource.GetString("Error"),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Same box as NotifyError; the message is shown exactly as passed, with only the caption
        /// localized.
        /// </summary>
        public void NotifyErrorWithoutTranslation(String errorMessage)
        {
            MessageBox.Show(errorMessage,
                localResource.GetString("Error"),
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Notify a warning
        /// </summary>
        /// <param name="warningMessage">The warning to notify</param>
        public void NotifyWarning(String warningMessage)
        {
            MessageBox.Show(warningMessage,
                localResource.GetString("Warning"),
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Notify an information
        /// </summary>
        /// <param name="infoMessage">The information to notify</param>
        public void NotifyInformation(String infoMessage)
        {
            // This is to have the ability to disable notifications
            if (_isSilent == false)
                MessageBox.Show(infoMessage,
                localResource.GetString("Information"),
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Ask the user a confirmation
        /// </summary>
        /// <param name="question">The question to ask</param>
        /// <returns>The user response as a USER_RESPONSE</returns>
        public USER_RESPONSE AskYesNoQuestion(String question)
        {
            // Any result other than Yes, including closing the box without choosing, is reported
            // as No.
            DialogResult dialogResult = DialogResult.None;

            dialogResult = MessageBox.Show(question,
                    localResource.GetString("Confirmation"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dialogResult == DialogResult.Yes)
                return USER_RESPONSE.Yes;
            else
                return USER_RESPONSE.No;

        }

        /// <summary>
        /// Identical to AskYesNoQuestion; the question is shown as passed and only the caption is
        /// localized.
        /// </summary>
        public USER_RESPONSE AskYesNoQuestionWithoutTranslation(String question)
        {
            DialogResult dialogResult = DialogResult.None;

            dialogResult = MessageBox.Show(question,
                    localResource.GetString("Confirmation"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dialogResult == DialogResult.Yes)
                return USER_RESPONSE.Yes;
            else
                return USER_RESPONSE.No;

        }
        #endregion

        #region Windows Form Designer code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNotifier));
            this.SuspendLayout();
            // 
            // FormNotifier
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ControlBox = false;
            this.Name = "FormNotifier";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
