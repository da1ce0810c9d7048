using System;
using System.Drawing;
using System.Windows.Forms;

using RALNONO.SmartCard.MifareClassic;

namespace MifareClassicCardToolWidget.CardCommands
{
    public partial class FormAuthenticateBlock : FormNotifier
    {
        public FormAuthenticateBlock()
        {
            InitializeComponent();

            this.DialogResult = DialogResult.None;

            // Initialize the hex grid display
            DataGridViewHexBlock.InitializeHexGrid( 1, 1, 1 );
            DataGridViewHexKeyNumber.InitializeHexGrid( 1, 1, 1 );

            // Key A is the default. Setting it here also runs the CheckedChanged handler, so Key A
            // starts out bold.
            RadioButtonKeyA.Checked = true;
        }

        //
        // These are the public properties the caller can use for 
        // this form
        //
        #region Public Properties
        public byte SelectedBlockNumber
        {
            get
            {
                // Only the first byte of the grid data is used.
                return DataGridViewHexBlock.GetHexData()[0];
            }
        }

        public KEY_TYPES SelectedKeyType
        {
            get
            {
                // Any state other than Key A checked reports key B.
                return (RadioButtonKeyA.Checked) ? KEY_TYPES.KeyA : KEY_TYPES.KeyB;
            }
        }

        public byte SelectedKeyNumber
        {
            get
            {
                return DataGridViewHexKeyNumber.GetHexData()[0];
            }
        }
        #endregion Public Properties

        //
        // This is is used when the Authenticate button is clicked
        //
        private void ButtonAuthenticate_Click( object sender, EventArgs e )
        {
            // Set before Close so the response already holds the choice when the form closes.
            _response = USER_RESPONSE.Accept;
            this.Close();
        }

        //
        // This is is used when the Cancel button is clicked
        //
        private void ButtonCancel_Click( object sender, EventArgs e )
        {
            _response = USER_RESPONSE.Cancel;
            this.Close();
        }

        //
        // Eventhandler used to set the focus on the Authenticate button
        // when the user press the enter key on the last cell of the
        // datagrid that displays the key number
        //
        private void DataGridViewHexKeyToUse_EventEditEndAtLastCell()
        {
            ButtonAuthenticate.Focus();
        }

        private void RadioButtonKeyA_CheckedChanged( object sender, EventArgs e )
        {
            Font tmp = RadioButtonKeyA.Font;
            // Bold marks the chosen key type, keeping the font family and size. Checking one
            // button unchecks the other, so both handlers run and the other button returns to
            // regular.
            if( RadioButtonKeyA.Checked )
                RadioButtonKeyA.Font = new Font( tmp.FontFamily, tmp.Size, FontStyle.Bold );
            else
                RadioButtonKeyA.Font = new Font( tmp.FontFamily, tmp.Size, FontStyle.Regular );
        }

        private void RadioButtonKeyB_CheckedChanged( object sender, EventArgs e )
        {
            Font tmp = RadioButtonKeyB.Font;
            if( RadioButtonKeyB.Checked )
                RadioButtonKeyB.Font = new Font( tmp.FontFamily, tmp.Size, FontStyle.Bold );
            else
                RadioButtonKeyB.Font = new Font( tmp.FontFamily, tmp.Size, FontStyle.Regular );
        }

        private void DataGridViewHexKeyNumber_EventEditEndAtLastCell()
        {
            ButtonAuthenticate.Focus();
        }

        private void DataGridViewHexBlock_EventEditEndAtLastCell()
        {
            // Enter moves from the block cell to the key number, then on to Authenticate.
            DataGridViewHexKeyNumber.Focus();
        }
    }
}
