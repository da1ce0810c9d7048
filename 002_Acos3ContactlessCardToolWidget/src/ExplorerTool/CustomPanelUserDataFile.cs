/*
 * Shows one card user data file: setting SelectedUserDataFile loads its bytes into the hex grid
 * and ticks the read and write access checkboxes from its security attributes and secure messaging
 * flags. The setter also keeps the file's type and record number. When the update link is clicked,
 * that record number goes to the controller's binary or record edit method, chosen by the kept
 * type.
 */
using System.Windows.Forms;
using RALNONO.SmartCard.Acos3Combi;

namespace Acos3ContactlessCardToolWidget.ExplorerTool
{
    public partial class CustomPanelUserDataFile : UserControl
    {
        private CExplorerTool controller;

        /// <summary>
        /// With these defaults, a click before any file is set calls editBinaryFile(0).
        /// </summary>
        private FILE_TYPE selectedFileType = FILE_TYPE.Binary;
        private int dataFileRecordNo = 0;

        public CustomPanelUserDataFile(CExplorerTool controller)
        {
            InitializeComponent();
            this.controller = controller;
            DataGridViewHexRecord.InitializeHexGrid(1, 7, 0);
        }

        public Acos3UserDataFile SelectedUserDataFile
        {
            set
            {
                // The link handler gets no file, so it relies on these two saved values to pick
                // the edit method and record number.
                selectedFileType = value.FileType;
                dataFileRecordNo = value.RecordNo;
                DataGridViewHexRecord.SetHexData(value.getBytes());
                
                Acos3SecurityAttributes attrib = value.ReadSecurityAttributes;
                CheckBoxReadPIN.Checked = attrib.PIN;
                CheckBoxReadIC.Checked = attrib.IC;
                CheckBoxReadAC1.Checked = attrib.AC1;
                CheckBoxReadAC2.Checked = attrib.AC2;
                CheckBoxReadAC3.Checked = attrib.AC3;
                CheckBoxReadAC4.Checked = attrib.AC4;
                CheckBoxReadAC5.Checked = attrib.AC5;
                CheckBoxReadSM.Checked = value.ReadRequiresSecureMessaging;

                attrib = value.WriteSecurityAttributes;
                CheckBoxWritePIN.Checked = attrib.PIN;
                CheckBoxWriteIC.Checked = attrib.IC;
                CheckBoxWriteAC1.Checked = attrib.AC1;
                CheckBoxWriteAC2.Checked = attrib.AC2;
                CheckBoxWriteAC3.Checked = attrib.AC3;
                CheckBoxWriteAC4.Checked = attrib.AC4;
                CheckBoxWriteAC5.Checked = attrib.AC5;
                CheckBoxWriteSM.Checked = value.WriteRequiresSecureMessaging;
            }
        }

        private void LinkLabelUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Any file type other than Binary or Record makes a click do nothing.
            switch (selectedFileType)
            {
                case FILE_TYPE.Binary : controller.editBinaryFile(dataFileRecordNo);break;
                case FILE_TYPE.Record: controller.editRecordFile(dataFileRecordNo);break;
            }
        }
	}
}
