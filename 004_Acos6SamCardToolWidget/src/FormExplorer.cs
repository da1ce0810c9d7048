/*
 * The card explorer window. It shows the card information and the file system read by
 * CExplorerTool as a tree, with a property list on the right and, for files that carry a compact
 * security attribute, a panel that decodes it. Setting SelectedFileSystem rebuilds the tree under
 * one card node, and selecting a node fills the right side through DisplayPanel. Actions on a file
 * first use PathTo and GoToSelectedDirectory to re-select on the card the directory taken from the
 * tree. They then call CExplorerTool through Run or Done, which report failures and re-read the
 * file system when the action changed it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RALNONO.SmartCard;
using RALNONO.SmartCard.Acos6Sam;
using RALNONO.Utilities;
using Acos6SamCardToolWidget.Properties;

namespace Acos6SamCardToolWidget
{
    /// <summary>
    /// The card explorer's window: the card information and the file system read by CExplorerTool,
    /// as a tree (images in IMAGE_INDEX order), a list of the selected node's properties and the
    /// file's security attributes; its menus run CExplorerTool's actions on the selected file.
    /// </summary>
    public class FormExplorer : FormNotifier
    {
        private CExplorerTool _explorerTool;
        private Acos6SamCardInformation _cardInformation;
        /// <summary>
        /// The file system last shown. When it is null, the tree holds only the card node.
        /// </summary>
        private Acos6SamFileComposite _selectedFileSystem;

        private MenuStrip MenuStripExplorer;
        private SplitContainer SplitContainerExplorer;
        private TreeView TreeViewFileSystem;
        private ImageList ImageListFileSystem;
        private ListView ListViewInformation;
        private CustomPanelSacInformation PanelSacInformation;

        public FormExplorer(CExplorerTool explorerTool)
        {
            _explorerTool = explorerTool;
            InitializeComponent();
        }

        public Acos6SamCardInformation CardInformation
        {
            get { return _cardInformation; }
            set { _cardInformation = value; }
        }

        /// <summary>
        /// Setting the file system rebuilds the tree; the node that was selected is selected again
        /// when it is still there.
        /// </summary>
        public Acos6SamFileComposite SelectedFileSystem
        {
            get { return _selectedFileSystem; }
            set
            {
                _selectedFileSystem = value;
                // The old selection's path is recorded before the tree is cleared. Because
                // FullPath is built from node texts, a file whose id and type are unchanged is
                // found again in the new tree.
                string selectedPath = TreeViewFileSystem.SelectedNode == null ? null : TreeViewFileSystem.SelectedNode.FullPath;
                TreeNode cardNode = new TreeNode("ACOS6-SAM", (int)IMAGE_INDEX.CardInfo, (int)IMAGE_INDEX.CardInfo);
                // AfterSelect relies on the Tag type: a PanelInformationEnum marks the card node,
                // and an Acos6SamFileComposite marks a file.
                cardNode.Tag = PanelInformationEnum.CARD_INFO;
                if (value != null)
                    cardNode.Nodes.Add(BuildNode(value));
                TreeViewFileSystem.Nodes.Clear();
                TreeViewFileSystem.Nodes.Add(cardNode);
                TreeViewFileSystem.ExpandAll();
                // Setting SelectedNode raises AfterSelect, which redraws the right side. If
                // nothing was selected, or the old path no longer exists, FindNode returns null
                // and the card node is selected.
                TreeViewFileSystem.SelectedNode = FindNode(TreeViewFileSystem.Nodes, selectedPath) ?? cardNode;
            }
        }

        #region Tree

        private TreeNode BuildNode(Acos6SamFileComposite file)
        {
            // The text is the id with spaces removed, followed by the type. For example, an MF
            // whose id prints as "3F 00" becomes "3F00 MF".
            TreeNode node = new TreeNode(file.FileId.ToString().Replace(" ", "") + " " + file.FileType);
            node.Tag = file;
            foreach (Acos6SamFileComposite child in file.ChildFiles)
                node.Nodes.Add(BuildNode(child));
            // The image is chosen after the children are added, because a folder with children
            // gets a different image from an empty one. expanded is true because the setter then
            // calls ExpandAll.
            SetNodeImage(node, true);
            return node;
        }

        /// <summary>
        /// A depth-first search that returns the first node whose FullPath matches, or null when
        /// none does.
        /// </summary>
        private static TreeNode FindNode(TreeNodeCollection nodes, string fullPath)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.FullPath == fullPath) return node;
                TreeNode found = FindNode(node.Nodes, fullPath);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// Folders show their DISPLAY_STATE (open or closed, deactivated, terminated), named as the
        /// IMAGE_INDEX entry of their image; an empty MF or DF and active EFs show their type.
        /// </summary>
        private static void SetNodeImage(TreeNode node, bool expanded)
        {
            // The card node's Tag is not a file, so the node keeps the image it was created with.
            Acos6SamFileComposite file = node.Tag as Acos6SamFileComposite;
            if (file == null) return;
            bool folder = file.FileType == FILE_TYPE.MF || file.FileType == FILE_TYPE.DF;
            // Byte 7 of the file information holds the life cycle status, which DisplayPanel reads
            // the same way.
            LIFE_CYCLE_STATUS status = (LIFE_CYCLE_STATUS)file.FileInformation[7];
            DISPLAY_STATE state = DISPLAY_STATE.BlankImage;
            // Terminated is checked before Deactivated, and both before children. For example, a
            // deactivated DF with children shown collapsed gets CollapsedDeactivatedFolder.
            if (status == LIFE_CYCLE_STATUS.Terminated)
                state = !folder ? DISPLAY_STATE.TerminatedElementaryFile : expanded ? DISPLAY_STATE.ExpandedTerminatedFolder : DISPLAY_STATE.CollapsedTerminatedFolder;
            else if (status == LIFE_CYCLE_STATUS.Deactivated)
                state = !folder ? DISPLAY_STATE.DeactivatedElementaryFile : expanded ? DISPLAY_STATE.ExpandedDeactivatedFolder : DISPLAY_STATE.CollapsedDeactivatedFolder;
            else if (folder && node.Nodes.Count > 0)
                state = file.FileType == FILE_TYPE.MF ? (expanded ? DISPLAY_STATE.ExpandedMasterFile : DISPLAY_STATE.CollapsedMasterFile)
                                                       : (expanded ? DISPLAY_STATE.ExpandedDedicatedFile : DISPLAY_STATE.CollapsedDedicatedFile);

            // The state becomes an image by name, so every DISPLAY_STATE name must also be an
            // IMAGE_INDEX name, or Enum.Parse throws.
            IMAGE_INDEX image = (IMAGE_INDEX)Enum.Parse(typeof(IMAGE_INDEX), state.ToString());
            // BlankImage covers an active file that is not a folder with children, so its image
            // comes from its file type. A type not listed here keeps the blank image.
            if (state == DISPLAY_STATE.BlankImage)
            {
                switch (file.FileType)
                {
                    case FILE_TYPE.MF: image = IMAGE_INDEX.MasterFile; break;
                    case FILE_TYPE.DF: image = IMAGE_INDEX.DedicatedFile; break;
                    case FILE_TYPE.Transparent_EF: image = IMAGE_INDEX.Transparent; break;
                    case FILE_TYPE.Linear_Fixed_EF: image = IMAGE_INDEX.LinearFixed; break;
                    case FILE_TYPE.Linear_Variable_EF: image = IMAGE_INDEX.LinearVariable; break;
                    case FILE_TYPE.Cyclic_EF: image = IMAGE_INDEX.Cyclic; break;
                    case FILE_TYPE.Internal_Linear_Variable_EF: image = IMAGE_INDEX.InternalLinearVariable; break;
                    case FILE_TYPE.Internal_Cyclic_EF: image = IMAGE_INDEX.InternalCyclic; break;
                    case FILE_TYPE.PIN_File: image = IMAGE_INDEX.PinFile; break;
                    case FILE_TYPE.Key_File: image = IMAGE_INDEX.KeyFile; break;
                }
            }
            // The selected image is the same, so selecting a node does not change its icon.
            node.ImageIndex = node.SelectedImageIndex = (int)image;
        }

        /// <summary>
        /// The ids from the MF down to node (its own id last); the card node gives none.
        /// </summary>
        private static FileId[] PathTo(TreeNode node)
        {
            System.Collections.Generic.List<FileId> path = new System.Collections.Generic.List<FileId>();
            // Climbs toward the root and stops at the card node, whose Tag is not a file, or above
            // the root. Each id is inserted at the front, so an EF inside a DF inside the MF gives
            // the ids in the order MF, DF, EF. A null node gives an empty array.
            for (; node != null && node.Tag is Acos6SamFileComposite; node = node.Parent)
                path.Insert(0, ((Acos6SamFileComposite)node.Tag).FileId);
            return path.ToArray();
        }

        private void TreeViewFileSystem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Acos6SamFileComposite file = e.Node.Tag as Acos6SamFileComposite;
            // The card node shows the card panel. A file whose FCP holds a security attribute
            // compact shows the SAC panel, any other file shows the file panel, and everything
            // else shows the empty panel.
            if (e.Node.Tag is PanelInformationEnum)
                DisplayPanel((PanelInformationEnum)e.Node.Tag, null);
            else if (file != null && file.FcpTlvData != null && file.FcpTlvData.SecurityAttributeCompact != null)
                DisplayPanel(PanelInformationEnum.SAC_INFO, file);
            else if (file != null)
                DisplayPanel(PanelInformationEnum.FILE_INFO, file);
            else
                DisplayPanel(PanelInformationEnum.EMPTY, null);
        }

        #endregion

        #region Information panels

        private void AddItem(string property, string value)
        {
            ListViewInformation.Items.Add(new ListViewItem(new string[] { property, value }));
        }

        private void DisplayPanel(PanelInformationEnum panel, Acos6SamFileComposite file)
        {
            // Every panel rebuilds the list from scratch, so old rows are removed first.
            ListViewInformation.Items.Clear();
            ListViewInformation.Visible = panel != PanelInformationEnum.EMPTY;
            PanelSacInformation.Visible = panel == PanelInformationEnum.SAC_INFO;

            // The card rows need CardInformation to be set; without it the card panel shows an
            // empty list.
            if (panel == PanelInformationEnum.CARD_INFO && _cardInformation != null)
            {
                AddItem("Card Version", _cardInformation.getVersionNumberAsString());
                AddItem("Card Serial Number", _cardInformation.getSerialNumberAsString());
                AddItem("Card ID Number", _cardInformation.getIdNumberAsString());
                AddItem("EEPROM Size", _cardInformation.getEepromSizeAsString());
            }
            // The card and empty panels pass no file, so they end here.
            if (file == null) return;

            byte[] info = file.FileInformation;
            AddItem("File ID", file.FileId.ToString());
            AddItem("File Type", file.FileType.ToString());
            // An info[0] from 0x02 to 0x0E is shown as record length info[4] and record count
            // info[5]. Any other value treats info[4] and info[5] as a big-endian size, so 0x01
            // 0x00 gives 256.
            AddItem(info[0] >= 0x02 && info[0] <= 0x0E ? "Record Length / Records" : "File Size",
                    info[0] >= 0x02 && info[0] <= 0x0E ? info[4] + " / " + info[5] : ((info[4] << 8) + info[5]).ToString());
            AddItem("Short File ID", info[6].ToString("X2"));
            AddItem("Life Cycle Status", ((LIFE_CYCLE_STATUS)info[7]).ToString());
            if (file.FcpTlvData != null)
                foreach (System.Collections.Generic.KeyValuePair<string, string> item in file.FcpTlvData.FileInfoList)
                    AddItem(item.Key, item.Value);
            if (file.LastError != string.Empty)
                AddItem("Error", file.LastError);
            // The SAC panel is filled only after the common file rows have been listed.
            if (panel == PanelInformationEnum.SAC_INFO)
                DisplaySac(file);
        }

        /// <summary>
        /// The compact security attribute: an access mode byte whose bits 6 to 0 are the actions
        /// (for MF and DF: delete self, terminate, activate, deactivate, create DF, create EF, delete
        /// child), each set bit followed by its condition byte.
        /// </summary>
        private void DisplaySac(Acos6SamFileComposite file)
        {
            byte[] sac = file.FcpTlvData.SecurityAttributeCompact;
            // These are the MF and DF action names. For other file types the last three are
            // renamed below.
            string[] actions = new string[] { "Delete Self", "Terminate", "Activate", "Deactivate", "Create DF", "Create EF", "Delete Child" };
            switch (file.FileType)
            {
                case FILE_TYPE.MF:
                case FILE_TYPE.DF:
                    break;
                case FILE_TYPE.PIN_File:
                    actions[4] = "Write"; actions[5] = "Set PIN"; actions[6] = "Get PIN";
                    break;
                case FILE_TYPE.Key_File:
                case FILE_TYPE.Internal_Cyclic_EF:
                case FILE_TYPE.Internal_Linear_Variable_EF:
                    actions[4] = "Write"; actions[5] = "Set Key"; actions[6] = "Get Key";
                    break;
                default:
                    actions[4] = "Write"; actions[5] = "Update"; actions[6] = "Read";
                    break;
            }

            PanelSacInformation.clearFields();
            AddItem("Security Attribute Compact", Utilities.hexToString(sac));
            // next indexes the condition bytes that follow the access mode byte, and one is
            // consumed for each set bit.
            int next = 1;
            for (int key = 1; key <= 7; key++)
            {
                PanelSacInformation.LabelFileAction[key].Text = actions[key - 1];
                // key 1 tests bit 6 (0x40) and key 7 tests bit 0. A set bit with no condition byte
                // left shows Not set. For example, 0x41 0x00 0xFF gives Always for key 1, Not set
                // for keys 2 to 6, and Never for key 7.
                if ((sac[0] & (1 << (7 - key))) == 0 || next >= sac.Length)
                {
                    PanelSacInformation.LabelCondition[key].Text = "Not set";
                    continue;
                }
                byte condition = sac[next++];
                // Any value other than 0x00 or 0xFF shows its low nibble as an SE number, and the
                // two flags below are added. For example, 0x83 gives "SE 03, all conditions".
                string text = condition == 0x00 ? "Always" : condition == 0xFF ? "Never" : "SE " + (condition & 0x0F).ToString("X2");
                if (condition != 0xFF && (condition & 0x80) != 0) text += ", all conditions";
                if (condition != 0xFF && (condition & 0x40) != 0) text += ", secure messaging";
                PanelSacInformation.LabelCondition[key].Text = text;
            }
        }

        #endregion

        #region Actions

        private TreeNode SelectedNode
        {
            get { return TreeViewFileSystem.SelectedNode; }
        }

        private Acos6SamFileComposite SelectedFile
        {
            // Null when nothing is selected or when the card node is selected.
            get { return SelectedNode == null ? null : SelectedNode.Tag as Acos6SamFileComposite; }
        }

        /// <summary>
        /// Selects the files from the MF down to the selected file's directory (the file itself for
        /// an MF or DF, its parent for an EF); false, with an error shown, when that fails.
        /// </summary>
        private bool GoToSelectedDirectory(bool parentOfDirectory)
        {
            // parentOfDirectory true moves to the parent even for an MF or DF, which suits actions
            // on the file itself. With false, an MF or DF is itself the directory. When no file is
            // selected, node is used as it is.
            TreeNode node = SelectedNode;
            Acos6SamFileComposite file = SelectedFile;
            if (file != null && (parentOfDirectory || (file.FileType != FILE_TYPE.MF && file.FileType != FILE_TYPE.DF)))
                node = node.Parent;
            if (_explorerTool.goToCurrentDirectory(PathTo(node)))
                return true;
            NotifyError("Cannot select the directory of the selected file.");
            return false;
        }

        /// <summary>
        /// Reads the file system again and shows it; the cached copy of the connection follows.
        /// </summary>
        private void RefreshFileSystem()
        {
            // The re-read tree is first stored on the connection, so the connection and this
            // window hold the same copy.
            _explorerTool.ActiveConnection.FileSystem = _explorerTool.readAcos6SamFileSystem();
            SelectedFileSystem = _explorerTool.ActiveConnection.FileSystem;
        }

        /// <summary>
        /// The result of an action: on failure an error, on success the tree is read again when
        /// the action changed it.
        /// </summary>
        private void Done(bool success, USER_RESPONSE response, string failure, bool refresh)
        {
            // Any response other than Accept means the user cancelled, and nothing is reported.
            if (response != USER_RESPONSE.Accept) return;
            if (!success)
                NotifyError(failure);
            else if (refresh)
                RefreshFileSystem();
        }

        /// <summary>
        /// Used for actions that ask no question, so Accept is passed for them. An exception shows
        /// its own message in place of failure, and then no refresh happens.
        /// </summary>
        private void Run(string failure, bool refresh, Func<bool> action)
        {
            try
            {
                Done(action(), USER_RESPONSE.Accept, failure, refresh);
            }
            catch (Exception exception)
            {
                NotifyError(exception.Message);
            }
        }

        private void MenuCreateMasterFile_Click(object sender, EventArgs e)
        {
            try
            {
                FileId fileId;
                USER_RESPONSE response;
                // createMasterFile asks the user itself and reports the answer through response.
                // No directory is selected first.
                Done(_explorerTool.createMasterFile(out fileId, out response), response, "Cannot create file", true);
            }
            catch (Exception exception)
            {
                NotifyError(exception.Message);
            }
        }

        private void MenuCreateFile_Click(object sender, EventArgs e)
        {
            try
            {
                FileId fileId;
                USER_RESPONSE response;
                if (SelectedFile == null)
                    NotifyError("Select the directory to create the file in.");
                // The first check only reports the error; this one ends the handler. A selected MF
                // or DF is the directory the new file is created in, while for an EF its parent is
                // used.
                if (SelectedFile == null || !GoToSelectedDirectory(false)) return;
                Done(_explorerTool.createFile(out fileId, out response), response, "Cannot create file", true);
            }
            catch (Exception exception)
            {
                NotifyError(exception.Message);
            }
        }

        private void MenuVerifyPin_Click(object sender, EventArgs e)
        {
            try
            {
                USER_RESPONSE response;
                // With the card node selected, no directory is selected and the card's current
                // directory stays as it is.
                if (SelectedFile != null && !GoToSelectedDirectory(false)) return;
                bool success = _explorerTool.verifyPin(out response);
                Done(success, response, "Verify PIN failed", false);
                // Done reports only failures, so a success is announced here.
                if (success && response == USER_RESPONSE.Accept) NotifyInformation("Verify PIN success");
            }
            catch (Exception exception)
            {
                NotifyError(exception.Message);
            }
        }

        private void MenuMutualAuthenticate_Click(object sender, EventArgs e)
        {
            try
            {
                USER_RESPONSE response;
                if (SelectedFile != null && !GoToSelectedDirectory(false)) return;
                bool success = _explorerTool.mutualAuthenticateKey(out response);
                Done(success, response, "Mutual authentication failed", false);
                if (success && response == USER_RESPONSE.Accept) NotifyInformation("Mutual authentication success");
            }
            catch (Exception exception)
            {
                NotifyError(exception.Message);
            }
        }

        private void MenuExternalAuthenticate_Click(object sender, EventArgs e)
        {
            try
            {
                USER_RESPONSE response;
                if (SelectedFile != null && !GoToSelectedDirectory(false)) return;
                bool success = _explorerTool.externalAuthenticateKey(out response);
                Done(success, response, "External authentication failed", false);
                if (success && response == USER_RESPONSE.Accept) NotifyInformation("External authentication success");
            }
            catch (Exception exception)
            {
                NotifyError(exception.Message);
            }
        }

        private void MenuFileInformation_Click(object sender, EventArgs e)
        {
            Acos6SamFileComposite fileInformation = null;
            // An MF is skipped because its parent is the card node. The directory above the file
            // is selected, and then the node's position among its siblings is passed as Index.
            if (SelectedFile == null || SelectedFile.FileType == FILE_TYPE.MF || !GoToSelectedDirectory(true)) return;
            // The anonymous method captures fileInformation, so the value it sets is visible after
            // Run returns.
            Run("Get File Information failed", false, delegate { return _explorerTool.getFileInfo(SelectedNode.Index, out fileInformation); });
            if (fileInformation != null)
                NotifyInformation("File Information: " + Utilities.hexToString(fileInformation.FileInformation));
        }

        private void MenuFcp_Click(object sender, EventArgs e)
        {
            byte[] fcp = null;
            if (SelectedFile == null || !GoToSelectedDirectory(true)) return;
            // The anonymous method captures fcp, so the bytes it sets can be shown after Run
            // returns.
            Run("Get FCP failed", false, delegate { return _explorerTool.getFcpTlvData(SelectedFile, out fcp); });
            if (fcp != null)
                NotifyInformation("FCP: " + Utilities.hexToString(fcp));
        }

        private void MenuActivateFile_Click(object sender, EventArgs e)
        {
            if (SelectedFile == null || !GoToSelectedDirectory(true)) return;
            Run("Cannot activate file", true, delegate { return _explorerTool.activateFile(SelectedFile); });
        }

        private void MenuDeactivateFile_Click(object sender, EventArgs e)
        {
            if (SelectedFile == null || !GoToSelectedDirectory(true)) return;
            Run("Cannot deactivate file", true, delegate { return _explorerTool.deactivateFile(SelectedFile); });
        }

        private void MenuTerminate_Click(object sender, EventArgs e)
        {
            Acos6SamFileComposite file = SelectedFile;
            // Only an explicit No cancels. The question is asked before any card command is sent.
            if (file == null || USER_RESPONSE.No == AskYesNoQuestion("This action will permanently terminate the selected file. Continue?")) return;
            if (!GoToSelectedDirectory(true)) return;
            // Folders and elementary files are terminated by different CExplorerTool calls.
            if (file.FileType == FILE_TYPE.MF || file.FileType == FILE_TYPE.DF)
                Run("Cannot terminate file", true, delegate { return _explorerTool.terminateDedicatedFile(file); });
            else
                Run("Cannot terminate file", true, delegate { return _explorerTool.terminateElementaryFile(file); });
        }

        private void MenuDelete_Click(object sender, EventArgs e)
        {
            Acos6SamFileComposite file = SelectedFile;
            if (file == null || USER_RESPONSE.No == AskYesNoQuestion("This action will permanently delete the selected file. Continue?")) return;
            if (!GoToSelectedDirectory(true)) return;
            // file was saved before this, because SelectedFile now returns the parent. Selecting
            // the parent first means the refreshed tree can select a node that still exists after
            // the deletion.
            TreeViewFileSystem.SelectedNode = SelectedNode.Parent;
            Run("Cannot delete file", true, delegate { return _explorerTool.deleteSelf(file); });
        }

        private void MenuActivateCard_Click(object sender, EventArgs e)
        {
            // Actions on the whole card select no directory first.
            Run("Cannot activate card", true, _explorerTool.activateCard);
        }

        private void MenuDeactivateCard_Click(object sender, EventArgs e)
        {
            Run("Cannot deactivate card", true, _explorerTool.deactivateCard);
        }

        private void MenuClearCard_Click(object sender, EventArgs e)
        {
            if (USER_RESPONSE.No == AskYesNoQuestion("This action will clear all card files. Continue?")) return;
            Run("Cannot clear card", true, _explorerTool.clearCard);
        }

        private void MenuRefresh_Click(object sender, EventArgs e)
        {
            // refresh is false because the delegate already refreshes, and failures reach the user
            // only as exceptions.
            Run("Cannot read the file structure", false, delegate { RefreshFileSystem(); return true; });
        }

        private void FormExplorer_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the window also closes the explorer tool.
            _explorerTool.closeExplorerTool(true);
        }

        #endregion

        /// <summary>
        /// Each call appends one top-level menu, so menus appear in the order they are created.
        /// </summary>
        private ToolStripMenuItem Menu(string text, params ToolStripItem[] items)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(text);
            menu.DropDownItems.AddRange(items);
            MenuStripExplorer.Items.Add(menu);
            return menu;
        }

        private static ToolStripMenuItem Item(string text, EventHandler click)
        {
            return new ToolStripMenuItem(text, null, click);
        }

        /// <summary>
        /// Builds every control in code. Images are indexed by IMAGE_INDEX value, and the SAC panel
        /// stays hidden until DisplayPanel shows it for the SAC panel.
        /// </summary>
        private void InitializeComponent()
        {
            MenuStripExplorer = new MenuStrip();
            SplitContainerExplorer = new SplitContainer();
            TreeViewFileSystem = new TreeView();
            ImageListFileSystem = new ImageList();
            ListViewInformation = new ListView();
            PanelSacInformation = new CustomPanelSacInformation();

            // In IMAGE_INDEX order.
            ImageListFileSystem.Images.AddRange(new Image[] {
                Resources.BlankImage, Resources.Folder_Master, Resources.Folder_Dedicated, Resources.File_Transparent,
                Resources.File_LinearFixed, Resources.File_LinearVariable, Resources.File_Cyclic,
                Resources.File_InternalLinearVariable, Resources.File_InternalCyclic, Resources.PinFile, Resources.KeyFile,
                Resources.Folder_MasterOpen, Resources.Folder_MasterFilled, Resources.Folder_DedicatedOpen,
                Resources.Folder_DedicatedFilled, Resources.Folder_DeactivatedOpen, Resources.Folder_DeactivatedFilled,
                Resources.Folder_TerminatedOpen, Resources.Folder_TerminatedFilled, Resources.File_Deactivated,
                Resources.File_Terminated, Resources.CardInformation });

            Menu("Explorer", Item("Refresh", MenuRefresh_Click), Item("Close", delegate { Close(); }));
            Menu("Create", Item("Create Master File...", MenuCreateMasterFile_Click), Item("Create File...", MenuCreateFile_Click));
            Menu("File", Item("File Information", MenuFileInformation_Click), Item("FCP", MenuFcp_Click),
                 Item("Activate", MenuActivateFile_Click), Item("Deactivate", MenuDeactivateFile_Click),
                 Item("Terminate", MenuTerminate_Click), Item("Delete", MenuDelete_Click));
            Menu("Card", Item("Activate Card", MenuActivateCard_Click), Item("Deactivate Card", MenuDeactivateCard_Click),
                 Item("Clear Card", MenuClearCard_Click));
            Menu("Security", Item("Verify PIN...", MenuVerifyPin_Click), Item("Mutual Authenticate...", MenuMutualAuthenticate_Click),
                 Item("External Authenticate...", MenuExternalAuthenticate_Click));

            TreeViewFileSystem.Dock = DockStyle.Fill;
            TreeViewFileSystem.ImageList = ImageListFileSystem;
            TreeViewFileSystem.HideSelection = false;
            TreeViewFileSystem.AfterSelect += TreeViewFileSystem_AfterSelect;
            TreeViewFileSystem.AfterExpand += delegate (object sender, TreeViewEventArgs e) { SetNodeImage(e.Node, true); };
            TreeViewFileSystem.AfterCollapse += delegate (object sender, TreeViewEventArgs e) { SetNodeImage(e.Node, false); };

            ListViewInformation.Dock = DockStyle.Fill;
            ListViewInformation.View = View.Details;
            ListViewInformation.FullRowSelect = true;
            ListViewInformation.Columns.Add("Property", 170);
            ListViewInformation.Columns.Add("Value", 220);
            PanelSacInformation.Dock = DockStyle.Bottom;
            PanelSacInformation.Visible = false;

            SplitContainerExplorer.Dock = DockStyle.Fill;
            SplitContainerExplorer.Panel1.Controls.Add(TreeViewFileSystem);
            SplitContainerExplorer.Panel2.Controls.Add(ListViewInformation);
            SplitContainerExplorer.Panel2.Controls.Add(PanelSacInformation);

            Controls.Add(SplitContainerExplorer);
            Controls.Add(MenuStripExplorer);
            MainMenuStrip = MenuStripExplorer;
            ClientSize = new Size(680, 480);
            SplitContainerExplorer.SplitterDistance = 240;
            StartPosition = FormStartPosition.CenterScreen;
            FormClosed += FormExplorer_FormClosed;
        }
    }
}
