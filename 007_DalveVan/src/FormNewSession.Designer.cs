namespace DalveVan
{
    partial class FormNewSession
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNewSession));
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonOK = new System.Windows.Forms.Button();
            this.TreeViewLibraries = new System.Windows.Forms.TreeView();
            this.TextBoxDescription = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ListViewWidgets = new System.Windows.Forms.ListView();
            this.ImageListIcons = new System.Windows.Forms.ImageList(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ButtonCancel
            // 
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonOK
            // 
            resources.ApplyResources(this.ButtonOK, "ButtonOK");
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // TreeViewLibraries
            // 
            this.TreeViewLibraries.HideSelection = false;
            resources.ApplyResources(this.TreeViewLibraries, "TreeViewLibraries");
            this.TreeViewLibraries.Name = "TreeViewLibraries";
            this.TreeViewLibraries.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("TreeViewLibraries.Nodes"))),
            ((System.Windows.Forms.TreeNode)(resources.GetObject("TreeViewLibraries.Nodes1")))});
            this.TreeViewLibraries.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewLibraries_AfterSelect);
            this.TreeViewLibraries.Click += new System.EventHandler(this.TreeViewCards_Click);
            // 
            // TextBoxDescription
            // 
            this.TextBoxDescription.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.TextBoxDescription, "TextBoxDescription");
            this.TextBoxDescription.Name = "TextBoxDescription";
            this.TextBoxDescription.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ListViewWidgets
            // 
            this.ListViewWidgets.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.ListViewWidgets.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.ListViewWidgets.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("ListViewWidgets.Groups")))});
            this.ListViewWidgets.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ListViewWidgets.HideSelection = false;
            this.ListViewWidgets.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("ListViewWidgets.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("ListViewWidgets.Items1")))});
            resources.ApplyResources(this.ListViewWidgets, "ListViewWidgets");
            this.ListViewWidgets.MultiSelect = false;
            this.ListViewWidgets.Name = "ListViewWidgets";
            this.ListViewWidgets.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.ListViewWidgets.TileSize = new System.Drawing.Size(50, 50);
            this.ListViewWidgets.UseCompatibleStateImageBehavior = false;
            this.ListViewWidgets.View = System.Windows.Forms.View.SmallIcon;
            this.ListViewWidgets.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListViewWidgets_MouseDoubleClick);
            this.ListViewWidgets.ItemActivate += new System.EventHandler(this.ListViewWidgets_ItemActivate);
            this.ListViewWidgets.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ListViewWidgets_ItemSelectionChanged);
            this.ListViewWidgets.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ListViewWidgets_KeyUp);
            this.ListViewWidgets.MouseHover += new System.EventHandler(this.ListViewWidgets_MouseHover);
            // 
            // ImageListIcons
            // 
            this.ImageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListIcons.ImageStream")));
            this.ImageListIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageListIcons.Images.SetKeyName(0, "application_form.png");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // FormNewSession
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ListViewWidgets);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TextBoxDescription);
            this.Controls.Add(this.TreeViewLibraries);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.ButtonCancel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNewSession";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonOK;
        private System.Windows.Forms.TreeView TreeViewLibraries;
        private System.Windows.Forms.TextBox TextBoxDescription;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView ListViewWidgets;
        private System.Windows.Forms.ImageList ImageListIcons;
        private System.Windows.Forms.Label label2;
    }
}
