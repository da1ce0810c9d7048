/*
 * Hosts the main window of the card tool. It stacks four collapsing card-command panels and keeps
 * them packed top to bottom when one expands or collapses, and it forwards each toolbar click to
 * the CMain controller. It also keeps one tab per reader connection, found by connection name,
 * each holding a TabPageReaderConnection that is handed back to callers as that connection's
 * ILogger. The controller sets connection state and the card-command controller through two
 * write-only properties that fan each value out to the buttons and panels.
 */
using Acos3ContactlessCardToolWidget.CustomControls;
using RALNONO.Gui;
using RALNONO.Gui.CustomControls;
using RALNONO.Gui.Interfaces;
using RALNONO.SmartCard;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Acos3ContactlessCardToolWidget
{
    public partial class FormMain : FormNotifier, ILocalizable
    {

        #region Members

        /// <summary>
        /// Array order is the vertical stacking order that EventPanelResized relies on; the
        /// constructor fills all four slots.
        /// </summary>
        private CollapsingPanel[] commandPanels = new CollapsingPanel[4];
        private CMain controller;

        #endregion

        #region Constructors

        public FormMain(CMain controller)
        {
            // Must run first, because the panel fields are created here and are stored and
            // subscribed to just below.
            InitializeComponent();

            this.controller = controller;

            commandPanels[0] = PanelCardProperties;
            commandPanels[1] = PanelFileCommands;
            commandPanels[2] = PanelCardSecurity;
            commandPanels[3] = PanelAccountCommands;

            // Expanding and collapsing both change the sender's height, so both events go to the
            // same restacking handler.
            foreach (CollapsingPanel collapsingPanel in commandPanels)
            {
                collapsingPanel.EventPanelExpanded += EventPanelResized;
                collapsingPanel.EventPanelCollapsed += EventPanelResized;
            }

        }

        #endregion


        #region Properties

        /// <summary>
        /// Write-only: one flag turns on or off together the connection toolbar buttons and the
        /// command buttons of all four panels.
        /// </summary>
        public Boolean IsConnected
        {
            set
            {
                ToolStripButtonClear.Enabled = value;
                ToolStripButtonDisconnect.Enabled = value;
                ToolStripButtonExport.Enabled = value;
                ToolStripMenuItemChangeConnectionSettings.Enabled = value;
                ToolStripButtonReset.Enabled = value;
                ToolStripButtonExplorer.Enabled = value;

                PanelCardProperties.EnableCommandButtons = value;
                PanelFileCommands.EnableCommandButtons = value;
                PanelCardSecurity.EnableCommandButtons = value;
                PanelAccountCommands.EnableCommandButtons = value;
            }
        }

        /// <summary>
        /// Write-only: all four command panels receive the same CCardCommands instance.
        /// </summary>
        public CCardCommands ControllerCardCommands
        {
            set
            {
                PanelCardProperties.Controller = value;
                PanelFileCommands.Controller = value;
                PanelCardSecurity.Controller = value;
                PanelAccountCommands.Controller = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reuses the tab whose key equals the connection name and rebinds its page to the given
        /// connection; otherwise builds a new tab around a fresh TabPageReaderConnection and
        /// selects it. Either way the page is returned as the logger.
        /// </summary>
        public ILogger addConnection(Connection connection)
        {
            // Checked before any tab is added, so the tab control becomes visible when the first
            // connection arrives.
            if (TabControlReaderConnections.TabPages.Count == 0)
            {
                TabControlReaderConnections.Visible = true;
            }

            TabPageReaderConnection readerConnection;

            if (TabControlReaderConnections.TabPages.ContainsKey(connection.ConnectionName))
            {
                // Takes the page from the tab matched by name.
                readerConnection = (TabPageReaderConnection)TabControlReaderConnections.TabPages[connection.ConnectionName].Controls[0];
                readerConnection.ActiveConnection = connection;
            }
            else
            {
                TabPage _readerTab = new TabPage();

                readerConnection = new TabPageReaderConnection();
                readerConnection.Dock = DockStyle.Fill;
                // The new tab's key and caption both come from the reader name.
                _readerTab.Name = connection.SmartCardReader.ReaderName;
                _readerTab.Text = connection.SmartCardReader.ReaderName;

                _readerTab.Padding = new Padding(5, 5, 5, 5);
                _readerTab.BackColor = Color.White;
                readerConnection.ActiveConnection = connection;

                _readerTab.Controls.Add(readerConnection);
                _readerTab.Controls[0].TabIndex = 0;
                _readerTab.Controls[0].Focus();
                TabControlReaderConnections.TabPages.Add(_readerTab);
                TabControlReaderConnections.SelectedTab = _readerTab;
            }

            return readerConnection;
        }

        /// <summary>
        /// Never creates a tab: returns null when no tab matches the connection name, otherwise
        /// rebinds and returns the existing page.
        /// </summary>
        public ILogger updateConnection(Connection connection)
        {
            TabPageReaderConnection readerConnection = null;

            if (TabControlReaderConnections.TabPages.ContainsKey(connection.ConnectionName))
            {
                readerConnection = (TabPageReaderConnection)TabControlReaderConnections.TabPages[connection.ConnectionName].Controls[0];
                readerConnection.ActiveConnection = connection;
            }

            return readerConnection;
        }

        /// <summary>
        /// Search specified tab by name
        /// </summary>
        /// <param name="connection"></param>
        /// <returns>
        /// TabPageReaderConnection
        /// </returns>
        public ILogger getLogger(Connection connection)
        {
            // Stays null when no tab matches; a match is rebound to the given connection as a side
            // effect, the same as in updateConnection.
            TabPageReaderConnection readerConnection = null;

            if (TabControlReaderConnections.TabPages.ContainsKey(connection.ConnectionName))
            {
                readerConnection = (TabPageReaderConnection)TabControlReaderConnections.TabPages[connection.ConnectionName].Controls[0];
                readerConnection.ActiveConnection = connection;
            }
            return readerConnection;
        }

        /// <summary>
        /// Removing a name with no tab does nothing; when the last tab goes, the tab control is
        /// hidden, the reverse of addConnection.
        /// </summary>
        public void removeConnection(Connection connection)
        {
            if (TabControlReaderConnections.TabPages.ContainsKey(connection.ConnectionName))
                TabControlReaderConnections.TabPages.RemoveByKey(connection.ConnectionName);
            if (TabControlReaderConnections.TabPages.Count <= 0)
            {
                TabControlReaderConnections.Visible = false;
            }

        }

        /// <summary>
        /// Finds the sender's index and moves every panel below it. If the sender is not in the
        /// array, the search ends at 4 and nothing moves.
        /// </summary>
        private void EventPanelResized(CollapsingPanel sender)
        {
            int panelIndex = 0;

            for (panelIndex = 0; panelIndex < commandPanels.Length; panelIndex++)
            {
                if (commandPanels[panelIndex] == sender)
                {
                    break;
                }
            }

            // Each pair uses the location its upper panel received in the step before. Example:
            // panel 1 collapses, so panel 2 goes under 1, then panel 3 goes under the moved panel
            // 2.
            for (int i = panelIndex + 1; i < commandPanels.Length; i++)
            {
                ResizePanels(commandPanels[i - 1], commandPanels[i]);
            }
        }

        /// <summary>
        /// Keeps the child's X and puts its top at the parent's bottom edge. Example: parent Y 10,
        /// height 120, so child Y becomes 130.
        /// </summary>
        private void ResizePanels(CollapsingPanel parent, CollapsingPanel child)
        {
            child.Location =
                new Point(child.Location.X, parent.Location.Y + parent.Size.Height);

            PanelCardCommands.Focus();
        }

        #endregion

        #region EventHandler

   
        void ToolStripMenuItemPCSC_Click(object sender, EventArgs e)
        {
            controller.newPcscConnection();
        }

        void ToolStripMenuItemChangeConnectionSettings_Click(object sender, EventArgs e)
        {
            controller.changeConnectionSettings();
        }

        void ToolStripButtonDisconnect_Click(object sender, EventArgs e)
        {
            controller.disconnect();
        }

        void ToolStripButtonReset_Click(object sender, EventArgs e)
        {
            controller.reset();
        }

        void ToolStripButtonExplorer_Click(object sender, EventArgs e)
        {
            controller.showExplorerTool();
        }

        void ToolStripButtonClear_Click(object sender, EventArgs e)
        {
            controller.clearLogs();
        }

        void ToolStripButtonExport_Click(object sender, EventArgs e)
        {
            controller.exportLogs();
        }


        /// <summary>
        /// The tab's Name is the key the controller uses to pick the active connection; e.TabPage
        /// is checked for null before use.
        /// </summary>
        void TabControlReaderConnections_Selected(object sender, TabControlEventArgs e)
        {
            TabPage tabPage = e.TabPage;

            if (tabPage != null)
                controller.switchConnection(tabPage.Name);
        }

        private void toolStripDropDownButton1_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region ILocalizable Members

        /// <summary>
        /// Reapplies the localized resources to every control while layout is suspended and the
        /// wait cursor is shown.
        /// </summary>
        public void changeLanguage()
        {
            base.SuspendLayout();
            this.Cursor = Cursors.WaitCursor;
            ComponentResourceManager componentResources = new ComponentResourceManager(typeof(FormMain));
            ResourceManager _resources = new ResourceManager("Acos3ContactlessCardToolWidget.UIMessages", Assembly.GetExecutingAssembly());

            //Panels
            AfcExtensionMethod.localize(this.Controls, componentResources);

            // Runs after localizing, so the tab control is still visible whenever tabs exist,
            // whatever state the resources apply.
            if (TabControlReaderConnections.TabPages.Count > 0)
            {
                TabControlReaderConnections.Visible = true;
            }

            // The window title comes from the "AssemblyName" entry of the UIMessages resources,
            // not from the form resources.
            this.Text = _resources.GetString("AssemblyName");
            this.Cursor = Cursors.Default;
            base.ResumeLayout();
        }

        #endregion

        private void FormMain_Load(object sender, EventArgs e)
        {
            // The first load goes through the same localization path as a later language change,
            // so the initial text comes from resources.
            changeLanguage();
        }

        private void PanelCardProperties_Load(object sender, EventArgs e)
        {

        }

        private void TabControlReaderConnections_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
