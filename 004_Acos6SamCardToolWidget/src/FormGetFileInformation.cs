using System;
using System.Windows.Forms;

namespace Acos6SamCardToolWidget
{
    public partial class FormGetFileInformation : FormNotifier
    {
        /// <summary>
        /// the controller that handles the commands.
        /// </summary>
        private CCardCommands _controller;

        /// <summary>
        /// Constructs this form.
        /// </summary>
        /// <param name="controller">the controller to use.</param>
        public FormGetFileInformation(CCardCommands controller)
        {
            // Must run first. The hex grid control only exists after this call, so the grid setup
            // below would fail if the order changed.
            this.InitializeComponent();

            // Kept for the lifetime of the form. This dialog itself only records the user's answer
            // and closes.
            this._controller = controller;

            // initialize the file index view.
            this.DataGridViewHexFileIndex.InitializeHexGrid(1, 1, 1);
        }

        /// <summary>
        /// Gets the selected file index.
        /// </summary>
        public byte SelectedFileIndex
        {
            // Reads only the first byte of the grid. The constructor sizes the grid to a single
            // cell, so that byte is the file index the user typed in.
            get { return this.DataGridViewHexFileIndex.GetHexData()[0]; }
        }

        /// <summary>
        /// handles the accept button click.
        /// </summary>
        private void ButtonGetInfo_Click(object sender, EventArgs e)
        {
            // remember response.
            _response = USER_RESPONSE.Accept;

            // done get response..
            this.Close();
        }

        /// <summary>
        /// handles the cancel button click.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // remember response.
            _response = USER_RESPONSE.Cancel;

            // done get response..
            this.Close();
        }
    }
}
