/*
 * A dialog that collects the parameters for a record read: SFI, length, how the record is
 * referenced, a record number and whether to show the result in ASCII. The constructor sizes the
 * three one-byte hex grids and fills the reference combo box. Choosing "Index" in the combo box is
 * the only case in which the record number grid is set up with 1 instead of 0. Read or Cancel sets
 * _response and closes the form, and the caller then reads the Selected properties.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Data;

using RALNONO.Gui.CustomControls;
using RALNONO.SmartCard.Acos6Sam;

namespace Acos6SamCardToolWidget {
    public partial class FormReadRecord : FormNotifier {
        #region Attributes

        /// <summary>
        /// Container the designer passes to the hex grids; Dispose releases it with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Supplies the localized display texts for the combo box entries.
        /// </summary>
        ResourceManager locRM = new ResourceManager("Acos6SamCardToolWidget.UIMessages", Assembly.GetExecutingAssembly());

        #endregion

        #region Standard Override Methods

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Constructors

        public FormReadRecord() {
            InitializeComponent();

            DataGridViewHexLength.InitializeHexGrid(1, 1, 1);
            DataGridViewHexSFI.InitializeHexGrid(1, 1, 1);
            DataGridViewHexRecordNo.InitializeHexGrid(1, 1, 1);
            // Matches the default "First" selection, putting the record number grid in the same
            // state the handler gives every reference other than Index.
            DataGridViewHexRecordNo.InitializeHexGrid(0, false);

            FillRecordReferenceComboBox(ComboBoxRecordReference);
        }

        #endregion

        #region Combo Box Methods

        private void FillRecordReferenceComboBox(ComboBox cbo) {
            // Removing the handler before rebinding and adding it back at the end keeps exactly
            // one subscription, even if this method runs again.
            cbo.SelectionChangeCommitted -= new EventHandler(ComboBoxRecordReference_SelectionChangeCommitted);
            cbo.DataSource = null;
            cbo.Items.Clear();

            DataTable dtb = new DataTable();
            // Typing the Value column as the enum lets SelectedRecordReference cast SelectedValue
            // directly.
            dtb.Columns.Add("Value", typeof(RECORD_REFERENCE));
            dtb.Columns.Add("Display", typeof(string));

            dtb.Rows.Add(RECORD_REFERENCE.First, locRM.GetString("First"));
            dtb.Rows.Add(RECORD_REFERENCE.Last, locRM.GetString("Last"));
            dtb.Rows.Add(RECORD_REFERENCE.Next, locRM.GetString("Next"));
            dtb.Rows.Add(RECORD_REFERENCE.Previous, locRM.GetString("Previous"));
            dtb.Rows.Add(RECORD_REFERENCE.Index, locRM.GetString("RecordNumber"));

            dtb.AcceptChanges();

            cbo.DataSource = dtb;
            cbo.DisplayMember = "Display";
            cbo.ValueMember = "Value";

            // Row 0 is "First", so a selection always exists before any property is read.
            cbo.SelectedIndex = 0;

            cbo.SelectionChangeCommitted += new EventHandler(ComboBoxRecordReference_SelectionChangeCommitted);
        }

        #endregion

        #region Controls' Events Handler

        public void ComboBoxRecordReference_SelectionChangeCommitted(object sender, EventArgs e) {
            RECORD_REFERENCE selected = SelectedRecordReference;

            switch (selected) {
                case RECORD_REFERENCE.Index:
                    DataGridViewHexRecordNo.InitializeHexGrid(1, false);
                    break;

                default:
                    DataGridViewHexRecordNo.InitializeHexGrid(0, false);
                    break;
            }
        }

        /// <summary>
        /// The caller decides from _response whether to use the Selected properties after the form
        /// closes.
        /// </summary>
        private void ButtonRead_Click(object sender, EventArgs e) {
            _response = USER_RESPONSE.Accept;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e) {
            _response = USER_RESPONSE.Cancel;
            Close();
        }

        #endregion

        #region Properties

        public bool SelectedShowInAscii { get { return CheckBoxShowInAscii.Checked; } }

        /// <summary>
        /// Only Index reads the grid. For example, "Next" yields 0, and Index with 0x05 in the grid
        /// yields 5.
        /// </summary>
        public byte SelectedRecordNo {
            get {
                byte recordNo = 0;

                switch (SelectedRecordReference) {
                    case RECORD_REFERENCE.Index:
                        recordNo = DataGridViewHexRecordNo.GetHexData()[0];
                        break;
                    default:
                        break;
                }

                return recordNo;
            }
        }

        public byte SelectedSFI { get { return DataGridViewHexSFI.GetHexData()[0]; } }

        public byte SelectedLength { get { return DataGridViewHexLength.GetHexData()[0]; } }

        public RECORD_REFERENCE SelectedRecordReference { get { return (RECORD_REFERENCE)ComboBoxRecordReference.SelectedValue; } }
        #endregion
    }
}
