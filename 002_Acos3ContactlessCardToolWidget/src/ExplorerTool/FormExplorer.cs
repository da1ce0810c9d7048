/*
 * Shows an ACOS3 card's file system as a tree and, beside it, an editor panel for whichever file
 * node is selected. A file system is passed in through SelectedFileSystem or UpdateFileSystem,
 * which rebuild the tree. Each node's Tag decides which panel to show: a byte Tag is a key into
 * the panel list for an internal file, and an int Tag is a user data file's record number. The
 * same panel objects are built once and reused. UpdateFile and UpdateDataFile push changed file
 * objects into the visible panel, and the menu handlers hand file creation, card reading and
 * closing to the controller.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using RALNONO.SmartCard.Acos3Combi;

namespace Acos3ContactlessCardToolWidget.ExplorerTool
{
    public partial class FormExplorer : FormNotifier
    {
        /// <summary>
        /// Looks up localized node labels from the UIMessages resources in this assembly, using
        /// each file's Name (or a fixed key) as the resource key.
        /// </summary>
        private readonly System.Resources.ResourceManager localResource = new System.Resources.ResourceManager("Acos3ContactlessCardToolWidget.UIMessages", Assembly.GetExecutingAssembly());
        /// <summary>
        /// Last index passed to DisplayPanelInternalFile; UpdateFileSystem shows this index again
        /// after a rebuild.
        /// </summary>
        private int selectedIdx = 0;
        /// <summary>
        /// Key of the panel now docked in the right-hand area (0-6, 8 or 9). UpdateFile uses it to
        /// decide whether an incoming file belongs to that panel.
        /// </summary>
        private int selectedPanel = 0;
        private Acos3FileSystem _fileSystem;
        private CExplorerTool controller;

        public Acos3FileSystem SelectedFileSystem
        {
            set
            {
                // Store the file system before building the tree, because DisplayPanelInternalFile
                // reads _fileSystem.
                _fileSystem = value;
                BuildTreeView(TreeViewFileSystem, value);
                // After each new file system the view starts on panel 0, the MCU file.
                DisplayPanelInternalFile(0);
            }
        }
        public FormExplorer(CExplorerTool controller)
        {
            InitializeComponent();
            this.controller = controller;
            BuildPanelList();
        }

        public void AddUserDataFile(Acos3BinaryFile datafile)
        {
            // The fifth child of the root is the user management node, following the order
            // BuildTreeView adds them: MCU, manufacturer, personalization, security, user
            // management.
            TreeNode fileNode = TreeViewFileSystem.Nodes[0].Nodes[4];

            // The node key is the record number as a string, so UpdateDataFile can find the node
            // again. The visible text is the file ID.
            TreeNode binaryFile = fileNode.Nodes.Add(((Acos3UserDataFile)datafile).RecordNo.ToString(),
                ((Acos3UserDataFile)datafile).FileId.ToString());
            // Boxed as an int, so AfterSelect sends a click on this node to DisplayPanelUserFile.
            binaryFile.Tag = ((Acos3UserDataFile)datafile).RecordNo;
        }
        public void AddUserDataFile(Acos3RecordFile datafile)
        {
            TreeNode fileNode = TreeViewFileSystem.Nodes[0].Nodes[4];
            TreeNode recordFile = fileNode.Nodes.Add(((Acos3UserDataFile)datafile).RecordNo.ToString(),
                ((Acos3UserDataFile)datafile).FileId.ToString());
            recordFile.Tag = ((Acos3UserDataFile)datafile).RecordNo;
        }
        public void AddAccountFile(Acos3AccountFile file)
        {
            // The third child of the root is the personalization node, where BuildTreeView also
            // puts the account files.
            TreeNode fileNode = TreeViewFileSystem.Nodes[0].Nodes[2];
            // Adds the account and account security nodes only if personalization has no children
            // yet, so repeated calls do not add duplicates. These labels are the raw file names,
            // not localized ones.
            if (fileNode.Nodes.Count <= 0)
            {
                TreeNode accountFile = fileNode.Nodes.Add(((Acos3InternalFile)file).Name,
                    ((Acos3InternalFile)file).Name);
                accountFile.Tag = ((Acos3InternalFile)file).FileId.Lsb;
                accountFile = fileNode.Nodes.Add(((Acos3InternalFile)file.AccountSecurityFile).Name,
                    ((Acos3InternalFile)file.AccountSecurityFile).Name);
                accountFile.Tag = ((Acos3InternalFile)file.AccountSecurityFile).FileId.Lsb;
            }
            // Account file creation is offered only while no account file exists.
            ToolStripMenuItemAccountFiles.Enabled = false;
        }

        public void UpdateFileSystem(Acos3FileSystem fileSystem)
        {
            // With no file system, the tree keeps only its root node and both creation menus are
            // turned off.
            if (fileSystem == null)
            {
                TreeViewFileSystem.Nodes[0].Nodes.Clear();                
                ToolStripMenuItemAccountFiles.Enabled = false;
                ToolStripMenuItemDataFiles.Enabled = false;
            }
            else
            {
                SelectedFileSystem = fileSystem;
                ToolStripMenuItemAccountFiles.Enabled = true;
                ToolStripMenuItemDataFiles.Enabled = true;                
                // Shows the internal-file panel at selectedIdx, reading it from the newly assigned
                // file system.
                DisplayPanelInternalFile(selectedIdx);                
            }
        }

        public void UpdateFile(Acos3InternalFile file)
        {
            UserControl panel = _panels[selectedPanel];
            // The security counters panel (key 8) shows the security file (FileId.Lsb 3), so it
            // must refresh when that file changes.
            if ((selectedPanel == 8) && (file.FileId.Lsb == 3))
                ((CustomPanelSecurityCounters)panel).SelectedSecurityFile = (Acos3SecurityFile)file;
            else if (selectedPanel == file.FileId.Lsb)
                {
                    switch (selectedPanel)
                    {
                    case 0:
                        ((CustomPanelMcuFile)panel).SelectedMcuFile = (Acos3McuFile)file;
                        break;
                    case 1:
                        ((CustomPanelManufacturerFile)panel).SelectedManufacturerFile = (Acos3ManufacturerFile)file;
                        break;
                    case 2:
                        ((CustomPanelPersonalizationFile)panel).SelectedPersonalizationFile = (Acos3PersonalizationFile)file;
                        break;
                    case 3:
                        ((CustomPanelSecurityFile)panel).SelectedSecurityFile = (Acos3SecurityFile)file;
                        break;
                    case 4:
                        ((CustomPanelUserManagementFile)panel).SelectedUserManagementFile = (Acos3UserManagementFile)file;
                        break;
                    case 5:
                        ((CustomPanelAccountFile)panel).SelectedAccountFile = (Acos3AccountFile)file;
                        break;
                    case 6:
                        ((CustomPanelAccountSecurityFile)panel).SelectedAccountSecurityFile = (Acos3AccountSecurityFile)file;
                        break;
                    }
                }
        }

        public void UpdateDataFile(Acos3UserDataFile file)
        {
            // Finds the user data node by its record-number key, the same key used when the node
            // was added.
            TreeNode fileNode = TreeViewFileSystem.Nodes[0].Nodes[4];
            TreeNode binaryFileNode = fileNode.Nodes[file.RecordNo.ToString()];
            // Relabels the node with the file's current ID, then shows the data file panel for
            // that record.
            binaryFileNode.Text = file.FileId.ToString();
            DisplayPanelUserFile((int)binaryFileNode.Tag);
        }

        private void BuildTreeView(TreeView treeView, Acos3FileSystem fileSystem)
        {
            // Detach the selection handler while nodes are cleared and rebuilt, so a half-built
            // tree does not switch panels. It is attached again at the end.
            treeView.AfterSelect -= TreeViewFileSystem_AfterSelect;

            TreeNode acosInternalFiles = new TreeNode(localResource.GetString("ACOS3InternalFiles"));
            TreeNode treeInfo, subTreeNodeInfo;
            Acos3InternalFile file;

            file = fileSystem.Mcu;
            // Both the key and the text are the localized label found under the file's Name. The
            // Tag is the low byte of the file ID, which is also the file's key in _panels.
            treeInfo = acosInternalFiles.Nodes.Add(localResource.GetString(file.Name), localResource.GetString(file.Name));
            treeInfo.Tag = file.FileId.Lsb;

            file = fileSystem.Manufacturer;
            treeInfo = acosInternalFiles.Nodes.Add(localResource.GetString(file.Name), localResource.GetString(file.Name));
            treeInfo.Tag = file.FileId.Lsb;

            file = fileSystem.Personalization;
            treeInfo = acosInternalFiles.Nodes.Add(localResource.GetString(file.Name), localResource.GetString(file.Name));
            treeInfo.Tag = file.FileId.Lsb;

            // Account creation stays enabled only until the card reports an account file. Data
            // file creation is always enabled once a file system is loaded.
            ToolStripMenuItemAccountFiles.Enabled = !fileSystem.Personalization.AccountFile.IsCreated;
            ToolStripMenuItemDataFiles.Enabled = true;

            // Account nodes appear under personalization only when the Account option bit is set
            // in the personalization option registers.
            if (fileSystem.Personalization.OptionRegisters.Account)
            {
                if (treeInfo.Nodes.Count <= 0)
                {
                    file = fileSystem.Personalization.AccountFile;
                    subTreeNodeInfo = treeInfo.Nodes.Add(localResource.GetString(file.Name), localResource.GetString(file.Name));
                    subTreeNodeInfo.Tag = file.FileId.Lsb;
                    
                    file = fileSystem.Personalization.AccountFile.AccountSecurityFile;
                    subTreeNodeInfo = treeInfo.Nodes.Add(localResource.GetString(file.Name), localResource.GetString(file.Name));
                    subTreeNodeInfo.Tag = file.FileId.Lsb;
                }
            }
            file = fileSystem.Security;
            treeInfo = acosInternalFiles.Nodes.Add(localResource.GetString(file.Name), localResource.GetString(file.Name));
            treeInfo.Tag = file.FileId.Lsb;
            // Adds a child node for the security counters under the security file. It has a fixed
            // key, "Security Counters", and a localized label.
            subTreeNodeInfo = treeInfo.Nodes.Add("Security Counters", localResource.GetString("SecurityCounters"));
            // Stored as a byte, like the FileId.Lsb tags, so AfterSelect sends it to
            // DisplayPanelInternalFile with index 8.
            subTreeNodeInfo.Tag = Convert.ToByte(8);

            file = fileSystem.UserManagement;
            treeInfo = acosInternalFiles.Nodes.Add(localResource.GetString(file.Name), localResource.GetString(file.Name));
            treeInfo.Tag = file.FileId.Lsb;
            BuildUserFileNode(treeInfo, fileSystem.UserManagement);

            treeView.Nodes.Clear();
            treeView.Nodes.Add(acosInternalFiles);
            treeView.ExpandAll();

            treeView.AfterSelect += TreeViewFileSystem_AfterSelect;
        }
        private void BuildUserFileNode(TreeNode userFileNode, Acos3UserManagementFile file)
        {
            TreeNode dataFileNode;
            string fileID = string.Empty;
            // Adds one child per user data file, keyed and tagged by record number in the same way
            // as AddUserDataFile.
            foreach (Acos3UserDataFile fileItem in file.UserDataFiles.Values)
            {
                dataFileNode = userFileNode.Nodes.Add(fileItem.RecordNo.ToString(), fileItem.FileId.ToString());
                dataFileNode.Tag = fileItem.RecordNo;
            }
        }

        /// <summary>
        /// Panel instances keyed by index. Keys 0-6 match internal file FileId.Lsb values, 8 is the
        /// security counters view and 9 is the user data file editor. There is no key 7.
        /// </summary>
        private SortedList<int, UserControl> _panels;
        /// <summary>
        /// Builds every panel once, when the form is constructed. All panels except the MCU panel
        /// get the controller.
        /// </summary>
        private void BuildPanelList()
        {
            CustomPanelMcuFile pMCU = new CustomPanelMcuFile();
            CustomPanelManufacturerFile pMAN = new CustomPanelManufacturerFile(controller);
            CustomPanelPersonalizationFile pPER = new CustomPanelPersonalizationFile(controller);
            CustomPanelUserManagementFile pUSM = new CustomPanelUserManagementFile(controller);
            CustomPanelSecurityFile pSEC = new CustomPanelSecurityFile(controller);
            CustomPanelUserDataFile pUSRDF = new CustomPanelUserDataFile(controller);            
            CustomPanelAccountFile pACCT = new CustomPanelAccountFile(controller);
            CustomPanelAccountSecurityFile pACSF = new CustomPanelAccountSecurityFile(controller);
            CustomPanelSecurityCounters pSCFILE = new CustomPanelSecurityCounters(controller);

            _panels = new SortedList<int, UserControl>();
            _panels.Add(0, pMCU);
            _panels.Add(1, pMAN);
            _panels.Add(2, pPER);
            _panels.Add(3, pSEC);
            _panels.Add(4, pUSM);
            _panels.Add(5, pACCT);
            _panels.Add(6, pACSF);
            _panels.Add(8, pSCFILE);
            _panels.Add(9, pUSRDF);
        }

        private void DisplayPanelInternalFile(int idx)
        {
            // Remembered here so UpdateFileSystem can show the same index again after a rebuild.
            selectedIdx = idx;
            
            UserControl pFileType = _panels[idx];

            // The right-hand area holds one panel at a time, so the old panel is removed before
            // the reused one is docked.
            SplitContainerFileInformation.Panel2.Controls.Clear();
            pFileType.Dock = DockStyle.Fill;
            pFileType.BorderStyle = BorderStyle.FixedSingle;
            SplitContainerFileInformation.Panel2.Controls.Add(pFileType);

            Acos3InternalFile file;
            // Index 8 has no entry in Files. The counters view shows the security file's
            // properties.
            if (idx == 8)
                file = _fileSystem.Security;
            else
                file = _fileSystem.Files[idx];
            CustomPanelFilePropertiesInformation.SelectedInternalFile = file;

            // Gives the panel its typed file object taken from the current file system. For
            // example, index 6 walks personalization, then the account file, then its security
            // file.
            switch (idx)
            {
                case 0:
                    ((CustomPanelMcuFile)pFileType).SelectedMcuFile = _fileSystem.Mcu;
                    break;
                case 1:
                    ((CustomPanelManufacturerFile)pFileType).SelectedManufacturerFile = _fileSystem.Manufacturer;
                    break;
                case 2:
                    ((CustomPanelPersonalizationFile)pFileType).SelectedPersonalizationFile = _fileSystem.Personalization;
                    break;
                case 3:
                    ((CustomPanelSecurityFile)pFileType).SelectedSecurityFile = _fileSystem.Security;
                    break;
                case 4:
                    ((CustomPanelUserManagementFile)pFileType).SelectedUserManagementFile = _fileSystem.UserManagement;
                    break;
                case 5:
                    ((CustomPanelAccountFile)pFileType).SelectedAccountFile = _fileSystem.Personalization.AccountFile;
                    break;
                case 6:
                    ((CustomPanelAccountSecurityFile)pFileType).SelectedAccountSecurityFile = _fileSystem.Personalization.AccountFile.AccountSecurityFile;
                    break;
                case 8:
                    ((CustomPanelSecurityCounters)pFileType).SelectedSecurityFile = _fileSystem.Security;
                    break;
            }
            // Set last, so UpdateFile matches incoming updates against the panel now on screen.
            selectedPanel = idx;
        }
        private void DisplayPanelUserFile(int recordId)
        {
            // recordId is the record-number Tag stored on the node, used here as the key into
            // UserDataFiles.
            Acos3UserDataFile dataFile = _fileSystem.UserManagement.UserDataFiles[recordId];

            CustomPanelFilePropertiesInformation.SelectedUserFile = dataFile;
            UserControl pBinary = _panels[9];

            SplitContainerFileInformation.Panel2.Controls.Clear();
            pBinary.Dock = DockStyle.Fill;
            pBinary.BorderStyle = BorderStyle.FixedSingle;
            SplitContainerFileInformation.Panel2.Controls.Add(pBinary);
            ((CustomPanelUserDataFile)pBinary).SelectedUserDataFile = dataFile;

            // Marks the shared user data panel as visible. UpdateFile ignores key 9 because it
            // handles only internal files.
            selectedPanel = 9;
        }

        private void TreeViewFileSystem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode selected = e.Node;

            // The root node has no Tag, so selecting it leaves the current panel unchanged.
            if (e.Node.Tag == null) return;
            // Dispatch depends on the exact boxed type. A byte means an internal file panel, such
            // as Tag 3 for the security file. An Int32 means a user data record number.
            if (e.Node.Tag.GetType() == typeof(byte))
            {
                int idx = Convert.ToByte(e.Node.Tag);
                DisplayPanelInternalFile(idx);
            }
            else if (e.Node.Tag.GetType() == typeof(Int32))
            {
                int recordId = Convert.ToInt32(e.Node.Tag);
                DisplayPanelUserFile(recordId);
            }
        }

        /// <summary>
        /// The menu handlers below only forward the request to the controller. The tree changes
        /// later, through the Add and Update methods.
        /// </summary>
        private void ToolStripMenuItemRecordFile_Click(object sender, EventArgs e)
        {
            controller.createRecordFile();
        }
        private void ToolStripMenuItemBinaryFile_Click(object sender, EventArgs e)
        {
            controller.createBinaryFile();
        }
        private void ToolStripMenuItemAccountFiles_Click(object sender, EventArgs e)
        {
            controller.createAccountFile();
        }
        private void ToolStripMenuItemReadACOS3_Click(object sender, EventArgs e)
        {
            controller.readAcos3Files();
        }

        private void FormExplorer_FormClosed(object sender, FormClosedEventArgs e)
        {            
            // Tells the controller that the explorer window has closed, passing true.
            controller.closeExplorerTool(true);
        }
    }
}
