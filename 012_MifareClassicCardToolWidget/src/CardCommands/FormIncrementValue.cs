using System;
using System.Windows.Forms;
using RALNONO.Gui;
using RALNONO.Gui.CustomControls;

namespace MifareClassicCardToolWidget.CardCommands
{
    /// <summary>
    /// Increments a value.
    /// </summary>
    public partial class FormIncrementValue : FormNotifier
    {
        #region Constructor
        /// <summary>
        /// Starts with no dialog result. The caller reads UserResponse after the form closes to
        /// tell Increment from Cancel.
        /// </summary>
        public FormIncrementValue()
        {
            InitializeComponent();

            DialogResult = DialogResult.None;

            // initialize hex grids
            DataGridViewHexBlock.InitializeHexGrid(1, 1, 1);
            DataGridViewHexValue.InitializeHexGrid(1, 4, 4);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the actual value of selected target block.
        /// </summary>
        public byte SelectedTargetBlock
        {
            // Only the first byte of the block grid is used.
            get { return DataGridViewHexBlock.GetHexData()[0]; }
        }

        /// <summary>
        /// Gets the actual of the increment amount
        /// </summary>
        public byte[] SelectedIncrementValue
        {
            get { return DataGridViewHexValue.GetHexData(); }
        }

        #endregion

        #region Button Event Handlers
        /// <summary>
        /// Shifts focus from the target block to the increment value.
        /// </summary>
        private void DataGridViewHexBlock_EventEditEndAtLastCell()
        {
            DataGridViewHexValue.Focus();
        }

        /// <summary>
        /// Shifts focus from the increment value to the increment button.
        /// </summary>
        private void DataGridViewHexValue_EventEditEndAtLastCell()
        {
            ButtonIncrement.Focus();
        }

        /// <summary>
        /// Accept is stored before Close, so UserResponse is already set when control returns to
        /// the caller.
        /// </summary>
        private void ButtonIncrement_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Accept;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Cancel;
            Close();
        }

        /// <summary>
        /// This is the handler the designer wires to the value grid. After the last byte, focus
        /// moves to the Increment button.
        /// </summary>
        private void DataGridViewHexValue_EventEditEndAtLastCell_1()
        {
            ButtonIncrement.Focus();
        }
        #endregion
    }
}
