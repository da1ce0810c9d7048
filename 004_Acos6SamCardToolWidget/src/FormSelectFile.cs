/*
 * Dialog for choosing a file either by a hex file ID or by a DF name typed into a text box. Two
 * radio buttons switch modes, bolding the active one and enabling its input. Select or Cancel sets
 * the inherited _response before closing, and the caller then reads SelectByFileId and
 * SelectedFileId or SelectedFileName.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Acos6SamCardToolWidget
{
    public partial class FormSelectFile : FormNotifier
    {
        #region Public Constructors
        public FormSelectFile() 
        {
            InitializeComponent();
            DataGridViewHexFileId.InitializeHexGrid(1, 2, 2);
            TextBoxDFName.MaxLength = 16;
            TextBoxDFName.Text = string.Empty;
            // The name box starts disabled; the designer leaves both buttons unchecked, so
            // checking the file-ID button fires its handler, which bolds it and re-initializes the
            // grid.
            TextBoxDFName.Enabled = false;
            RadioButtonByFileId.Checked = true;
        }
        #endregion Public Constructors

        #region Public Properties
        public bool SelectByFileId
        {
            get { return RadioButtonByFileId.Checked; }
        }
        public byte[] SelectedFileId
        {
            get
            {
                return DataGridViewHexFileId.GetHexData();
            }
        }
        public string SelectedFileName
        {
            get
            {
                // Surrounding spaces are dropped, so a name of only spaces comes back empty.
                return TextBoxDFName.Text.Trim();
            }
        }
        #endregion Public Properties
        #region Private Methods that Handle Events

        private void RadioButtonByFileId_CheckedChanged(object sender, EventArgs e)
        {
            Font ft;
            // Runs on both check and uncheck, so switching to DF name re-initializes the grid with
            // 0.
            if (RadioButtonByFileId.Checked)
            {
                ft = new Font(RadioButtonByFileId.Font.FontFamily, RadioButtonByFileId.Font.Size, FontStyle.Bold);
                RadioButtonByFileId.Font = ft;
                DataGridViewHexFileId.InitializeHexGrid(2, false);
            }
            else
            {
                ft = new Font(RadioButtonByFileId.Font.FontFamily, RadioButtonByFileId.Font.Size, FontStyle.Regular);
                RadioButtonByFileId.Font = ft;
                DataGridViewHexFileId.InitializeHexGrid(0, false);
            }
        }

        private void RadioButtonByDFName_CheckedChanged(object sender, EventArgs e)
        {
            Font ft;
            // The DF name box is editable only while this button is checked.
            if (RadioButtonByDFName.Checked)
            {
                ft = new Font(RadioButtonByDFName.Font.FontFamily, RadioButtonByDFName.Font.Size, FontStyle.Bold);
                RadioButtonByDFName.Font = ft;
                TextBoxDFName.Enabled = true;
            }
            else
            {
                ft = new Font(RadioButtonByDFName.Font.FontFamily, RadioButtonByDFName.Font.Size, FontStyle.Regular);
                RadioButtonByDFName.Font = ft;
                TextBoxDFName.Enabled = false;
            }
        }

        /// <summary>
        /// Enter also runs this, as the form's AcceptButton; _response is set before Close so the
        /// caller can read it afterwards.
        /// </summary>
        private void ButtonSelect_Click(object sender, EventArgs e)
        {
            //everything is set correctly for selection,
            //notify user
            _response = USER_RESPONSE.Accept;
            //close form
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            //inform user that no selection has been made yet 
            _response = USER_RESPONSE.Cancel;
            //close form without any selection
            Close();
        }

        /// <summary>
        /// Raised when editing ends in the grid's last cell; focus moves to Select so the user can
        /// confirm next.
        /// </summary>
        private void DataGridViewHexFileId_EventEditEndAtLastCell()
        {
            ButtonSelect.Focus();
        }  
        #endregion Private Methods that Handle Events
    }
}
