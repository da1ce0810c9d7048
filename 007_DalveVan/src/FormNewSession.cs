/*
 * Dialog that lets the user pick a smart card or reader library from a tree, then a widget from a
 * list, and reports the choice through DialogResult and the Selected getters. A caller fills the
 * tree through SupportedCards and SupportedReaders. Each adds its own root with fixed category
 * nodes, and places every entry under one of them with the library object in Tag. Choosing an
 * entry node climbs to its root and asks the ControllerSession to load widgets for cards or for
 * readers. AvailableWidgets fills the list, and selecting a widget shows its description.
 * Controller must be set before an entry is selected, because the AfterSelect handler calls it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Runtime.InteropServices;
using RALNONO.SmartCard;

namespace DalveVan
{
    public partial class FormNewSession : Form, DalveVan.IFormNewSession
    {
        #region NativeMethods

        /// <summary>
        /// Win32 SendMessage, used here only to read and write the list view's extended style bits.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SendMessage(IntPtr handle, int messg, int wparam, int lparam);
        
        /// <summary>
        /// Message codes offset from the list-view base 0x1000, so SetExtendedStyle is 0x1036 and
        /// GetExtendedStyle is 0x1037.
        /// </summary>
        public enum ListViewMessages
        {
            First = 0x1000,
            SetExtendedStyle = (First + 54),
            GetExtendedStyle = (First + 55),
        }

        /// <summary>
        /// Extended list-view style bits, combined with bitwise OR and passed as the lparam of the
        /// SetExtendedStyle message.
        /// </summary>
        public enum ListViewExtendedStyles
        {
            GridLines = 0x00000001,
            SubItemImages = 0x00000002,
            CheckBoxes = 0x00000004,
            TrackSelect = 0x00000008,
            HeaderDragDrop = 0x00000010,
            FullRowSelect = 0x00000020,
            OneClickActivate = 0x00000040,
            TwoClickActivate = 0x00000080,
            FlatsB = 0x00000100,
            Regional = 0x00000200,
            InfoTip = 0x00000400,
            UnderlineHot = 0x00000800,
            UnderlineCold = 0x00001000,
            MultilWorkAreas = 0x00002000,
            LabelTip = 0x00004000,
            BorderSelect = 0x00008000,
            DoubleBuffer = 0x00010000,
            HideLabels = 0x00020000,
            SingleRow = 0x00040000,
            SnapToGrid = 0x00080000,
            SimpleSelect = 0x00100000
        }

        #endregion

        #region ListView Extension

        /// <summary>
        /// The private constructor leaves only the static methods. Each method reads the current
        /// extended style, changes some bits and writes the whole value back, so bits set elsewhere
        /// are kept. Reading control.Handle creates the native window if it does not exist yet.
        /// </summary>
        public class ListViewHelper
        {
            private ListViewHelper() { }

            /// <summary>
            /// ORs exStyle into the current bits and clears none of them.
            /// </summary>
            public static void SetExtendedStyle(Control control, ListViewExtendedStyles exStyle)
            {
                ListViewExtendedStyles styles;

                styles = (ListViewExtendedStyles)SendMessage(control.Handle,
                                (int)ListViewMessages.GetExtendedStyle, 0, 0);

                styles |= exStyle;

                SendMessage(control.Handle, (int)ListViewMessages.SetExtendedStyle, 0,
                            (int)styles);
            }

            public static void EnableDoubleBuffer(Control control)
            {
                ListViewExtendedStyles styles;

                // read current style
                styles = (ListViewExtendedStyles)SendMessage(control.Handle,
                    (int)ListViewMessages.GetExtendedStyle, 0, 0);

                // enable double buffer and border select
                styles |= ListViewExtendedStyles.DoubleBuffer | ListViewExtendedStyles.BorderSelect;

                // write new style
                SendMessage(control.Handle, (int)ListViewMessages.SetExtendedStyle, 0,
                    (int)styles);
            }

            /// <summary>
            /// Clears DoubleBuffer and BorderSelect. Subtracting styles &amp; flag removes a bit
            /// only when it is set. Starting from 0x18000, the DoubleBuffer step leaves 0x8000 and
            /// the BorderSelect step leaves 0. An absent bit masks to 0, so nothing is subtracted.
            /// </summary>
            public static void DisableDoubleBuffer(Control control)
            {
                ListViewExtendedStyles styles;

                // read current style
                styles = (ListViewExtendedStyles)SendMessage(control.Handle,
                    (int)ListViewMessages.GetExtendedStyle, 0, 0);

                // disable double buffer and border select
                styles -= (styles & ListViewExtendedStyles.DoubleBuffer);
                styles -= (styles & ListViewExtendedStyles.BorderSelect);
                              
                // write new style
                SendMessage(control.Handle, (int)ListViewMessages.SetExtendedStyle, 0,
                    (int)styles);
            }
        }

        #endregion

        /// <summary>
        /// Called from TreeViewLibraries_AfterSelect to load the widgets for the chosen branch.
        /// </summary>
        private ControllerSession _controller;
        /// <summary>
        /// Localized UI strings, read from the DalveVan.UIMessages resources of this assembly.
        /// </summary>
        ResourceManager localResource;  

        public FormNewSession()
        {
            InitializeComponent();
            localResource = new ResourceManager("DalveVan.UIMessages", Assembly.GetExecutingAssembly()); 
            // Drops the sample nodes and items the designer loads from resources, so only the
            // setters below fill the tree and the list.
            TreeViewLibraries.Nodes.Clear();
            ListViewWidgets.Items.Clear();
        }        

        #region IFormNewSession Members

        public ControllerSession Controller
        {
            set { _controller = value; }
        }
        /// <summary>
        /// Adds a smart card root with ACOS, contact and contactless category nodes, then files
        /// each card under one of them. A library whose FileName contains "acos" goes under ACOS
        /// whatever its CardType. Otherwise CardType picks icc or picc. This match is
        /// case-sensitive. If no test matches, smartCards keeps its last value, so the card lands
        /// under the root for the first entry or under the previous entry's category.
        /// </summary>
        public Dictionary<RALNONO.DllInfo, RALNONO.SmartCard.SmartCard> SupportedCards
        {
            set
            {
                TreeNode smartCards = TreeViewLibraries.Nodes.Add("smartcard", localResource.GetString("SmartCards"));
                TreeNode node = smartCards.Nodes.Add("acos", "ACOS");                
                node = smartCards.Nodes.Add("icc", localResource.GetString("ContactICC"));
                node = smartCards.Nodes.Add("picc", localResource.GetString("ContactlessPICC"));

                foreach (KeyValuePair<RALNONO.DllInfo, RALNONO.SmartCard.SmartCard> entry in value)
                {                    
                    if (entry.Key.FileName.Contains("acos"))
                        smartCards = TreeViewLibraries.Nodes["smartcard"].Nodes["acos"];
                    else if (entry.Value.CardType == CARD_TYPE.Contact)
                        smartCards = TreeViewLibraries.Nodes["smartcard"].Nodes["icc"];
                    else if (entry.Value.CardType == CARD_TYPE.Contactless)
                        smartCards = TreeViewLibraries.Nodes["smartcard"].Nodes["picc"];
                    
                    // Tag holds the card object. SelectedCard returns it, and AfterSelect treats a
                    // non-null Tag as a selectable entry, unlike the category nodes.
                    node = new TreeNode();
                    node.Text = entry.Value.CardName;
                    node.Tag = entry.Value;

                    smartCards.Nodes.Add(node);
                }
                TreeViewLibraries.ExpandAll();
            }
        }

        /// <summary>
        /// Builds the same layout for readers: a root with PC/SC and proprietary categories, chosen
        /// by the driver's DriverType. When neither type matches, the previous target node is kept,
        /// as in SupportedCards.
        /// </summary>
        public Dictionary<RALNONO.DllInfo, RALNONO.SmartCardReader.ISmartCardReader> SupportedReaders
        {
            set
            {
                TreeNode smartCardReaders = TreeViewLibraries.Nodes.Add("smartcardreader", localResource.GetString("SmartCardReaders"));
                TreeNode node = smartCardReaders.Nodes.Add("pcsc", localResource.GetString("PCSCCompliant"));
                node = smartCardReaders.Nodes.Add("proprietary", localResource.GetString("Proprietary"));

                foreach (KeyValuePair<RALNONO.DllInfo, RALNONO.SmartCardReader.ISmartCardReader> entry in value)
                {
                    if (entry.Value.Driver.DriverType == RALNONO.DRIVER_TYPE.Pcsc)
                        smartCardReaders = TreeViewLibraries.Nodes["smartcardreader"].Nodes["pcsc"];
                    else if (entry.Value.Driver.DriverType == RALNONO.DRIVER_TYPE.Proprietary)
                        smartCardReaders = TreeViewLibraries.Nodes["smartcardreader"].Nodes["proprietary"];

                    node = new TreeNode();
                    // Title is used as a resource key. When the localized text comes back empty,
                    // the raw Title is shown instead.
                    node.Text = localResource.GetString(entry.Key.Title);
                    if (node.Text == "")
                        node.Text = entry.Key.Title;
                    node.Tag = entry.Value;

                    smartCardReaders.Nodes.Add(node);
                }
                TreeViewLibraries.ExpandAll();
            }
        }

        /// <summary>
        /// Returns the selected node's Tag cast to a card, or null for a category node. The cast
        /// assumes the selected entry sits under the smart card root.
        /// </summary>
        public RALNONO.SmartCard.SmartCard SelectedCard
        {
            get 
            {
                RALNONO.SmartCard.SmartCard smartCard = null;
                TreeNode node = TreeViewLibraries.SelectedNode;
                if (node.Tag != null)
                    smartCard = (RALNONO.SmartCard.SmartCard)node.Tag;

                return smartCard;
            }
        }

        /// <summary>
        /// Reader counterpart of SelectedCard. The cast assumes the selected entry sits under the
        /// reader root.
        /// </summary>
        public RALNONO.SmartCardReader.ISmartCardReader SelectedReader
        {
            get 
            {
                RALNONO.SmartCardReader.ISmartCardReader reader = null;
                TreeNode node = TreeViewLibraries.SelectedNode;
                if (node.Tag != null)
                    reader = (RALNONO.SmartCardReader.ISmartCardReader)node.Tag;

                return reader; 
            }
        }

        /// <summary>
        /// Replaces the list with one item per widget, all in a single group. Each item shows the
        /// first image of ImageListIcons and carries the Widget in Tag for SelectedWidget and the
        /// description handlers. Clear also removes columns, and the designer's Ascending sort
        /// orders the items by name.
        /// </summary>
        public List<Widget> AvailableWidgets
        {
            set
            {
                // Turns on native double buffering to cut flicker while the list is rebuilt.
                ListViewHelper.EnableDoubleBuffer(ListViewWidgets);
                ListViewWidgets.Clear();
                ListViewWidgets.SmallImageList = ImageListIcons;
                ListViewWidgets.View = View.SmallIcon;

                ListViewGroup smartCardsGroup = ListViewWidgets.Groups.Add("Widgets", localResource.GetString("AvailableWidgets"));                

                ListViewItem item;
                foreach (Widget widget in value)
                {
                    item = new ListViewItem(smartCardsGroup);
                    item.Text = widget.WidgetToLoad.Info.Name;
                    item.Tag = widget;
                    item.ImageIndex = 0;

                    ListViewWidgets.Invalidate(item.Bounds);
                    ListViewWidgets.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// MultiSelect is off, so the first selected item is the only one. Returns null when
        /// nothing is selected.
        /// </summary>
        public Widget SelectedWidget
        {
            get 
            {
                if (ListViewWidgets.SelectedItems.Count > 0)
                    return (Widget)ListViewWidgets.SelectedItems[0].Tag;
                else
                    return null;
            }
        }

        #endregion

        /// <summary>
        /// Only entry nodes carry a Tag. For an entry, the loop climbs to the root, and the root's
        /// Name picks which controller load runs. For example, a card under ACOS goes to ACOS, then
        /// to smartcard, and calls LoadWidgetsForCards. Selecting the first item afterwards raises
        /// ItemSelectionChanged, which fills the description. A category or root node empties the
        /// list.
        /// </summary>
        private void TreeViewLibraries_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                TreeNode node = e.Node.Parent;

                while (node.Parent != null)
                    node = node.Parent;

                if (node.Name == "smartcard") // Smart Cards
                    _controller.LoadWidgetsForCards();
                else if (node.Name == "smartcardreader") // Smart Card Readers
                    _controller.LoadWidgetsForReaders();

                if (ListViewWidgets.Items.Count > 0)
                    ListViewWidgets.Items[0].Selected = true;
            }
            else
            {
                ListViewWidgets.Items.Clear();
            }
        }

        /// <summary>
        /// Shows the selected widget's description, and Refresh repaints the box at once.
        /// </summary>
        private void ListViewWidgets_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (ListViewWidgets.SelectedItems.Count > 0)
            {
                if (ListViewWidgets.SelectedItems[0] != null)
                {
                    Widget widget = (Widget)ListViewWidgets.SelectedItems[0].Tag;
                    TextBoxDescription.Text = widget.WidgetToLoad.Info.Description;
                    TextBoxDescription.Refresh();
                }
            }
        }

        /// <summary>
        /// Any click in the tree blanks the description until a widget is selected again.
        /// </summary>
        private void TreeViewCards_Click(object sender, EventArgs e)
        {
            TextBoxDescription.Text = string.Empty;
        }        

        /// <summary>
        /// OK and Cancel set DialogResult before closing, so the caller of ShowDialog can read the
        /// choice.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// With OneClick activation a single click activates an item, so this repeats the
        /// description update of the selection handler.
        /// </summary>
        private void ListViewWidgets_ItemActivate(object sender, EventArgs e)
        {
            if (ListViewWidgets.SelectedItems.Count > 0)
            {
                if (ListViewWidgets.SelectedItems[0] != null)
                {
                    Widget widget = (Widget)ListViewWidgets.SelectedItems[0].Tag;
                    TextBoxDescription.Text = widget.WidgetToLoad.Info.Description;
                    TextBoxDescription.Refresh();
                }
            }
        }

        /// <summary>
        /// Double-click and Enter accept the dialog like OK, but only when a widget is selected.
        /// </summary>
        private void ListViewWidgets_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (ListViewWidgets.SelectedItems.Count > 0)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }  

        private void ListViewWidgets_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (ListViewWidgets.SelectedItems.Count > 0)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        /// <summary>
        /// Update makes any pending paint of the form run immediately.
        /// </summary>
        private void ListViewWidgets_MouseHover(object sender, EventArgs e)
        {
            this.Update();
        }

       
    }
}
