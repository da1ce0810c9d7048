/*
 * Shows the user data files of a user management file as read-only rows of a hex grid, and passes
 * the two link clicks on to the explorer controller. The constructor lays out an empty grid.
 * Assigning SelectedUserManagementFile rebuilds the grid with one row per user data file and fills
 * each row from that file's bytes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using RALNONO.Gui.CustomControls;
using RALNONO.SmartCard.Acos3Combi;

namespace Acos3ContactlessCardToolWidget.ExplorerTool
{
    public partial class CustomPanelUserManagementFile : UserControl
    {
        CExplorerTool controller;
        ResourceManager localResource = new ResourceManager("Acos3ContactlessCardToolWidget.UIMessages", System.Reflection.Assembly.GetExecutingAssembly());

        public CustomPanelUserManagementFile(CExplorerTool controller)
        {
            InitializeComponent();
            this.controller = controller;
            BuildGrid(DataGridViewHexUserDataArea, 0);
        }

        public Acos3UserManagementFile SelectedUserManagementFile
        {
            set
            {
                // The grid is rebuilt for the new file count before any data is written, so every
                // row index used below already exists.
                BuildGrid(DataGridViewHexUserDataArea, value.UserDataFiles.Count);

                // The row index follows the enumeration order of UserDataFiles: the third entry
                // enumerated goes into row 2, starting at column 0.
                int counter = 0;
                foreach (var entry in value.UserDataFiles)
                {
                    byte[] bytes = entry.Value.getBytes();
                    DataGridViewHexUserDataArea.SetHexData(bytes, counter, 0);
                    counter++;
                }
            }
        }

        private void BuildGrid(DataGridViewHex grid, int fileCount)
        {
            grid.ColumnHeadersVisible = false;
            grid.RowHeadersVisible = true;
            grid.AutoSize = false;
            grid.ScrollBars = ScrollBars.Vertical;
            grid.AutoResize = false;
            grid.UseColorScheme = true;
            
            // A count of zero is raised to one so the grid always has a row. A file with no user
            // data files shows a single blank row, headed with the localized "Record" text and 0.
            if (fileCount == 0) fileCount = 1;
            grid.InitializeHexGrid(fileCount, 7, 448);

            grid.RowHeadersWidth = 95;
            for (int i = 0; i < fileCount; i++)
            {
                // The header is the localized text followed by the row index, so the header of row
                // 3 ends in "3".
                grid.Rows[i].HeaderCell.Value = localResource.GetString("Record") + i.ToString();
                grid.Rows[i].ReadOnly = true;
            }
            grid.Size = new Size(grid.Width, 375);
        }

        private void LinkLabelRecord_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            controller.createRecordFile();
        }

        private void LinkLabelBinary_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            controller.createBinaryFile();
        }
    }
}
