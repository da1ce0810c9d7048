/*
 * A WinForms user control that shows the state of a PC/SC smart card reader connection as a tree
 * and forwards toolbar menu clicks to a CConnection controller. The host assigns Controller and
 * then pushes updates through CurrentConnectionState and ActiveConnection. When the connection is
 * connected, ActiveConnection builds a tree of keyed nodes and then fills in the reader name,
 * share mode, protocol, firmware version and card details. DisplayInformation and the ATR/ATS
 * click handlers find nodes by the keys that BuildTreeView creates, so that tree must be built
 * first.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;
using RALNONO.Utilities;

#endregion

namespace Acr1251uReaderToolWidget
{
    /// <summary>
    /// Keeps no connection logic of its own: every action goes through _controller, and the display
    /// changes only when the host sets the properties below.
    /// </summary>
    public class UICustomConnectionPanel : UserControl
    {
        /// <summary>
        /// Receives every menu click without a null check, so it must be set through the
        /// constructor or Controller before the user clicks any item.
        /// </summary>
        private CConnection _controller;
        /// <summary>
        /// Holds the last connection given to ActiveConnection, whatever its state; the Change
        /// Settings handler reads it again.
        /// </summary>
        private Connection _connection;
        private CDeviceSettings _deviceSetting;

        private Panel panel1;
        private TreeView TreeViewConnectionInfo;
        private Label label1;
        private ToolStrip toolStrip7;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem ToolStripButtonConnect;
        private ToolStripMenuItem ToolStripButtonDisconnect;
        private ToolStripMenuItem ToolStripButtonReset;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem ToolStripButtonChangeSettings;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripDropDownButton ToolStripButtonInterfaceControl;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem ToolStripMenuItemGetATR;
        private ToolStripMenuItem ToolStripMenuItemGetATS;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripDropDownButton toolStripDropDownButtonDeviceControl;
        private ToolStripMenuItem toolStripButtonResetDeviceSetting;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Setting Disconnected here replaces the designer's sample tree with a prompt. The other
        /// constructors skip this, so the sample tree stays until the host sets a state or a
        /// connection.
        /// </summary>
        public UICustomConnectionPanel()
        {
            InitializeComponent();
            CurrentConnectionState = CONNECTION_STATE.Disconnected;
        }

        public UICustomConnectionPanel(CConnection controller)
        {
            InitializeComponent();
            _controller = controller;
        }

        public UICustomConnectionPanel(CDeviceSettings deviceSetting)
        {
            InitializeComponent();
            _deviceSetting = deviceSetting;
        }

        public CDeviceSettings deviceController
        {
           set { _deviceSetting = value; }
        }

        public CConnection Controller
        {
            set { _controller = value; }
        }

        /// <summary>
        /// Reads value.State, so value must not be null. Only a Connected value redraws the tree.
        /// BuildTreeView must run before DisplayInformation, because DisplayInformation looks up
        /// the keyed nodes it creates. Any other state is only stored.
        /// </summary>
        public Connection ActiveConnection
        {
           set 
           {
               if (value.State == CONNECTION_STATE.Connected)
               {
                   BuildTreeView(TreeViewConnectionInfo, value);
                   EnableCardControlMenu(value);
                   DisplayInformation(TreeViewConnectionInfo, value);
               }

               _connection = value;
           }
        }

        /// <summary>
        /// Write-only. Disconnected clears the tree to a prompt and enables only Connect. Any other
        /// state does the reverse but leaves the tree as it is.
        /// </summary>
        public CONNECTION_STATE CurrentConnectionState
        {
            set
            {
                if (value == CONNECTION_STATE.Disconnected)
                {
                    TreeViewConnectionInfo.Nodes.Clear();
                    TreeViewConnectionInfo.Nodes.Add("Please connect to ACR1251U-A1 USB NFC Reader");                    
                    ToolStripButtonConnect.Enabled = true;
                    ToolStripButtonInterfaceControl.Enabled = false;
                    ToolStripButtonDisconnect.Enabled = false;
                    ToolStripButtonReset.Enabled = false;
                    ToolStripButtonChangeSettings.Enabled = false;
                    toolStripDropDownButtonDeviceControl.Enabled = false;
                }
                else
                {
                    ToolStripButtonConnect.Enabled = false;
                    ToolStripButtonInterfaceControl.Enabled = true;
                    ToolStripButtonDisconnect.Enabled = true;
                    ToolStripButtonReset.Enabled = true;
                    ToolStripButtonChangeSettings.Enabled = true;
                    toolStripDropDownButtonDeviceControl.Enabled = true;
                }
            }
        }

        /// <summary>
        /// In Direct share mode the menu talks to the reader and not to a card, so Card Control
        /// (Get ATR/ATS) is disabled. Assumes Reader is a PcscReader.
        /// </summary>
        public void EnableCardControlMenu(Connection activeConnection)
        {
                if (((PcscReader)activeConnection.Reader).ShareMode == SCARD_SHARE_MODE.Direct)
                    ToolStripButtonInterfaceControl.Enabled = false;
                else
                    ToolStripButtonInterfaceControl.Enabled = true;
        }

        /// <summary>
        /// Builds an empty tree whose nodes carry the keys "root", "connectionSettings",
        /// "shareMode", "protocol", "deviceInformation", "fwVersion" and, when allowed,
        /// "smartCardInformation". Labels end with ": " so DisplayInformation can append values.
        /// The tree stays disabled until DisplayInformation enables it.
        /// </summary>
        private void BuildTreeView(TreeView treeView, Connection activeConnection)
        {
            TreeNode childtreeNode, childchildNode, smartCardNode, childSmartCardNode;
            Font boldFont = treeView.Font;

            treeView.Nodes.Clear();

            childtreeNode = treeView.Nodes.Add("root", string.Empty);

            childchildNode = childtreeNode.Nodes.Add("connectionSettings", "Connection Settings");
            childchildNode.Nodes.Add("shareMode", "Share Mode: ");
            childchildNode.Nodes.Add("protocol", "Protocol: ");

            
            smartCardNode = childtreeNode.Nodes.Add("deviceInformation", "Device Information");
            smartCardNode.Nodes.Add("fwVersion", "FW Version: ");

            // In Direct share mode there is no card node, so later lookups of
            // "smartCardInformation" return null.
            if (!((((PcscReader)activeConnection.Reader).ShareMode == SCARD_SHARE_MODE.Direct)))
                childSmartCardNode = childtreeNode.Nodes.Add("smartCardInformation", "Smart Card Information");

            treeView.Enabled = false;
            childtreeNode.Expand();
            treeView.Refresh();
        }

        /// <summary>
        /// Replaces the placeholder labels with values read from the connection's PcscReader and
        /// adds card details under the smart card node. With no reader it only rebuilds the tree,
        /// which stays disabled.
        /// </summary>
        private void DisplayInformation(TreeView treeView, Connection activeConnection)
        {
            var rootNode = treeView.Nodes["root"];
            TreeNode connectionSettingsNode = rootNode.Nodes["connectionSettings"];
            TreeNode deviceInformationNode = rootNode.Nodes["deviceInformation"];
            TreeNode smartCardInformationNode = rootNode.Nodes["smartCardInformation"];

            if (activeConnection.Reader == null)
            {
                BuildTreeView(treeView, activeConnection);
            }

            else
            {
                rootNode.Text = ((PcscReader)activeConnection.Reader).ReaderName;
                                
                TreeNode childNode = connectionSettingsNode.Nodes["shareMode"];
                childNode.Text = "Share Mode: " + ((PcscReader)activeConnection.Reader).ShareMode.ToString();
                
                childNode = connectionSettingsNode.Nodes["protocol"];
                // Any protocol other than these three leaves the label as "Protocol: ".
                switch (((PcscReader)activeConnection.Reader).Protocol)
                {
                    case SCARD_PROTOCOL.T1:
                        childNode.Text = "Protocol: T=1";
                        break;

                    case SCARD_PROTOCOL.T0:
                        childNode.Text = "Protocol: T=0";
                        break;

                    case SCARD_PROTOCOL.Undefined:
                        childNode.Text = "Protocol: T=Undefined";
                        break;
                }
                

                childNode = deviceInformationNode.Nodes["fwVersion"];
                // The firmware version bytes are shown as ASCII text; when they are null the label
                // stays "FW Version: ".
                if (activeConnection.Reader.FirmwareVersion != null)
                    childNode.Text = "FW Version: " + Utilities.hexToAscii(activeConnection.Reader.FirmwareVersion);

                childNode = deviceInformationNode.Nodes["mode"];
                // Contact and contactless readers add different card nodes; Get ATS appears only
                // for contactless readers, since only that path adds an ATS node.
                if (((PcscReader)activeConnection.Reader).ReaderType == READER_TYPE.Contactless)
                {
                    DisplayContactlessCardInformation(ref smartCardInformationNode, activeConnection.ContactlessCardInformation);
                    ToolStripMenuItemGetATR.Visible = true;
                    ToolStripMenuItemGetATS.Visible = true;
                }
                else
                {
                    DisplayContactCardInformation(ref smartCardInformationNode, activeConnection.ContactCardInformation);
                    ToolStripMenuItemGetATR.Visible = true;
                    ToolStripMenuItemGetATS.Visible = false;
                }

                treeView.ExpandAll();
                treeView.Enabled = true;
                
                // Selects the root, which shows the reader name.
                treeView.SelectedNode = treeView.Nodes[0];

                
            }
        }
        /// <summary>
        /// Under the card node, adds ATR first, then Card Type, Serial Number and Card Version,
        /// each only when known. If no card is detected, it adds nothing.
        /// </summary>
        private void DisplayContactCardInformation(ref TreeNode smartCardNode, ContactCardInformation info)
        {
            if (!info.CardDetected)
            {
                return;
            }

            TreeNode childNode = smartCardNode.Nodes.Add("atr", "ATR: ");
            childNode.Text += Utilities.hexToString(info.Atr);

            string cardType = string.Empty;
            switch (info.CardType)
            {
                case CARD_TYPE.ACOS3:
                    cardType = "ACOS3";
                    break;

                case CARD_TYPE.ACOS6:
                    cardType = "ACOS6";
                    break;

                case CARD_TYPE.ACOS5:
                    cardType = "ACOS5";
                    break;

                case CARD_TYPE.ACOS7:
                    cardType = "ACOS7";
                    break;

                case CARD_TYPE.ACOS9:
                    cardType = "ACOS9";
                    break;

                case CARD_TYPE.ACOS10:
                    cardType = "ACOS10";
                    break;

                default:
                    cardType = "Unknown";
                    break;
            }

            // An unrecognised contact card gets no Card Type node, so the number of child nodes
            // changes from card to card.
            if (cardType != "Unknown")
            {
                childNode = smartCardNode.Nodes.Add("cardType", "Card Type: ");
                childNode.Text += cardType;
            }

            string serialNo = string.Empty;
            if (info.SerialNumber != null)
            {
                serialNo = Utilities.hexToString(info.SerialNumber);
                childNode = smartCardNode.Nodes.Add("serialNo", "Serial Number: ");
                childNode.Text += serialNo;
            }

            string cardVersion = string.Empty;
            // Needs at least 8 bytes. Bytes 0–3 are shown as ASCII. Byte 4 is printed in decimal
            // and bytes 5–7 as two-digit hex; for example, bytes 4..7 of 3, 1, 0x0A, 0 give a
            // suffix of "3 v01.0A.00".
            if (info.CardVersion != null)
            {
                cardVersion = string.Format(
                    "{0}{1} v{2:X2}.{3:X2}.{4:X2}",
                    (Utilities.hexToAscii(info.CardVersion, 0, 4)),
                    info.CardVersion[4],
                    info.CardVersion[5],
                    info.CardVersion[6],
                    info.CardVersion[7]);

                childNode = smartCardNode.Nodes.Add("cardVersion", "Card Version: ");
                childNode.Text += cardVersion;
            }
        }

        /// <summary>
        /// For a detected card, always adds exactly three nodes in the order ATR, Card Type, ATS.
        /// The Get ATS handler relies on ATS being child index 2.
        /// </summary>
        private void DisplayContactlessCardInformation(ref TreeNode smartCardNode, ContactlessCardInformation info)
        {
            if (!info.CardDetected)
            {
                return;
            }
                
            TreeNode childNode = smartCardNode.Nodes.Add("atr", "ATR: ");
            childNode.Text += Utilities.hexToString(info.Atr);
            
            // Starts as "Unknown", so a card type that no case matches is still shown, unlike on
            // the contact path.
            string cardType = "Unknown";
            switch (info.CardType)
            {
                case CARD_TYPE.Mifare1K://Mifare 1K
                    cardType = "Mifare 1K";
                    break;

                case CARD_TYPE.Mifare4K://Mifare 4K
                    cardType = "Mifare 4K";
                    break;

                case CARD_TYPE.MifareMini://Mifare Mini
                    cardType = "Mifare Mini";
                    break;

                case CARD_TYPE.MifareUltralight://Mifare Ultralight
                    cardType = "Mifare Ultralight";
                    break;

                case CARD_TYPE.MifareDesfire://Mifare DESFire EV1
                    cardType = "Mifare DESFire EV1";
                    break;

                case CARD_TYPE.TopazJewel://Topaz/Jewel
                    cardType = "Topaz/Jewel";
                    break;

                case CARD_TYPE.FeliCa212K://FeliCa 212K
                    cardType = "FeliCa 212K";
                    break;

                case CARD_TYPE.FeliCa424K://FeliCa 424K
                    cardType = "FeliCa 424K";
                    break;

                case CARD_TYPE.JCOP30://JCOP 30
                    cardType = "JCOP 30";
                    break;

                case CARD_TYPE.JCOP31://JCOP 31 Combi/Contactless
                    cardType = "JCOP 31 Combi/Contactless";
                    break;

                case CARD_TYPE.ACOS3://ACOS3 Combi/Contactless
                    cardType = "ACOS3 Combi/Contactless";
                    break;

                case CARD_TYPE.ACOS7://ACOS7 Combi/Contactless
                    cardType = "ACOS7 Combi/Contactless";
                    break;

                case CARD_TYPE.ACOS10://ACOS10 Combi/Contactless
                    cardType = "ACOS10 Combi/Contactless";
                    break;
            }
            
            childNode = smartCardNode.Nodes.Add("cardType", "Card Type: ");
            childNode.Text += cardType;

            childNode = smartCardNode.Nodes.Add("ats", "ATS: ");
            // A card that gave no ATS shows "N/A" instead of leaving the node out, which keeps the
            // three-node order.
            if (info.Ats == null)
                childNode.Text += "N/A";
            else
                childNode.Text += Utilities.hexToString(info.Ats);
        }

        /// <summary>
        /// Only forwards to the controller; the panel's buttons and tree change when the host next
        /// sets CurrentConnectionState or ActiveConnection.
        /// </summary>
        private void ToolStripButtonConnect_Click(object sender, EventArgs e)
        {
            _controller.Connect();
        }

        private void ToolStripButtonDisconnect_Click(object sender, EventArgs e)
        {
            _controller.Disconnect();
        }

        private void ToolStripButtonReset_Click(object sender, EventArgs e)
        {
            _controller.Reset();
        }

        /// <summary>
        /// After the controller applies new settings, reads the share mode of the stored connection
        /// again so that Card Control is enabled to match.
        /// </summary>
        private void ToolStripButtonChangeSettings_Click(object sender, EventArgs e)
        {
            _controller.EventChangeConnectionSettings();
            EnableCardControlMenu(_connection);
        }

        /// <summary>
        /// Both display methods add the ATR node first, so child 0 is the ATR. When the card node
        /// has no children, the card node itself is selected. It is scrolled into view.
        /// </summary>
        private void ToolStripMenuItemGetATR_Click(object sender, EventArgs e)
        {
            _controller.GetAtr();
            var rootNode = TreeViewConnectionInfo.Nodes["root"];
            var scardChildNode = rootNode.Nodes["smartCardInformation"];
            if (scardChildNode.Nodes.Count > 0)
                scardChildNode = scardChildNode.Nodes[0];

            TreeViewConnectionInfo.SelectedNode = scardChildNode;
            TreeViewConnectionInfo.SelectedNode.EnsureVisible();
        }

        /// <summary>
        /// Index 2 matches the contactless order ATR, Card Type, ATS, and this item is visible only
        /// on the contactless path.
        /// </summary>
        private void ToolStripMenuItemGetATS_Click(object sender, EventArgs e)
        {
            _controller.GetAts();
            var rootNode = TreeViewConnectionInfo.Nodes["root"];
            var scardChildNode = rootNode.Nodes["smartCardInformation"];
            if (scardChildNode.Nodes.Count > 0)
                scardChildNode = scardChildNode.Nodes[2];//This should be the ATS Node.

            TreeViewConnectionInfo.SelectedNode = scardChildNode;
            TreeViewConnectionInfo.SelectedNode.EnsureVisible();
        }
        /// <summary>
        /// Forwards to the controller; no tree or menu state is updated here.
        /// </summary>
        private void toolStripButtonResetDeviceSetting_Click(object sender, EventArgs e)
        {
            _controller.resetSetting();
        }

        /// <summary>
        /// Frees designer-owned components only when disposing is true, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the sample tree and the three drop-down menus, and connects each menu item's
        /// Click event to the handlers above. The sample tree stays visible until the host first
        /// sets a state or a connection.
        /// </summary>
        private void InitializeComponent()
        {
            TreeNode treeNode1 = new TreeNode("Share Mode");
            TreeNode treeNode2 = new TreeNode("Protocol");
            TreeNode treeNode3 = new TreeNode("Connection Settings", new TreeNode[] {
            treeNode1,
            treeNode2});
            TreeNode treeNode4 = new TreeNode("Firmware Version");
            TreeNode treeNode5 = new TreeNode("Device Information", new TreeNode[] {
            treeNode4});
            TreeNode treeNode6 = new TreeNode("ATR");
            TreeNode treeNode7 = new TreeNode("Smart Card Information", new TreeNode[] {
            treeNode6});
            TreeNode treeNode8 = new TreeNode("RALNONO ACR1251U 1SAM ICC Interface 0", new TreeNode[] {
            treeNode3,
            treeNode5,
            treeNode7});
            this.panel1 = new Panel();
            this.TreeViewConnectionInfo = new TreeView();
            this.toolStrip7 = new ToolStrip();
            this.toolStripDropDownButton1 = new ToolStripDropDownButton();
            this.ToolStripButtonConnect = new ToolStripMenuItem();
            this.ToolStripButtonDisconnect = new ToolStripMenuItem();
            this.ToolStripButtonReset = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.ToolStripButtonChangeSettings = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.ToolStripButtonInterfaceControl = new ToolStripDropDownButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.ToolStripMenuItemGetATR = new ToolStripMenuItem();
            this.ToolStripMenuItemGetATS = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripDropDownButtonDeviceControl = new ToolStripDropDownButton();
            this.toolStripButtonResetDeviceSetting = new ToolStripMenuItem();
            this.label1 = new Label();
            this.panel1.SuspendLayout();
            this.toolStrip7.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.TreeViewConnectionInfo);
            this.panel1.Controls.Add(this.toolStrip7);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(361, 201);
            this.panel1.TabIndex = 3;
            // 
            // TreeViewConnectionInfo
            // 
            this.TreeViewConnectionInfo.BorderStyle = BorderStyle.FixedSingle;
            this.TreeViewConnectionInfo.Dock = DockStyle.Fill;
            this.TreeViewConnectionInfo.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TreeViewConnectionInfo.FullRowSelect = true;
            this.TreeViewConnectionInfo.HideSelection = false;
            this.TreeViewConnectionInfo.Location = new Point(0, 25);
            this.TreeViewConnectionInfo.Name = "TreeViewConnectionInfo";
            treeNode1.Name = "Node8";
            treeNode1.Text = "Share Mode";
            treeNode2.Name = "Node9";
            treeNode2.Text = "Protocol";
            treeNode3.Name = "Node7";
            treeNode3.Text = "Connection Settings";
            treeNode4.Name = "Node6";
            treeNode4.Text = "Firmware Version";
            treeNode5.Name = "Node1";
            treeNode5.Text = "Device Information";
            treeNode6.Name = "Node4";
            treeNode6.Text = "ATR";
            treeNode7.Name = "Node3";
            treeNode7.Text = "Smart Card Information";
            treeNode8.Checked = true;
            treeNode8.Name = "Node0";
            treeNode8.Text = "RALNONO ACR1251U 1SAM ICC Interface 0";
            this.TreeViewConnectionInfo.Nodes.AddRange(new TreeNode[] {
            treeNode8});
            this.TreeViewConnectionInfo.Size = new Size(359, 174);
            this.TreeViewConnectionInfo.TabIndex = 1;
            // 
            // toolStrip7
            // 
            this.toolStrip7.Items.AddRange(new ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.toolStripSeparator3,
            this.ToolStripButtonInterfaceControl,
            this.toolStripSeparator4,
            this.toolStripDropDownButtonDeviceControl});
            this.toolStrip7.Location = new Point(0, 0);
            this.toolStrip7.Name = "toolStrip7";
            this.toolStrip7.RenderMode = ToolStripRenderMode.System;
            this.toolStrip7.Size = new Size(359, 25);
            this.toolStrip7.TabIndex = 2;
            this.toolStrip7.Text = "toolStrip7";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] {
            this.ToolStripButtonConnect,
            this.ToolStripButtonDisconnect,
            this.ToolStripButtonReset,
            this.toolStripSeparator2,
            this.ToolStripButtonChangeSettings});
            this.toolStripDropDownButton1.Image = Properties.Resources.computer_link;
            this.toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new Size(98, 22);
            this.toolStripDropDownButton1.Text = "Connection";
            // 
            // ToolStripButtonConnect
            // 
            this.ToolStripButtonConnect.Image = Properties.Resources.connect;
            this.ToolStripButtonConnect.Name = "ToolStripButtonConnect";
            this.ToolStripButtonConnect.Size = new Size(225, 22);
            this.ToolStripButtonConnect.Text = "Connect";
            this.ToolStripButtonConnect.Click += new EventHandler(this.ToolStripButtonConnect_Click);
            // 
            // ToolStripButtonDisconnect
            // 
            this.ToolStripButtonDisconnect.Image = Properties.Resources.disconnect;
            this.ToolStripButtonDisconnect.Name = "ToolStripButtonDisconnect";
            this.ToolStripButtonDisconnect.Size = new Size(225, 22);
            this.ToolStripButtonDisconnect.Text = "Disconnect";
            this.ToolStripButtonDisconnect.Click += new EventHandler(this.ToolStripButtonDisconnect_Click);
            // 
            // ToolStripButtonReset
            // 
            this.ToolStripButtonReset.Image = Properties.Resources.cog;
            this.ToolStripButtonReset.Name = "ToolStripButtonReset";
            this.ToolStripButtonReset.Size = new Size(225, 22);
            this.ToolStripButtonReset.Text = "Reset";
            this.ToolStripButtonReset.Click += new EventHandler(this.ToolStripButtonReset_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(222, 6);
            // 
            // ToolStripButtonChangeSettings
            // 
            this.ToolStripButtonChangeSettings.Image = Properties.Resources.cog_edit;
            this.ToolStripButtonChangeSettings.Name = "ToolStripButtonChangeSettings";
            this.ToolStripButtonChangeSettings.Size = new Size(225, 22);
            this.ToolStripButtonChangeSettings.Text = "Change Connection Settings";
            this.ToolStripButtonChangeSettings.Click += new EventHandler(this.ToolStripButtonChangeSettings_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 25);
            // 
            // ToolStripButtonInterfaceControl
            // 
            this.ToolStripButtonInterfaceControl.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripSeparator1,
            this.ToolStripMenuItemGetATR,
            this.ToolStripMenuItemGetATS});
            this.ToolStripButtonInterfaceControl.Image = Properties.Resources.server;
            this.ToolStripButtonInterfaceControl.ImageTransparentColor = Color.Magenta;
            this.ToolStripButtonInterfaceControl.Name = "ToolStripButtonInterfaceControl";
            this.ToolStripButtonInterfaceControl.Size = new Size(104, 22);
            this.ToolStripButtonInterfaceControl.Text = "Card Control";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(114, 6);
            // 
            // ToolStripMenuItemGetATR
            // 
            this.ToolStripMenuItemGetATR.Image = Properties.Resources.application_lightning;
            this.ToolStripMenuItemGetATR.Name = "ToolStripMenuItemGetATR";
            this.ToolStripMenuItemGetATR.Size = new Size(117, 22);
            this.ToolStripMenuItemGetATR.Text = "Get ATR";
            this.ToolStripMenuItemGetATR.Click += new EventHandler(this.ToolStripMenuItemGetATR_Click);
            // 
            // ToolStripMenuItemGetATS
            // 
            this.ToolStripMenuItemGetATS.Image = Properties.Resources.application_lightning;
            this.ToolStripMenuItemGetATS.Name = "ToolStripMenuItemGetATS";
            this.ToolStripMenuItemGetATS.Size = new Size(117, 22);
            this.ToolStripMenuItemGetATS.Text = "Get ATS";
            this.ToolStripMenuItemGetATS.Click += new EventHandler(this.ToolStripMenuItemGetATS_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 25);
            // 
            // toolStripDropDownButtonDeviceControl
            // 
            this.toolStripDropDownButtonDeviceControl.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripButtonResetDeviceSetting});
            this.toolStripDropDownButtonDeviceControl.Image = Properties.Resources.ipod;
            this.toolStripDropDownButtonDeviceControl.ImageTransparentColor = Color.Magenta;
            this.toolStripDropDownButtonDeviceControl.Name = "toolStripDropDownButtonDeviceControl";
            this.toolStripDropDownButtonDeviceControl.Size = new Size(114, 22);
            this.toolStripDropDownButtonDeviceControl.Text = "Device Control";
            // 
            // toolStripButtonResetDeviceSetting
            // 
            this.toolStripButtonResetDeviceSetting.Image = Properties.Resources.cog_edit;
            this.toolStripButtonResetDeviceSetting.Name = "toolStripButtonResetDeviceSetting";
            this.toolStripButtonResetDeviceSetting.Size = new Size(180, 22);
            this.toolStripButtonResetDeviceSetting.Text = "Reset Device Setting";
            this.toolStripButtonResetDeviceSetting.Click += new EventHandler(this.toolStripButtonResetDeviceSetting_Click);
            // 
            // label1
            // 
            this.label1.BackColor = Color.Firebrick;
            this.label1.BorderStyle = BorderStyle.FixedSingle;
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(361, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "Connection and Device Control";
            // 
            // UICustomConnectionPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Name = "UICustomConnectionPanel";
            this.Size = new Size(361, 218);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip7.ResumeLayout(false);
            this.toolStrip7.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
