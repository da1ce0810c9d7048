/*
 * Shows a card security file's fields in hex grids that users cannot edit, and passes editing to
 * the controller. The constructor builds the designer layout, then initializes each hex grid in
 * the workspace panel with the same arguments. Assigning SelectedSecurityFile fills every grid and
 * shows the update link only when write access is not Never.
 */
using System.Windows.Forms;
using RALNONO.SmartCard.Acos3Combi;

namespace Acos3ContactlessCardToolWidget.ExplorerTool
{
    public partial class CustomPanelSecurityFile : UserControl
    {
        private CExplorerTool controller;

        public CustomPanelSecurityFile(CExplorerTool controller)
        {
            InitializeComponent();

            this.controller = controller;

            /* initialize hex grid */
            foreach (Control control in PanelWorkspace.Controls)
            {
                // The exact type match skips labels, and it would also skip any subclass of the
                // hex grid; only direct children of PanelWorkspace are reached.
                if (control.GetType() == typeof(RALNONO.Gui.CustomControls.DataGridViewHex))
                {
                    ((RALNONO.Gui.CustomControls.DataGridViewHex)control).InitializeHexGrid(1, 8, 0);
                }
            }
        }

        /// <summary>
        /// This property is write-only, and assigning null throws on the first member access.
        /// </summary>
        public Acos3SecurityFile SelectedSecurityFile
        {
            set
            {
                if (value.WriteAccess == FILE_ACCESS.Never)
                    LinkLabelUpdate.Visible = false;
                else
                    LinkLabelUpdate.Visible = true;

                DataGridViewHexIssuerCode.SetHexData(value.IssuerCode);
                DataGridViewHexPIN.SetHexData(value.PIN);
                DataGridViewHexCardKey.SetHexData(value.CardKey);
                DataGridViewHexTerminalKey.SetHexData(value.TerminalKey);
                DataGridViewHexAC1.SetHexData(value.ApplicationCode1);
                DataGridViewHexAC2.SetHexData(value.ApplicationCode2);
                DataGridViewHexAC3.SetHexData(value.ApplicationCode3);
                DataGridViewHexAC4.SetHexData(value.ApplicationCode4);
                DataGridViewHexAC5.SetHexData(value.ApplicationCode5);
                DataGridViewHexRightHalfCardKey.SetHexData(value.RightHalfCardKey);
                DataGridViewHexRightHalfTerminalKey.SetHexData(value.RightHalfTerminalKey);
            }
        }

        private void LinkLabelUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            controller.editSecurityFile();
        }
    }
}
