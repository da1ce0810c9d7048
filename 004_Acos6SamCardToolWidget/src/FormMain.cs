/*
 * Forwards toolbar and menu clicks to the CMain controller. It keeps one tab per reader
 * connection, and each tab holds a TabPageReaderConnection that is handed back to callers as that
 * connection's ILogger. When one of the four collapsible command panels expands or collapses, the
 * panels below it are restacked. The write-only IsConnected and ControllerCardCommands setters
 * push the connection state and the command controller into the toolbar and all four panels.
 * Language resources are applied on load through changeLanguage.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using RALNONO.SmartCard;
using System.Reflection;
using System.Resources;
using RALNONO.Gui.Interfaces;
using RALNONO.Gui.CustomControls;
using RALNONO.Gui;

namespace Acos6SamCardToolWidget
{
    public partial class FormMain : FormNotifier, ILocalizable
    {
        private CMain controller;

        #region Controller Configurator
        /// <summary>
        /// Write-only. It switches every connection-dependent toolbar item and the command buttons
        /// of all four panels on or off together, so no command stays clickable without a
        /// connection.
        /// </summary>
        public bool IsConnected
        {
            set
            {
                ToolStripButtonClear.Enabled = value;
                ToolStripButtonDisconnect.Enabled = value;
                ToolStripButtonExport.Enabled = value;
                ToolStripMenuItemChangeConnectionSettings.Enabled = value;
                ToolStripButtonReset.Enabled = value;
                ToolStripButtonCardExplorer.Enabled = value;

                PanelCardProperties.EnableCommandButtons = value;
                PanelFileCommands.EnableCommandButtons = value;
                PanelCardSecurity.EnableCommandButtons = value;
                PanelSAMCommands.EnableCommandButtons = value;
            }
        }
        /// <summary>
        /// Write-only. All four panels get the same card-command controller, so they act on the
        /// same card commands.
        /// </summary>
        public CCardCommands ControllerCardCommands
        {
            set
            {
                this.PanelCardProperties.Controller = value;
                this.PanelFileCommands.Controller = value;
                this.PanelCardSecurity.Controller = value;
                this.PanelSAMCommands.Controller = value;
            }
        }
        #endregion

        /// <summary>
        /// The order of commandPanels must match the top-to-bottom layout, because
        /// EventPanelResized restacks the panels that follow the sender in this array order.
        /// </summary>
        public FormMain(CMain controller)
        {
            InitializeComponent();

            this.controller = controller;
            commandPanels[0] = PanelCardProperties;
            commandPanels[1] = PanelFileCommands;
            commandPanels[2] = PanelCardSecurity;
            commandPanels[3] = PanelSAMCommands;

            foreach (CollapsingPanel panel in commandPanels)
            {
                panel.EventPanelExpanded += new CollapsingPanel.delPanelExpanded(EventPanelResized);
                panel.EventPanelCollapsed += new CollapsingPanel.delPanelCollapsed(EventPanelResized);
            }
        }

        /// <summary>
        /// Returns the reader widget as the connection's logger. It creates a tab only if no tab
        /// already has the connection's name as its key.
        /// </summary>
        public ILogger addConnection(Connection connection)
        {
            // Shows the tab control when the first tab is added; removeConnection hides it again
            // once no tabs remain.
            if (TabControlReaderConnections.TabPages.Count == 0) TabControlReaderConnections.Visible = true;

            TabPageReaderConnection readerWidget;
            if (!TabControlReaderConnections.TabPages.ContainsKey(connection.ConnectionName))
            {
                TabPage tab = new TabPage();
                readerWidget = new TabPageReaderConnection();
                readerWidget.Dock = DockStyle.Fill;

                // The connection must be a SmartCard, or this cast throws. The tab's key and
                // caption both come from the reader name.
                tab.Name = ((SmartCard)connection).SmartCardReader.ReaderName;
                tab.Text = ((SmartCard)connection).SmartCardReader.ReaderName;
                tab.Padding = new Padding(5, 5, 5, 5);
                tab.BackColor = System.Drawing.Color.White;

                readerWidget.ActiveConnection = connection;

                tab.Controls.Add(readerWidget);
                // The widget is the tab's only control, which is why the other lookups read
                // Controls[0].
                tab.Controls[0].TabIndex = 0;
                tab.Controls[0].Focus();

                TabControlReaderConnections.TabPages.Add(tab);
                TabControlReaderConnections.SelectedTab = tab;
            }
            else
            {
                // When a tab with this key already exists, no new tab is created. The widget on
                // the tab with this key is rebound to the connection instead.
                readerWidget = (TabPageReaderConnection)TabControlReaderConnections.TabPages[connection.ConnectionName].Controls[0];
                readerWidget.ActiveConnection = connection;
            }

            return readerWidget;
        }

        /// <summary>
        /// Returns null when no tab is keyed by the connection's name. Otherwise it rebinds that
        /// tab's widget to the connection and returns it.
        /// </summary>
        public ILogger updateConnection(Connection connection)
        {
            TabPageReaderConnection readerWidget = null;
            if (TabControlReaderConnections.TabPages.ContainsKey(connection.ConnectionName))
            {
                readerWidget = (TabPageReaderConnection)TabControlReaderConnections.TabPages[connection.ConnectionName].Controls[0];
                readerWidget.ActiveConnection = connection;
            }

            return readerWidget;
        }

        /// <summary>
        /// Does the same lookup and rebinding as updateConnection, so callers must also expect null
        /// here.
        /// </summary>
        public ILogger getLogger(Connection connection)
        {
            TabPageReaderConnection readerWidget = null;
            if (TabControlReaderConnections.TabPages.ContainsKey(connection.ConnectionName))
            {
                readerWidget = (TabPageReaderConnection)TabControlReaderConnections.TabPages[connection.ConnectionName].Controls[0];
                readerWidget.ActiveConnection = connection;
            }

            return readerWidget;
        }

        public void removeConnection(Connection connection)
        {
            if (TabControlReaderConnections.TabPages.ContainsKey(connection.ConnectionName))
                TabControlReaderConnections.TabPages.RemoveByKey(connection.ConnectionName);

            // Hides the tab control once the last tab has been removed.
            if (!(TabControlReaderConnections.TabPages.Count > 0)) TabControlReaderConnections.Visible = false;
        }

        #region Settings
        /// <summary>
        /// Holds four fixed slots, filled by the constructor in display order.
        /// </summary>
        private CollapsingPanel[] commandPanels = new CollapsingPanel[4];

        /// <summary>
        /// Finds the sender's index, then moves each later panel directly under the one before it.
        /// For example, if panel 1 collapses, panel 2 moves under panel 1 and then panel 3 moves
        /// under the new position of panel 2. A sender that is not in the array leaves index at 4,
        /// so nothing moves.
        /// </summary>
        private void EventPanelResized(CollapsingPanel sender)
        {
            int index = 0;
            for (index = 0; index < commandPanels.Length; index++)
            {
                if (commandPanels[index] == sender) break;
            }
            for (int i = index + 1; i < commandPanels.Length; i++)
            {
                ResizePanels(commandPanels[i - 1], commandPanels[i]);
            }
        }

        private void ResizePanels(CollapsingPanel parent, CollapsingPanel child)
        {
            // Keeps the child's X position and sets its Y to the parent's bottom edge.
            child.Location = new System.Drawing.Point(child.Location.X, parent.Location.Y + parent.Size.Height);
            PanelCardCommands.Focus();
        }
        #endregion

        private void ToolStripMenuItemPCSC_Click(object sender, EventArgs e)
        {
            this.controller.newPcscConnection();
        }

        private void ToolStripMenuItemChangeConnectionSettings_Click(object sender, EventArgs e)
        {
            this.controller.changeConnectionSettings();
        }

        private void ToolStripButtonDisconnect_Click(object sender, EventArgs e)
        {
            this.controller.disconnect();
        }

        private void ToolStripButtonReset_Click(object sender, EventArgs e)
        {
            this.controller.reset();
        }

        private void ToolStripButtonClear_Click(object sender, EventArgs e)
        {
            this.controller.clearLogs();
        }

        private void ToolStripButtonExport_Click(object sender, EventArgs e)
        {
            this.controller.exportLogs();
        }

        private void ToolStripButtonCardExplorer_Click(object sender, EventArgs e)
        {
            // Of the click handlers here, only this one catches exceptions. Any failure is shown
            // through NotifyError and does not escape the handler.
            try
            {
                this.controller.showExplorerTool();
            }
            catch (Exception ex)
            {
                this.NotifyError(ex.Message);
            }
        }

        private void TabControlReaderConnections_Selected(object sender, TabControlEventArgs e)
        {
            TabPage selectedTab = e.TabPage;

            // The tab's Name, which is the reader name set in addConnection, is the key the
            // controller uses to switch the active connection.
            if (selectedTab != null) controller.switchConnection(selectedTab.Name);
        }

        #region ILocalizable Members

        /// <summary>
        /// Reapplies the form's resources to all controls while layout is suspended. The UIMessages
        /// resource manager supplies only the window title.
        /// </summary>
        public void changeLanguage()
        {
            this.SuspendLayout();

            this.Cursor = Cursors.WaitCursor;
            ComponentResourceManager rs = new ComponentResourceManager(typeof(FormMain));
            ResourceManager resource = new ResourceManager("Acos6SamCardToolWidget.UIMessages", Assembly.GetExecutingAssembly());
            this.Controls.localize(rs);
            this.Cursor = Cursors.Default;

            // Makes the tab control visible again when tabs exist, because reapplying resources
            // can reset control properties.
            if (TabControlReaderConnections.TabPages.Count > 0) TabControlReaderConnections.Visible = true;

            this.Text = resource.GetString("AssemblyName");

            this.ResumeLayout();
        }

        #endregion

        private void FormMain_Load(object sender, EventArgs e)
        {
            this.changeLanguage();
        }
    }
}
