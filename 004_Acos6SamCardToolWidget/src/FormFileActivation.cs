/*
 * Builds one dialog shared by four file operations. The constructor lays out the file id field,
 * the DF check box and the accept button, and FormMode then relabels the title and button and
 * shows the check box only for Terminate. The caller sets FormMode before showing the dialog and
 * reads SelectedFileID and SelectedTerminateDF after it closes.
 */
using System.Windows.Forms;
using RALNONO.Gui.CustomControls;
using RALNONO.SmartCard.Acos6Sam;

namespace Acos6SamCardToolWidget
{
    /// <summary>
    /// Asks for the file id to activate, deactivate, terminate or delete; in Terminate mode also
    /// whether the file is a DF.
    /// </summary>
    public class FormFileActivation : FormParameters
    {
        public enum FORM_MODE { Activate, Deactivate, Terminate, Delete }

        private CCardCommands _cardCommands;
        private DataGridViewHex DataGridViewHexFileId;
        private CheckBox CheckBoxTerminateDF;
        private Button ButtonAccept;
        private FORM_MODE _formMode;

        public FormFileActivation(CCardCommands cardCommands)
        {
            _cardCommands = cardCommands;
            DataGridViewHexFileId = addHexField("File ID:", 2);
            CheckBoxTerminateDF = addCheckBox("The file is a DF", false);
            addButtons("OK");
            // addButtons stored the accept button in AcceptButton, so this cast recovers it for
            // FormMode to rename; it must come after addButtons.
            ButtonAccept = (Button)this.AcceptButton;
            // Assigned last because the setter uses ButtonAccept and the check box, which must
            // already exist.
            FormMode = FORM_MODE.Activate;
        }

        public FORM_MODE FormMode
        {
            get { return _formMode; }
            set
            {
                _formMode = value;
                this.Text = value.ToString() + " File";
                ButtonAccept.Text = value.ToString();
                CheckBoxTerminateDF.Visible = value == FORM_MODE.Terminate;
            }
        }

        public FileId SelectedFileID
        {
            get { return new FileId(DataGridViewHexFileId.GetHexData()); }
        }

        public bool SelectedTerminateDF
        {
            get { return CheckBoxTerminateDF.Checked; }
        }
    }
}
