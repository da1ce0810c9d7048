/*
 * Modal dialog that collects a record number, an offset and a length, each as one hex byte, plus
 * an option to show the data as ASCII. Read and Cancel store the choice in the inherited _response
 * field and close the form, and the caller reads UserResponse and the Selected properties after
 * ShowDialog returns.
 */
using System;
using System.Windows.Forms;

namespace Acos3ContactlessCardToolWidget
{
    public partial class FormReadRecord : FormNotifier
    {
        #region Constructors
        
        public FormReadRecord()
        {
            InitializeComponent();

            // Each grid gets the same InitializeHexGrid(1, 1, 1) setup, and each property below
            // returns only the first byte of its grid's GetHexData.
            DataGridViewHexLength.InitializeHexGrid(1, 1, 1);
            DataGridViewHexOffset.InitializeHexGrid(1, 1, 1);
            DataGridViewHexRecordNo.InitializeHexGrid(1, 1, 1);
        }

        #endregion

        #region Properties

        public bool SelectedShowInAscii
        {
            get { return CheckBoxShowInAscii.Checked; }
        }

        public byte SelectedRecordNo
        {
            get { return DataGridViewHexRecordNo.GetHexData()[0]; }
        }

        public byte SelectedOffset
        {
            get { return DataGridViewHexOffset.GetHexData()[0]; }
        }

        public byte SelectedLength
        {
            get { return DataGridViewHexLength.GetHexData()[0]; }
        }
        
        #endregion

        #region Event Handlers

        #region ButtonRead_Click

        private void ButtonRead_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Accept;
            this.Close();
        }

        #endregion

        #region ButtonCancel_Click

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Cancel;
            this.Close();
        }

        #endregion

        #endregion
    }
}
