/*
 * Lays out the Get Key inputs in order and exposes each as a property that reads the field's
 * current content. The master key check box starts checked, and this dialog never hides or
 * disables the serial number field. The caller therefore decides from SelectedGetMasterKey whether
 * SelectedSerialNumber is used.
 */
using System.Windows.Forms;
using RALNONO.Gui.CustomControls;

namespace Acos6SamCardToolWidget
{
    /// <summary>
    /// Key id and target random number of a Get Key; a diversified key also needs the target's
    /// serial number.
    /// </summary>
    public class FormGetKey : FormParameters
    {
        private CCardCommands _cardCommands;
        private CheckBox CheckBoxMasterKey;
        private DataGridViewHex DataGridViewHexKeyId;
        private DataGridViewHex DataGridViewHexRandomNumber;
        private DataGridViewHex DataGridViewHexSerialNumber;
        private CheckBox CheckBoxAutoGetResponse;

        public FormGetKey(CCardCommands cardCommands)
        {
            _cardCommands = cardCommands;
            this.Text = "Get Key";
            CheckBoxMasterKey = addCheckBox("Get the master key (else the diversified key)", true);
            DataGridViewHexKeyId = addHexField("Key ID:", 1);
            DataGridViewHexRandomNumber = addHexField("Target random number:", 8);
            DataGridViewHexSerialNumber = addHexField("Target serial number:", 8);
            // Starts checked, like the same option in the other key dialogs.
            CheckBoxAutoGetResponse = addCheckBox("Get Response automatically", true);
            addButtons("Get Key");
        }

        public bool SelectedGetMasterKey { get { return CheckBoxMasterKey.Checked; } }
        /// <summary>
        /// Only the first byte of the one-cell key id grid is taken.
        /// </summary>
        public byte SelectedKeyId { get { return DataGridViewHexKeyId.GetHexData()[0]; } }
        public byte[] SelectedRandomNumber { get { return DataGridViewHexRandomNumber.GetHexData(); } }
        public byte[] SelectedSerialNumber { get { return DataGridViewHexSerialNumber.GetHexData(); } }
        public bool SelectedAutoGetResponse { get { return CheckBoxAutoGetResponse.Checked; } }
    }
}
