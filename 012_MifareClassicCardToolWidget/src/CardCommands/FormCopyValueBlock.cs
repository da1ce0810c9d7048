using System;
using System.Windows.Forms;


namespace MifareClassicCardToolWidget.CardCommands
{
    public partial class FormCopyValueBlock : FormNotifier
    {
        /// <summary>
        /// Each dialog reports its result through _response rather than DialogResult.
        /// </summary>
        public FormCopyValueBlock()
        {
            InitializeComponent();

            // Initialize the hex grid display
            DataGridViewHexSourceBlock.InitializeHexGrid( 1, 1, 1 );
            DataGridViewHexTargetBlock.InitializeHexGrid( 1, 1, 1 );
        }

        //
        // These are the public properties the caller can use for 
        // this form
        //
        #region Public Properties
        public byte SelectedSourceBlock
        {
            get
            {
                // Only the first byte of the grid data is used as the block number.
                return DataGridViewHexSourceBlock.GetHexData()[0];
            }
        }
        public byte SelectedTargetBlock
        {
            get
            {
                return DataGridViewHexTargetBlock.GetHexData()[0];
            }
        }
        #endregion Public Properties

        //
        // This eventhandler is used to set the control focus of the form 
        // when the user presses the enter key on the last cell of the grid
        //
        private void DataGridViewHexSourceBlock_EventEditEndAtLastCell()
        {
            // Enter on the source cell moves focus to the target cell, so both blocks can be keyed
            // in order without the mouse.
            DataGridViewHexTargetBlock.Focus();
        }
        private void DataGridViewHexTargetBlock_EventEditEndAtLastCell()
        {
            // Enter on the target cell then lands on Copy.
            ButtonCopy.Focus();
        }

        //
        // This is is used when the Copy button is clicked
        //
        private void ButtonCopy_Click( object sender, EventArgs e )
        {
            // The response is set before Close so it already holds the choice when the form
            // closes.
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
    }
}
