/*
 * Main window of a card tool: a left column stacks four collapsible command panels, and the right
 * side shows one tab per reader connection. The controller (CMain) receives every toolbar click
 * and tab switch. It calls addConnection, updateConnection, getLogger and removeConnection to
 * manage tabs keyed by connection name, and gets back the tab's content as its ILogger. The order
 * of commandPanels fixes the top-to-bottom stacking that EventPanelResized restores whenever one
 * panel expands or collapses. IsConnected and CommandListEnabled switch the command buttons on and
 * off as connection state changes.
 */
namespace MifareClassicCardToolWidget
{
    using MifareClassicCardToolWidget.CustomControls;
    using RALNONO.Gui.CustomControls;
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class FormMain : FormNotifier
    {
        /// <summary>
        /// Target of every toolbar, menu and tab-selection handler; set once in the constructor.
        /// </summary>
        private MifareClassicCardToolWidget.CMain controller;

        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private Panel PanelLeft;
        private Panel PanelMain;
        private Panel PanelMifareCardCommands;
        private Panel PanelRight;
        private Panel PanelWorkspace;
        private Panel PanelToolStripMifareCommands;
        private Panel PanelToolStripMain;
        private ToolStrip ToolStripMifareCommands;
        private ToolStripLabel toolStripLabel1;
        private ToolStrip ToolStripMain;
        private Panel PanelCardCommands;
        private PanelValueBlockCommands PanelValueBlockCommands;
        private PanelDataBlockCommands PanelDataBlockCommands;
        private PanelCardSecurity PanelCardSecurity;
        private PanelCardProperties PanelCardProperties;
        /// <summary>
        /// Panels in display order, top to bottom; EventPanelResized depends on this order to
        /// restack them. Entries stay null until the constructor fills them.
        /// </summary>
        private CollapsingPanelNotifier[] commandPanels = new CollapsingPanelNotifier[4];
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem ToolStripMenuItemPCSC;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton ToolStripButtonDisconnect;
        private ToolStripButton ToolStripButtonReset;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton ToolStripButtonClear;
        private ToolStripButton ToolStripButtonExport;
        private ToolStripMenuItem ToolStripMenuItemProprietary;
        private TabControl TabControlReaderConnections;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem ToolStripMenuItemChangeConnectionSettings;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, or the panel fields copied into commandPanels would
        /// still be null. Each panel routes both expand and collapse to the same restacking handler
        /// and gets cardCommands as its controller, replacing the null set by the designer. The
        /// form starts disconnected, with the connection buttons disabled.
        /// </summary>
        public FormMain(MifareClassicCardToolWidget.CMain controller, CCardCommands cardCommands)
        {
            this.InitializeComponent();
            this.controller = controller;
            this.commandPanels[0] = this.PanelCardProperties;
            this.commandPanels[1] = this.PanelCardSecurity;
            this.commandPanels[2] = this.PanelDataBlockCommands;
            this.commandPanels[3] = this.PanelValueBlockCommands;
            foreach (CollapsingPanelNotifier notifier in this.commandPanels)
            {
                notifier.EventPanelExpanded += new CollapsingPanel.delPanelExpanded(this.EventPanelResized);
                notifier.EventPanelCollapsed += new CollapsingPanel.delPanelCollapsed(this.EventPanelResized);
                notifier.Controller = cardCommands;
            }
            this.IsConnected = false;
        }

        /// <summary>
        /// Finds the sender's index by reference, then places every later panel directly under its
        /// predecessor in order, so the shift cascades. For example, if Card Security (index 1)
        /// collapses, Data Block moves under it, then Value Block under the new Data Block
        /// position. An unknown sender leaves senderIndex at 4, so nothing moves.
        /// </summary>
        private void EventPanelResized(CollapsingPanel sender)
        {
            int senderIndex = 0;
            for (senderIndex = 0; senderIndex < this.commandPanels.Length; senderIndex++)
            {
                if ((object) this.commandPanels[senderIndex] == (object) sender)
                {
                    break;
                }
            }
            int index = 0;
            for (index = senderIndex + 1; index < this.commandPanels.Length; index++)
            {
                this.ResizePanels(this.commandPanels[index - 1], this.commandPanels[index]);
            }
        }

        /// <summary>
        /// Reuses the tab whose key equals the connection name and rebinds its content; otherwise
        /// builds a new tab. Either way the tab's content is returned as the logger. The tab
        /// control is made visible before the first tab is added.
        /// </summary>
        public ILogger addConnection(Connection connection)
        {
            if (this.TabControlReaderConnections.TabPages.Count == 0x00)
            {
                this.TabControlReaderConnections.Visible = true;
            }
            TabPageReaderConnection controls;
            if (this.TabControlReaderConnections.TabPages.ContainsKey(connection.ConnectionName))
            {
                controls = (TabPageReaderConnection) this.TabControlReaderConnections.TabPages[connection.ConnectionName].Controls[0x00];
                controls.ActiveConnection = connection;
            }
            else
            {
                TabPage component = new TabPage();
                controls = new TabPageReaderConnection(connection);
                controls.Dock = DockStyle.Fill;
                // The connection must be a SmartCard, or this cast throws InvalidCastException.
                // The page key and title come from the reader name.
                component.Name = ((RALNONO.SmartCard.SmartCard) connection).SmartCardReader.ReaderName;
                component.Text = ((RALNONO.SmartCard.SmartCard) connection).SmartCardReader.ReaderName;
                component.Padding = new Padding(5);
                component.BackColor = Color.White;
                component.Controls.Add(controls);
                component.Controls[0x00].TabIndex = 0;
                component.Controls[0x00].Focus();
                this.TabControlReaderConnections.TabPages.Add(component);
                // If this changes the selection, the Selected handler passes this page's name to
                // the controller.
                this.TabControlReaderConnections.SelectedTab = component;
            }
            return controls;
        }

        /// <summary>
        /// Returns null when no tab has this connection name; otherwise rebinds the tab to the
        /// given connection.
        /// </summary>
        public ILogger updateConnection(Connection connection)
        {
            TabPageReaderConnection controls = null;
            if (this.TabControlReaderConnections.TabPages.ContainsKey(connection.ConnectionName))
            {
                controls = (TabPageReaderConnection) this.TabControlReaderConnections.TabPages[connection.ConnectionName].Controls[0x00];
                controls.ActiveConnection = connection;
            }
            return controls;
        }

        /// <summary>
        /// Affects only the command panel buttons, not the toolbar.
        /// </summary>
        public bool CommandListEnabled
        {
            set
            {
                foreach (CollapsingPanel panel in this.commandPanels)
                {
                    panel.EnableCommandButtons = value;
                }
            }
        }

        /// <summary>
        /// Write-only. Toggles the connection-dependent toolbar items and all panel buttons; the
        /// PC/SC menu item is left to AllowPcscConnections.
        /// </summary>
        public bool IsConnected
        {
            set
            {
                this.ToolStripButtonDisconnect.Enabled = value;
                this.ToolStripButtonReset.Enabled = value;
                this.ToolStripButtonClear.Enabled = value;
                this.ToolStripButtonExport.Enabled = value;
                this.ToolStripMenuItemChangeConnectionSettings.Enabled = value;
                foreach (CollapsingPanel panel in this.commandPanels)
                {
                    panel.EnableCommandButtons = value;
                }
            }
        }

        public bool AllowPcscConnections
        {
            get
            {
                return this.ToolStripMenuItemPCSC.Enabled;
            }
            set
            {
                this.ToolStripMenuItemPCSC.Enabled = value;
            }
        }

        /// <summary>
        /// Same lookup and rebinding as updateConnection, returning null for an unknown name.
        /// </summary>
        public ILogger getLogger(Connection connection)
        {
            TabPageReaderConnection controls = null;
            if (this.TabControlReaderConnections.TabPages.ContainsKey(connection.ConnectionName))
            {
                controls = (TabPageReaderConnection) this.TabControlReaderConnections.TabPages[connection.ConnectionName].Controls[0x00];
                controls.ActiveConnection = connection;
            }
            return controls;
        }

        /// <summary>
        /// Designer layout. The panels' starting Y positions already stack them, and their
        /// controllers stay null until the constructor sets them. The reader tab control starts
        /// hidden until addConnection shows it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.PanelLeft = new System.Windows.Forms.Panel();
            this.PanelMifareCardCommands = new System.Windows.Forms.Panel();
            this.PanelCardCommands = new System.Windows.Forms.Panel();
            this.PanelValueBlockCommands = new PanelValueBlockCommands();
            this.PanelDataBlockCommands = new PanelDataBlockCommands();
            this.PanelCardSecurity = new PanelCardSecurity();
            this.PanelCardProperties = new PanelCardProperties();
            this.PanelToolStripMifareCommands = new System.Windows.Forms.Panel();
            this.ToolStripMifareCommands = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.PanelMain = new System.Windows.Forms.Panel();
            this.PanelRight = new System.Windows.Forms.Panel();
            this.PanelWorkspace = new System.Windows.Forms.Panel();
            this.TabControlReaderConnections = new System.Windows.Forms.TabControl();
            this.PanelToolStripMain = new System.Windows.Forms.Panel();
            this.ToolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.ToolStripMenuItemPCSC = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemProprietary = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemChangeConnectionSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonDisconnect = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonClear = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.PanelLeft.SuspendLayout();
            this.PanelMifareCardCommands.SuspendLayout();
            this.PanelCardCommands.SuspendLayout();
            this.PanelToolStripMifareCommands.SuspendLayout();
            this.ToolStripMifareCommands.SuspendLayout();
            this.PanelMain.SuspendLayout();
            this.PanelRight.SuspendLayout();
            this.PanelWorkspace.SuspendLayout();
            this.PanelToolStripMain.SuspendLayout();
            this.ToolStripMain.SuspendLayout();
            base.SuspendLayout();
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.PanelLeft.Controls.Add(this.PanelMifareCardCommands);
            this.PanelLeft.Dock = DockStyle.Left;
            this.PanelLeft.Location = new System.Drawing.Point(1, 1);
            this.PanelLeft.Name = "PanelLeft";
            this.PanelLeft.Padding = new System.Windows.Forms.Padding(2);
            this.PanelLeft.Size = new System.Drawing.Size(0x141, 0x25e);
            this.PanelLeft.TabIndex = 0;
            this.PanelMifareCardCommands.BorderStyle = BorderStyle.FixedSingle;
            this.PanelMifareCardCommands.Controls.Add(this.PanelCardCommands);
            this.PanelMifareCardCommands.Controls.Add(this.PanelToolStripMifareCommands);
            this.PanelMifareCardCommands.Dock = DockStyle.Fill;
            this.PanelMifareCardCommands.Location = new System.Drawing.Point(2, 2);
            this.PanelMifareCardCommands.Name = "PanelMifareCardCommands";
            this.PanelMifareCardCommands.Size = new System.Drawing.Size(0x13d, 0x25a);
            this.PanelMifareCardCommands.TabIndex = 0;
            this.PanelCardCommands.AutoScroll = true;
            this.PanelCardCommands.BackColor = Color.White;
            this.PanelCardCommands.Controls.Add(this.PanelValueBlockCommands);
            this.PanelCardCommands.Controls.Add(this.PanelDataBlockCommands);
            this.PanelCardCommands.Controls.Add(this.PanelCardSecurity);
            this.PanelCardCommands.Controls.Add(this.PanelCardProperties);
            this.PanelCardCommands.Dock = DockStyle.Fill;
            this.PanelCardCommands.Location = new System.Drawing.Point(0, 0x19);
            this.PanelCardCommands.Name = "PanelCardCommands";
            this.PanelCardCommands.Size = new System.Drawing.Size(0x13b, 0x23f);
            this.PanelCardCommands.TabIndex = 5;
            this.PanelValueBlockCommands.BackColor = Color.Transparent;
            this.PanelValueBlockCommands.Controller = null;
            this.PanelValueBlockCommands.ControlsEnabled = true;
            this.PanelValueBlockCommands.EnableCommandButtons = true;
            this.PanelValueBlockCommands.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.PanelValueBlockCommands.HeaderText = "Value Block Commands";
            this.PanelValueBlockCommands.Location = new System.Drawing.Point(7, 290);
            this.PanelValueBlockCommands.Name = "PanelValueBlockCommands";
            this.PanelValueBlockCommands.Padding = new System.Windows.Forms.Padding(2);
            this.PanelValueBlockCommands.Size = new System.Drawing.Size(0x11d, 0xa5);
            this.PanelValueBlockCommands.TabIndex = 3;
            this.PanelDataBlockCommands.BackColor = Color.Transparent;
            this.PanelDataBlockCommands.Controller = null;
            this.PanelDataBlockCommands.ControlsEnabled = true;
            this.PanelDataBlockCommands.EnableCommandButtons = true;
            this.PanelDataBlockCommands.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.PanelDataBlockCommands.HeaderText = "Data Block Commands";
            this.PanelDataBlockCommands.Location = new System.Drawing.Point(7, 0xd1);
            this.PanelDataBlockCommands.Name = "PanelDataBlockCommands";
            this.PanelDataBlockCommands.Padding = new System.Windows.Forms.Padding(2);
            this.PanelDataBlockCommands.Size = new System.Drawing.Size(0x11d, 0x4b);
            this.PanelDataBlockCommands.TabIndex = 2;
            this.PanelCardSecurity.BackColor = Color.Transparent;
            this.PanelCardSecurity.Controller = null;
            this.PanelCardSecurity.ControlsEnabled = true;
            this.PanelCardSecurity.EnableCommandButtons = true;
            this.PanelCardSecurity.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.PanelCardSecurity.HeaderText = "Card Security";
            this.PanelCardSecurity.Location = new System.Drawing.Point(7, 0x57);
            this.PanelCardSecurity.Name = "PanelCardSecurity";
            this.PanelCardSecurity.Padding = new System.Windows.Forms.Padding(2);
            this.PanelCardSecurity.Size = new System.Drawing.Size(0x11d, 0x74);
            this.PanelCardSecurity.TabIndex = 1;
            this.PanelCardProperties.BackColor = Color.Transparent;
            this.PanelCardProperties.Controller = null;
            this.PanelCardProperties.ControlsEnabled = true;
            this.PanelCardProperties.EnableCommandButtons = true;
            this.PanelCardProperties.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.PanelCardProperties.HeaderText = "Card Properties";
            this.PanelCardProperties.Location = new System.Drawing.Point(7, 6);
            this.PanelCardProperties.Name = "PanelCardProperties";
            this.PanelCardProperties.Padding = new System.Windows.Forms.Padding(2);
            this.PanelCardProperties.Size = new System.Drawing.Size(0x11d, 0x4b);
            this.PanelCardProperties.TabIndex = 0;
            this.PanelToolStripMifareCommands.BorderStyle = BorderStyle.FixedSingle;
            this.PanelToolStripMifareCommands.Controls.Add(this.ToolStripMifareCommands);
            this.PanelToolStripMifareCommands.Dock = DockStyle.Top;
            this.PanelToolStripMifareCommands.Location = new System.Drawing.Point(0, 0);
            this.PanelToolStripMifareCommands.Name = "PanelToolStripMifareCommands";
            this.PanelToolStripMifareCommands.Size = new System.Drawing.Size(0x13b, 0x19);
            this.PanelToolStripMifareCommands.TabIndex = 4;
            this.ToolStripMifareCommands.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ToolStripMifareCommands.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripLabel1 });
            this.ToolStripMifareCommands.Location = new System.Drawing.Point(0, 0);
            this.ToolStripMifareCommands.Name = "ToolStripMifareCommands";
            this.ToolStripMifareCommands.RenderMode = ToolStripRenderMode.Professional;
            this.ToolStripMifareCommands.Size = new System.Drawing.Size(0x139, 0x19);
            this.ToolStripMifareCommands.TabIndex = 1;
            this.ToolStripMifareCommands.Text = "toolStrip1";
            this.toolStripLabel1.BackColor = Color.Transparent;
            this.toolStripLabel1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(0xad, 0x16);
            this.toolStripLabel1.Text = "Mifare Classic Commands List";
            this.PanelMain.Controls.Add(this.PanelRight);
            this.PanelMain.Dock = DockStyle.Fill;
            this.PanelMain.Location = new System.Drawing.Point(0x142, 1);
            this.PanelMain.Name = "PanelMain";
            this.PanelMain.Padding = new System.Windows.Forms.Padding(2);
            this.PanelMain.Size = new System.Drawing.Size(0x24d, 0x25e);
            this.PanelMain.TabIndex = 1;
            this.PanelRight.BorderStyle = BorderStyle.FixedSingle;
            this.PanelRight.Controls.Add(this.PanelWorkspace);
            this.PanelRight.Controls.Add(this.PanelToolStripMain);
            this.PanelRight.Dock = DockStyle.Fill;
            this.PanelRight.Location = new System.Drawing.Point(2, 2);
            this.PanelRight.Name = "PanelRight";
            this.PanelRight.Size = new System.Drawing.Size(0x249, 0x25a);
            this.PanelRight.TabIndex = 1;
            this.PanelWorkspace.Controls.Add(this.TabControlReaderConnections);
            this.PanelWorkspace.Dock = DockStyle.Fill;
            this.PanelWorkspace.Location = new System.Drawing.Point(0, 0x1a);
            this.PanelWorkspace.Name = "PanelWorkspace";
            this.PanelWorkspace.Padding = new System.Windows.Forms.Padding(2);
            this.PanelWorkspace.Size = new System.Drawing.Size(0x247, 0x23e);
            this.PanelWorkspace.TabIndex = 2;
            this.TabControlReaderConnections.Dock = DockStyle.Fill;
            this.TabControlReaderConnections.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.TabControlReaderConnections.Location = new System.Drawing.Point(2, 2);
            this.TabControlReaderConnections.Name = "TabControlReaderConnections";
            this.TabControlReaderConnections.SelectedIndex = 0;
            this.TabControlReaderConnections.Size = new System.Drawing.Size(0x243, 570);
            this.TabControlReaderConnections.TabIndex = 1;
            this.TabControlReaderConnections.Visible = false;
            this.TabControlReaderConnections.Selected += new TabControlEventHandler(this.TabControlReaderConnections_Selected);
            this.PanelToolStripMain.BorderStyle = BorderStyle.FixedSingle;
            this.PanelToolStripMain.Controls.Add(this.ToolStripMain);
            this.PanelToolStripMain.Dock = DockStyle.Top;
            this.PanelToolStripMain.Location = new System.Drawing.Point(0, 0);
            this.PanelToolStripMain.Name = "PanelToolStripMain";
            this.PanelToolStripMain.Size = new System.Drawing.Size(0x247, 0x1a);
            this.PanelToolStripMain.TabIndex = 3;
            this.ToolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripDropDownButton1, this.toolStripSeparator2, this.ToolStripButtonDisconnect, this.ToolStripButtonReset, this.toolStripSeparator3, this.ToolStripButtonClear, this.ToolStripButtonExport });
            this.ToolStripMain.Location = new System.Drawing.Point(0, 0);
            this.ToolStripMain.Name = "ToolStripMain";
            this.ToolStripMain.RenderMode = ToolStripRenderMode.Professional;
            this.ToolStripMain.Size = new System.Drawing.Size(0x245, 0x19);
            this.ToolStripMain.TabIndex = 2;
            this.ToolStripMain.Text = "toolStrip2";
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMenuItemPCSC, this.ToolStripMenuItemProprietary, this.toolStripSeparator4, this.ToolStripMenuItemChangeConnectionSettings });
            this.toolStripDropDownButton1.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.toolStripDropDownButton1.Image = (System.Drawing.Image) manager.GetObject("toolStripDropDownButton1.Image");
            this.toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(0x72, 0x16);
            this.toolStripDropDownButton1.Text = "New Connection";
            this.ToolStripMenuItemPCSC.Name = "ToolStripMenuItemPCSC";
            this.ToolStripMenuItemPCSC.Size = new System.Drawing.Size(210, 0x16);
            this.ToolStripMenuItemPCSC.Text = "New PC/SC Connection";
            this.ToolStripMenuItemPCSC.Click += new EventHandler(this.ToolStripMenuItemPCSC_Click);
            this.ToolStripMenuItemProprietary.Name = "ToolStripMenuItemProprietary";
            this.ToolStripMenuItemProprietary.Size = new System.Drawing.Size(210, 0x16);
            this.ToolStripMenuItemProprietary.Text = "Proprietary";
            this.ToolStripMenuItemProprietary.Visible = false;
            this.ToolStripMenuItemProprietary.Click += new EventHandler(this.ToolStripMenuItemProprietary_Click);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(0xcf, 6);
            this.ToolStripMenuItemChangeConnectionSettings.Name = "ToolStripMenuItemChangeConnectionSettings";
            this.ToolStripMenuItemChangeConnectionSettings.Size = new System.Drawing.Size(210, 0x16);
            this.ToolStripMenuItemChangeConnectionSettings.Text = "Change Connection Settings";
            this.ToolStripMenuItemChangeConnectionSettings.Click += new EventHandler(this.ToolStripMenuItemChangeConnectionSettings_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 0x19);
            this.ToolStripButtonDisconnect.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ToolStripButtonDisconnect.Image = (System.Drawing.Image) manager.GetObject("ToolStripButtonDisconnect.Image");
            this.ToolStripButtonDisconnect.ImageTransparentColor = Color.Magenta;
            this.ToolStripButtonDisconnect.Name = "ToolStripButtonDisconnect";
            this.ToolStripButtonDisconnect.Size = new System.Drawing.Size(0x4f, 0x16);
            this.ToolStripButtonDisconnect.Text = "Disconnect";
            this.ToolStripButtonDisconnect.Click += new EventHandler(this.ToolStripButtonDisconnect_Click);
            this.ToolStripButtonReset.BackColor = Color.Transparent;
            this.ToolStripButtonReset.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ToolStripButtonReset.Image = (System.Drawing.Image) manager.GetObject("ToolStripButtonReset.Image");
            this.ToolStripButtonReset.ImageTransparentColor = Color.Magenta;
            this.ToolStripButtonReset.Name = "ToolStripButtonReset";
            this.ToolStripButtonReset.Size = new System.Drawing.Size(0x37, 0x16);
            this.ToolStripButtonReset.Text = "Reset";
            this.ToolStripButtonReset.Click += new EventHandler(this.ToolStripButtonReset_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 0x19);
            this.ToolStripButtonClear.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ToolStripButtonClear.Image = (System.Drawing.Image) manager.GetObject("ToolStripButtonClear.Image");
            this.ToolStripButtonClear.ImageTransparentColor = Color.Magenta;
            this.ToolStripButtonClear.Name = "ToolStripButtonClear";
            this.ToolStripButtonClear.Size = new System.Drawing.Size(0x4d, 0x16);
            this.ToolStripButtonClear.Text = "Clear Logs";
            this.ToolStripButtonClear.Click += new EventHandler(this.ToolStripButtonClear_Click);
            this.ToolStripButtonExport.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ToolStripButtonExport.Image = (System.Drawing.Image) manager.GetObject("ToolStripButtonExport.Image");
            this.ToolStripButtonExport.ImageTransparentColor = Color.Magenta;
            this.ToolStripButtonExport.Name = "ToolStripButtonExport";
            this.ToolStripButtonExport.Size = new System.Drawing.Size(0x54, 0x16);
            this.ToolStripButtonExport.Text = "Export Logs";
            this.ToolStripButtonExport.Click += new EventHandler(this.ToolStripButtonExport_Click);
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(0x91, 0x16);
            this.toolStripButton1.Text = "APDU Command Console";
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(0x43, 0x16);
            this.toolStripButton2.Text = "Connect";
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(0x4f, 0x16);
            this.toolStripButton3.Text = "Disconnect";
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(0x4d, 0x16);
            this.toolStripButton4.Text = "Clear Logs";
            this.toolStripButton5.ImageTransparentColor = Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(0x54, 0x16);
            this.toolStripButton5.Text = "Export Logs";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.Silver;
            base.ClientSize = new System.Drawing.Size(0x390, 0x260);
            base.Controls.Add(this.PanelMain);
            base.Controls.Add(this.PanelLeft);
            base.Icon = (System.Drawing.Icon) manager.GetObject("$this.Icon");
            base.Name = "FormMain";
            base.Padding = new System.Windows.Forms.Padding(1);
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Mifare Classic Card Tool";
            this.PanelLeft.ResumeLayout(false);
            this.PanelMifareCardCommands.ResumeLayout(false);
            this.PanelCardCommands.ResumeLayout(false);
            this.PanelToolStripMifareCommands.ResumeLayout(false);
            this.PanelToolStripMifareCommands.PerformLayout();
            this.ToolStripMifareCommands.ResumeLayout(false);
            this.ToolStripMifareCommands.PerformLayout();
            this.PanelMain.ResumeLayout(false);
            this.PanelRight.ResumeLayout(false);
            this.PanelWorkspace.ResumeLayout(false);
            this.PanelToolStripMain.ResumeLayout(false);
            this.PanelToolStripMain.PerformLayout();
            this.ToolStripMain.ResumeLayout(false);
            this.ToolStripMain.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// An unknown name removes nothing, but the tab control is still hidden if no pages remain.
        /// </summary>
        public void removeConnection(Connection connection)
        {
            if (this.TabControlReaderConnections.TabPages.ContainsKey(connection.ConnectionName))
            {
                this.TabControlReaderConnections.TabPages.RemoveByKey(connection.ConnectionName);
            }
            if (this.TabControlReaderConnections.TabPages.Count <= 0x00)
            {
                this.TabControlReaderConnections.Visible = false;
            }
        }

        /// <summary>
        /// Keeps the child's X and puts its top at the parent's bottom edge. For example, a parent
        /// at Y 6 with height 0x4b (75) moves the child to Y 81.
        /// </summary>
        private void ResizePanels(CollapsingPanel parent, CollapsingPanel child)
        {
            child.Location = new System.Drawing.Point(child.Location.X, parent.Location.Y + parent.Size.Height);
            this.PanelCardCommands.Focus();
        }

        /// <summary>
        /// Hands the selected page's name to the controller so it can make that connection active.
        /// </summary>
        private void TabControlReaderConnections_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage != null)
            {
                this.controller.switchConnection(e.TabPage.Name);
                e.TabPage.Focus();
            }
        }

        /// <summary>
        /// Each toolbar and menu handler only forwards to the matching controller method; the state
        /// changes are the controller's.
        /// </summary>
        private void ToolStripButtonClear_Click(object sender, EventArgs e)
        {
            this.controller.clearLogs();
        }

        private void ToolStripButtonDisconnect_Click(object sender, EventArgs e)
        {
            this.controller.disconnect();
        }

        private void ToolStripButtonExport_Click(object sender, EventArgs e)
        {
            this.controller.exportLogs();
        }

        private void ToolStripButtonReset_Click(object sender, EventArgs e)
        {
            this.controller.reset();
        }

        private void ToolStripMenuItemChangeConnectionSettings_Click(object sender, EventArgs e)
        {
            this.controller.changeConnectionSettings();
        }

        private void ToolStripMenuItemPCSC_Click(object sender, EventArgs e)
        {
            this.controller.newPcscConnection();
        }

        private void ToolStripMenuItemProprietary_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The components container is disposed only on explicit disposal; the base call handles
        /// the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
