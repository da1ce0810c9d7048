using System;
using System.Drawing;
using System.Windows.Forms;
using RALNONO.SmartCard.Acos3Combi;

namespace Acos3ContactlessCardToolWidget.ExplorerTool
{
    /// <summary>
    /// Shows the properties of the file selected in the explorer: an internal file's name, ID,
    /// records and access, or a user file's ID, type and security attributes.
    /// </summary>
    public class CustomPanelFileProperties : UserControl
    {
        private Label LabelProperties = new Label() { Dock = DockStyle.Fill, Padding = new Padding(4) };

        public CustomPanelFileProperties()
        {
            BackColor = Color.White;
            Controls.Add(LabelProperties);
        }

        public Acos3InternalFile SelectedInternalFile
        {
            set
            {
                LabelProperties.Text = String.Format("Name: {0}\nFile ID: {1}\nRecords: {2}\nRecord length: {3}\nRead access: {4}\nWrite access: {5}",
                    value.Name, value.FileId, value.RecordCount, value.RecordLength, value.ReadAccess, value.WriteAccess);
            }
        }

        public Acos3UserDataFile SelectedUserFile
        {
            set
            {
                LabelProperties.Text = String.Format("File ID: {0}\nFile type: {1}\nRecord no. in FF04: {2}\nRead security: {3}\nWrite security: {4}",
                    value.FileId, value.FileType, value.RecordNo, value.ReadSecurityAttributes.getByte().ToString("X2"), value.WriteSecurityAttributes.getByte().ToString("X2"));
            }
        }
    }
}
