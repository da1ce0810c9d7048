/*
 * Hosts the tool's widgets as an MDI shell: it builds a menu and status bar in
 * InitializeComponent, forwards menu clicks to the ControllerCardTool passed to the constructor,
 * and shows a hovered menu item's Tag as a description in the status bar. A 500 ms timer keeps the
 * clock label current. The UI culture is read from UserSettings in Load and changed through
 * ChangeLanguage, which re-localizes the form, rebuilds the widget help captions and saves the
 * choice. The ToBeClosed flag, shared by the Exit handler and FormClosing, decides whether closing
 * still needs the controller's TerminateCardTool approval.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using RALNONO.Gui;

namespace DalveVan
{
    /// <summary>
    /// Card Tool MDI form, every Dll widget is a child of this form.
    /// </summary>
    public class FormMdiCardTool : WidgetMDI
    {
        /// <summary>
        /// Controller reference.
        /// </summary>
        ControllerCardTool controller;

        /// <summary>
        /// Widget Propierty
        /// </summary>
        public Widget _widget;

        /// <summary>
        /// Designer-created controls; InitializeComponent must run before any of them is touched,
        /// which the constructor does right after storing the controller.
        /// </summary>
        private System.Windows.Forms.StatusStrip StatusStripMain;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabelCommandDescription;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabelDate;
        private System.Windows.Forms.Timer TimerDateTime;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabelTime;
        private System.Windows.Forms.MenuStrip MenuStripMain;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemConnection;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemNewConnection;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCloseConnection;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparatorFile;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemTools;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAbout;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuDESCalculator;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuApduCommandConsole;
        private System.Windows.Forms.ToolStripMenuItem dalveVanHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator ToolHelpSeparator;
        private System.Windows.Forms.ToolStripMenuItem ToolHelpWidgetHelp;
        private System.Windows.Forms.ToolStripMenuItem ToolHelpWidgetAbout;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuLanguage;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuEnglish;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuChinese;

        /// <summary>
        /// Allow to close form
        /// </summary>
        public bool ToBeClosed = false;

        /// <summary>
        /// UI string manager.
        /// </summary>
        System.Resources.ResourceManager localResource = new System.Resources.ResourceManager("DalveVan.UIMessages", System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// class constructor.
        /// </summary>
        public FormMdiCardTool(ControllerCardTool controller)
        {
            // The controller is stored first so every menu handler wired below can forward to it.
            this.controller = controller;
            InitializeComponent();
            // This assembly-derived title is only temporary: FormMdiCardTool_Load replaces it with
            // the localized "$this.Text" resource.
            this.Text = String.Format("{0}", AssemblyTitle);
            // MainMenuStrip has to be assigned here because the loop below walks its Items.
            this.MainMenuStrip = this.MenuStripMain;

            //Loads Time and Date
            ToolStripStatusLabelDate.Text = String.Format("{0:ddd} {0:d}", DateTime.Now);
            // The date label is written only here; the timer and the resize handler refresh only
            // the time label.
            ToolStripStatusLabelTime.Text = String.Format("{0:T}", DateTime.Now);
            // With a 500 ms interval the seconds shown by the "T" pattern lag the real clock by at
            // most about half a second.
            TimerDateTime.Interval = 500;
            TimerDateTime.Start();

            // Hover handlers go on the top-level menus and their direct drop-down entries only;
            // the third level (English and Chinese under Language) is not hooked, so hovering
            // those leaves the status bar text unchanged.
            foreach (ToolStripMenuItem item in this.MainMenuStrip.Items)
            {
                item.MouseEnter += new EventHandler(ToolStripMenuItem_MouseEnter);
                item.MouseLeave += new EventHandler(ToolStripMenuItem_MouseLeave);
                foreach (ToolStripItem subitem in item.DropDownItems)
                {
                    // The exact type test skips separators, which matters because the MouseEnter
                    // handler casts its sender to ToolStripMenuItem and would throw for a
                    // separator.
                    if (subitem.GetType() == typeof(ToolStripMenuItem))
                    {
                        subitem.MouseEnter += new EventHandler(ToolStripMenuItem_MouseEnter);
                        subitem.MouseLeave += new EventHandler(ToolStripMenuItem_MouseLeave);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the title of this assembly.
        /// </summary>
        public string AssemblyTitle
        {
            // Falls back to the executable's file name when the title attribute is missing or
            // empty; a CodeBase ending in "DalveVan.exe" would yield "DalveVan".
            get
            {
                // Get all Title attributes on this assembly
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                // If there is at least one Title attribute
                if (attributes.Length > 0)
                {
                    // Select the first one
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    // If it is not an empty string, return it
                    if (titleAttribute.Title != "")
                        return titleAttribute.Title;
                }
                // If there was no Title attribute, or if the Title attribute was the empty string, return the .exe name
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        /// <summary>
        /// Sets Command Description on status label.
        /// </summary>
        public string CommandDescription { set { this.ToolStripStatusLabelCommandDescription.Text = value; } }
        /// <summary>
        /// Enables tool APDU Console widget.
        /// </summary>
        /// <value>Boolean true or false.</value>
        public bool EnableToolAPDUConsole
        {
            set { this.ToolStripMenuApduCommandConsole.Enabled = value; }
            get { return this.ToolStripMenuApduCommandConsole.Enabled; }
        }

        /// <summary>
        /// Enables tool Des Calculator widget.
        /// </summary>
        /// <value>Boolean true or false.</value>
        public bool EnableToolDESCalculator
        {
            set { this.ToolStripMenuDESCalculator.Enabled = value; }
            get { return this.ToolStripMenuDESCalculator.Enabled; }
        }

        /// <summary>
        /// Enables the close connection button.
        /// </summary>
        public bool EnableCloseConnectionButton
        {
            // Lets the controller read back and set the Close Connection entry; Shown disables it
            // before the first OpenSession call.
            get { return this.ToolStripMenuItemCloseConnection.Enabled; }
            set { this.ToolStripMenuItemCloseConnection.Enabled = value; }
        }

        /// <summary>
        /// A null value only hides the two widget entries and their separator, leaving _widget as
        /// it was; a non-null value shows them, builds their captions from the widget's Info.Name
        /// and then stores it.
        /// </summary>
        public Widget LoadedWidget{
            get { return _widget; }
            set
            {
                if (value == null) { 
                    this.ToolHelpWidgetAbout.Visible = false; 
                    this.ToolHelpWidgetHelp.Visible = false;
                    this.ToolHelpSeparator.Visible = false;
                }
                else 
                {
                    this.ToolHelpWidgetAbout.Visible = true;
                    this.ToolHelpWidgetHelp.Visible = true;
                    this.ToolHelpSeparator.Visible = true;
                    // Captions are resource text joined to the widget name with no added space, so
                    // any spacing has to come from the "About" and "Help" resource strings.
                    this.ToolHelpWidgetAbout.Text = this.localResource.GetString("About") + value.WidgetToLoad.Info.Name;
                    this.ToolHelpWidgetHelp.Text = value.WidgetToLoad.Info.Name + this.localResource.GetString("Help");
                    _widget = value; 
                }
            }
        }

        #region Form Events
        /// <summary>
        /// Enable the commands description on status bar.
        /// </summary>
        void ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            // Items without a Tag, such as the APDU console entry, leave whatever text is already
            // shown; MouseLeave clears it anyway.
            if (((ToolStripMenuItem)sender).Tag != null)
                this.CommandDescription = ((ToolStripMenuItem)sender).Tag.ToString();
        }

        /// <summary>
        /// Eraze the commands description on status bar.
        /// </summary>
        void ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            // Cleared on every leave so a description never outlives the hover that produced it.
            this.CommandDescription = string.Empty;
        }

        /// <summary>
        /// Resizes Date Label on status bar.
        /// </summary>
        private void FormMdiMain_Resize(object sender, EventArgs e)
        {
            // Reserves 215 px for the fixed-width date and time labels; an 800 px strip gives the
            // description 585 px, with date and time 100 px each.
            int statusStripWidth = StatusStripMain.Width;
            ToolStripStatusLabelCommandDescription.Width = Convert.ToInt32(statusStripWidth - 215);
            ToolStripStatusLabelDate.Width = 100;
            ToolStripStatusLabelTime.Width = 100;
            // The time is also refreshed here so a resize shows the current time without waiting
            // for the next tick.
            ToolStripStatusLabelTime.Text = String.Format("{0:T}", DateTime.Now);
        }

        /// <summary>
        /// Refresh Status Bar with current Time.
        /// </summary>
        private void TimerDateTime_Tick(object sender, EventArgs e)
        {
            // A Windows Forms timer raises Tick on the UI thread, so the label can be set
            // directly.
            ToolStripStatusLabelTime.Text = String.Format("{0:T}", DateTime.Now);
        }
        #endregion

        #region MenuStripMain

		///<summary>
		///The Event to response when click the "New Connection" menu item.
		///</summary>
        private void ToolStripMenuItemNewConnection_Click(object sender, EventArgs e)
        {
            // Shown also calls OpenSession, so a session is requested once at startup and again
            // each time this entry is used.
            this.controller.OpenSession();
        }

        /// <summary>
		///The event to response when click the "Exit" menu item.
		///</summary>
        private void ToolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            // ToBeClosed is raised before Close so FormClosing does not ask the controller a
            // second time; if the controller refuses, the form stays open and the flag stays
            // false.
            if (this.controller.TerminateCardTool())
            {
                this.ToBeClosed = true;
                this.Close();
            }
        }

        /// <summary>
        /// The event to response when the form is going to be closing.
        /// </summary>
        private void FormMdiCardTool_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closes not already approved by the Exit handler, such as the window's close
            // box, reach the controller here.
            if (!this.ToBeClosed)
            {
                // ToBeClosed is raised before asking the controller so that TerminateCardTool
                // leaves this close to finish instead of closing again; it is lowered and the close
                // cancelled only when the controller refuses.
                this.ToBeClosed = true;
                if (!this.controller.TerminateCardTool())
                {
                    this.ToBeClosed = false;
                    e.Cancel = true;
                }
            }

        }

        /// <summary>
        /// The event to response when the form is initiated.
        /// </summary>
        private void FormMdiCardTool_Shown(object sender, EventArgs e)
        {
            // Close Connection starts disabled before the first session request; afterwards this
            // form changes it only through EnableCloseConnectionButton or by restoring it in
            // ChangeLanguage.
            this.ToolStripMenuItemCloseConnection.Enabled = false;
            this.controller.OpenSession();
        }

        /// <summary>
        /// The Event to response when click the "DES Calculator" menu item.
        /// </summary>
        private void ToolStripMenuDESCalculator_Click(object sender, EventArgs e)
        {
            this.controller.ShowDESCalculator();
        }

        /// <summary>
        ///The Event to response when click the "Close Connection" menu item.
        ///</summary>
        private void ToolStripMenuItemCloseConnection_Click(object sender, EventArgs e)
        {
            this.controller.CloseSession(true);
        }

        /// <summary>
        ///The Event to response when click the "APDU Console" menu item.
        ///</summary>
        private void ToolStripMenuApduCommandConsole_Click(object sender, EventArgs e)
        {
            controller.ShowAPDUConsole();
        }

        /// <summary>
        ///The Event to response when click the "Help" menu item.
        ///</summary>
        private void dalveVanHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.controller.ShowHelpFile();
        }

        /// <summary>
        ///The Event to response when click the "Application About Window" menu item.
        ///</summary>
        private void ToolStripMenuItemAbout_Click(object sender, EventArgs e)
        {
            // A new About box is created on each click and shown modally, blocking the main window
            // until it closes.
            FormAboutCardTool aboutBox = new FormAboutCardTool();
            aboutBox.ShowDialog();
        }

        /// <summary>
        ///The Event to response when click the "Widget Help" menu item.
        ///</summary>
        private void ToolHelpWidgetHelp_Click(object sender, EventArgs e)
        {
            this.controller.ShowWidgetHelpFile();
        }

        /// <summary>
        ///The Event to response when click the "Widget About" menu item.
        ///</summary>
        private void ToolHelpWidgetAbout_Click(object sender, EventArgs e)
        {
            this.controller.ShowWidgetAbout();
        }

        /// <summary>
        ///The Event to response when click the "English" menu item.
        ///</summary>
        private void ToolStripMenuEnglish_Click(object sender, EventArgs e)
        {
            // The culture name is also the value persisted to UserSettings and compared in Load.
            ChangeLanguage("en-US");
        }

        /// <summary>
        ///The Event to response when click the "Chinese language" menu item.
        ///</summary>
        private void ToolStripMenuChinese_Click(object sender, EventArgs e)
        {
            // "zh-CHS" is the neutral simplified-Chinese culture name, which CultureInfo accepts.
            ChangeLanguage("zh-CHS");
        }
        #endregion

        /// <summary>
        /// Changes the language of the current form.
        /// </summary>
        /// <param name="lang">lang contains the locale information.(e.g. "ja-JP","zh-CHT","en-US")</param>
        private void ChangeLanguage(string lang)
        {
            // The entry's enabled state is captured before re-localization and written back after
            // the title reload, so switching language keeps it as the session left it.
            bool connection_button_status = this.ToolStripMenuItemCloseConnection.Enabled;
            // Changing the thread's UI culture decides which satellite resources both
            // ComponentResourceManager and localResource return from here on.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
            this.localize(new ComponentResourceManager(typeof(FormMdiCardTool)));
            // Only the exact string "en-US" checks English; any other culture name checks Chinese.
            if (lang == "en-US"){
                this.ToolStripMenuEnglish.CheckState = System.Windows.Forms.CheckState.Checked;
                this.ToolStripMenuChinese.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }else{
                this.ToolStripMenuEnglish.CheckState = System.Windows.Forms.CheckState.Unchecked;
                this.ToolStripMenuChinese.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            //Dynamic application title language
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DalveVan.FormMdiCardTool));
            // The title comes from the form's localized resources, replacing the assembly title
            // set in the constructor.
            this.Text = resources.GetString("$this.Text");
            this.ToolStripMenuItemCloseConnection.Enabled = connection_button_status;
            // Widget captions contain the widget's name and are rebuilt from localResource in the
            // new culture; with no widget stored this step and the warning are skipped.
            if (_widget != null)
            {
                this.ToolHelpWidgetAbout.Text = this.localResource.GetString("About") + _widget.WidgetToLoad.Info.Name;
                this.ToolHelpWidgetHelp.Text = _widget.WidgetToLoad.Info.Name + this.localResource.GetString("Help");
                // For any non-English choice, a widget whose Info reports no multi-language
                // support triggers a warning; its text is a fixed English literal built from
                // Info._name.
                if (lang != "en-US"){
                    if (!_widget.WidgetToLoad.Info.IsMultiLanguage){
                        MessageBox.Show(_widget.WidgetToLoad.Info._name + " widget does not support Chinese Language", _widget.WidgetToLoad.Info._name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            // Persisted after the UI is updated so FormMdiCardTool_Load restores the same language
            // on the next start.
            UserSettings.instance.language = lang;
            UserSettings.instance.Save();
        }

        /// <summary>
        /// Check marks are set first, then the culture, then localization; the culture must be in
        /// place before localize and the title lookup so both resolve to the saved language.
        /// </summary>
        private void FormMdiCardTool_Load(object sender, EventArgs e)
        {
            // As in ChangeLanguage, any saved value other than "en-US" shows Chinese as checked.
            if (UserSettings.instance.language == "en-US"){
                this.ToolStripMenuEnglish.CheckState = System.Windows.Forms.CheckState.Checked;
                this.ToolStripMenuChinese.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }else{
                this.ToolStripMenuEnglish.CheckState = System.Windows.Forms.CheckState.Unchecked;
                this.ToolStripMenuChinese.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            // new CultureInfo throws for a name it does not recognize, so the saved language must
            // be a valid culture name.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(UserSettings.instance.language);
            this.localize(new ComponentResourceManager(typeof(FormMdiCardTool)));
            //Dynamic application title language
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DalveVan.FormMdiCardTool));
            this.Text = resources.GetString("$this.Text");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds TimerDateTime, since the timer was created with it, so disposing
            // the form also disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// ApplyResources pulls text, sizes and layout for each element from the form's resources
        /// for the current UI culture, but the Tags are assigned here as literal strings rather
        /// than through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMdiCardTool));
            this.StatusStripMain = new System.Windows.Forms.StatusStrip();
            this.ToolStripStatusLabelCommandDescription = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripStatusLabelDate = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripStatusLabelTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.TimerDateTime = new System.Windows.Forms.Timer(this.components);
            this.MenuStripMain = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItemConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemNewConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemCloseConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparatorFile = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemTools = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuApduCommandConsole = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuDESCalculator = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuChinese = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.dalveVanHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolHelpSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ToolHelpWidgetHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolHelpWidgetAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusStripMain.SuspendLayout();
            this.MenuStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusStripMain
            // 
            this.StatusStripMain.AccessibleDescription = null;
            this.StatusStripMain.AccessibleName = null;
            resources.ApplyResources(this.StatusStripMain, "StatusStripMain");
            this.StatusStripMain.BackgroundImage = null;
            this.StatusStripMain.Font = null;
            this.StatusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripStatusLabelCommandDescription,
            this.ToolStripStatusLabelDate,
            this.ToolStripStatusLabelTime});
            this.StatusStripMain.Name = "StatusStripMain";
            this.StatusStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // ToolStripStatusLabelCommandDescription
            // 
            this.ToolStripStatusLabelCommandDescription.AccessibleDescription = null;
            this.ToolStripStatusLabelCommandDescription.AccessibleName = null;
            resources.ApplyResources(this.ToolStripStatusLabelCommandDescription, "ToolStripStatusLabelCommandDescription");
            this.ToolStripStatusLabelCommandDescription.BackColor = System.Drawing.SystemColors.Control;
            this.ToolStripStatusLabelCommandDescription.BackgroundImage = null;
            this.ToolStripStatusLabelCommandDescription.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ToolStripStatusLabelCommandDescription.Name = "ToolStripStatusLabelCommandDescription";
            // 
            // ToolStripStatusLabelDate
            // 
            this.ToolStripStatusLabelDate.AccessibleDescription = null;
            this.ToolStripStatusLabelDate.AccessibleName = null;
            resources.ApplyResources(this.ToolStripStatusLabelDate, "ToolStripStatusLabelDate");
            this.ToolStripStatusLabelDate.BackColor = System.Drawing.SystemColors.Control;
            this.ToolStripStatusLabelDate.BackgroundImage = null;
            this.ToolStripStatusLabelDate.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ToolStripStatusLabelDate.Name = "ToolStripStatusLabelDate";
            // 
            // ToolStripStatusLabelTime
            // 
            this.ToolStripStatusLabelTime.AccessibleDescription = null;
            this.ToolStripStatusLabelTime.AccessibleName = null;
            resources.ApplyResources(this.ToolStripStatusLabelTime, "ToolStripStatusLabelTime");
            this.ToolStripStatusLabelTime.BackColor = System.Drawing.SystemColors.Control;
            this.ToolStripStatusLabelTime.BackgroundImage = null;
            this.ToolStripStatusLabelTime.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ToolStripStatusLabelTime.Name = "ToolStripStatusLabelTime";
            // 
            // TimerDateTime
            // 
            this.TimerDateTime.Tick += new System.EventHandler(this.TimerDateTime_Tick);
            // 
            // MenuStripMain
            // 
            this.MenuStripMain.AccessibleDescription = null;
            this.MenuStripMain.AccessibleName = null;
            resources.ApplyResources(this.MenuStripMain, "MenuStripMain");
            this.MenuStripMain.BackgroundImage = null;
            this.MenuStripMain.Font = null;
            this.MenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemConnection,
            this.ToolStripMenuItemTools,
            this.ToolStripMenuItemHelp});
            this.MenuStripMain.Name = "MenuStripMain";
            this.MenuStripMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // ToolStripMenuItemConnection
            // 
            this.ToolStripMenuItemConnection.AccessibleDescription = null;
            this.ToolStripMenuItemConnection.AccessibleName = null;
            resources.ApplyResources(this.ToolStripMenuItemConnection, "ToolStripMenuItemConnection");
            this.ToolStripMenuItemConnection.BackgroundImage = null;
            this.ToolStripMenuItemConnection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemNewConnection,
            this.ToolStripMenuItemCloseConnection,
            this.ToolStripSeparatorFile,
            this.ToolStripMenuItemExit});
            this.ToolStripMenuItemConnection.Name = "ToolStripMenuItemConnection";
            this.ToolStripMenuItemConnection.ShortcutKeyDisplayString = null;
            this.ToolStripMenuItemConnection.Tag = "Shows session options";
            // 
            // ToolStripMenuItemNewConnection
            // 
            this.ToolStripMenuItemNewConnection.AccessibleDescription = null;
            this.ToolStripMenuItemNewConnection.AccessibleName = null;
            resources.ApplyResources(this.ToolStripMenuItemNewConnection, "ToolStripMenuItemNewConnection");
            this.ToolStripMenuItemNewConnection.BackgroundImage = null;
            this.ToolStripMenuItemNewConnection.Name = "ToolStripMenuItemNewConnection";
            this.ToolStripMenuItemNewConnection.ShortcutKeyDisplayString = null;
            this.ToolStripMenuItemNewConnection.Tag = "Opens a new session";
            this.ToolStripMenuItemNewConnection.Click += new System.EventHandler(this.ToolStripMenuItemNewConnection_Click);
            // 
            // ToolStripMenuItemCloseConnection
            // 
            this.ToolStripMenuItemCloseConnection.AccessibleDescription = null;
            this.ToolStripMenuItemCloseConnection.AccessibleName = null;
            resources.ApplyResources(this.ToolStripMenuItemCloseConnection, "ToolStripMenuItemCloseConnection");
            this.ToolStripMenuItemCloseConnection.BackgroundImage = null;
            this.ToolStripMenuItemCloseConnection.Name = "ToolStripMenuItemCloseConnection";
            this.ToolStripMenuItemCloseConnection.ShortcutKeyDisplayString = null;
            this.ToolStripMenuItemCloseConnection.Tag = "Closes the current open session";
            this.ToolStripMenuItemCloseConnection.Click += new System.EventHandler(this.ToolStripMenuItemCloseConnection_Click);
            // 
            // ToolStripSeparatorFile
            // 
            this.ToolStripSeparatorFile.AccessibleDescription = null;
            this.ToolStripSeparatorFile.AccessibleName = null;
            resources.ApplyResources(this.ToolStripSeparatorFile, "ToolStripSeparatorFile");
            this.ToolStripSeparatorFile.Name = "ToolStripSeparatorFile";
            // 
            // ToolStripMenuItemExit
            // 
            this.ToolStripMenuItemExit.AccessibleDescription = null;
            this.ToolStripMenuItemExit.AccessibleName = null;
            resources.ApplyResources(this.ToolStripMenuItemExit, "ToolStripMenuItemExit");
            this.ToolStripMenuItemExit.BackgroundImage = null;
            this.ToolStripMenuItemExit.Name = "ToolStripMenuItemExit";
            this.ToolStripMenuItemExit.ShortcutKeyDisplayString = null;
            this.ToolStripMenuItemExit.Tag = "Closes any open connection and exits the application";
            this.ToolStripMenuItemExit.Click += new System.EventHandler(this.ToolStripMenuItemExit_Click);
            // 
            // ToolStripMenuItemTools
            // 
            this.ToolStripMenuItemTools.AccessibleDescription = null;
            this.ToolStripMenuItemTools.AccessibleName = null;
            resources.ApplyResources(this.ToolStripMenuItemTools, "ToolStripMenuItemTools");
            this.ToolStripMenuItemTools.BackgroundImage = null;
            this.ToolStripMenuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuApduCommandConsole,
            this.toolStripSeparator1,
            this.ToolStripMenuDESCalculator,
            this.ToolStripMenuLanguage});
            this.ToolStripMenuItemTools.Name = "ToolStripMenuItemTools";
            this.ToolStripMenuItemTools.ShortcutKeyDisplayString = null;
            this.ToolStripMenuItemTools.Tag = "Shows tools and utilities";
            // 
            // ToolStripMenuApduCommandConsole
            // 
            this.ToolStripMenuApduCommandConsole.AccessibleDescription = null;
            this.ToolStripMenuApduCommandConsole.AccessibleName = null;
            resources.ApplyResources(this.ToolStripMenuApduCommandConsole, "ToolStripMenuApduCommandConsole");
            this.ToolStripMenuApduCommandConsole.BackgroundImage = null;
            this.ToolStripMenuApduCommandConsole.Image = global::DalveVan.Properties.Resources.Red_tag;
            this.ToolStripMenuApduCommandConsole.Name = "ToolStripMenuApduCommandConsole";
            this.ToolStripMenuApduCommandConsole.ShortcutKeyDisplayString = null;
            this.ToolStripMenuApduCommandConsole.Click += new System.EventHandler(this.ToolStripMenuApduCommandConsole_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // ToolStripMenuDESCalculator
            // 
            this.ToolStripMenuDESCalculator.AccessibleDescription = null;
            this.ToolStripMenuDESCalculator.AccessibleName = null;
            resources.ApplyResources(this.ToolStripMenuDESCalculator, "ToolStripMenuDESCalculator");
            this.ToolStripMenuDESCalculator.BackgroundImage = null;
            this.ToolStripMenuDESCalculator.Image = global::DalveVan.Properties.Resources.Calculator;
            this.ToolStripMenuDESCalculator.Name = "ToolStripMenuDESCalculator";
            this.ToolStripMenuDESCalculator.ShortcutKeyDisplayString = null;
            this.ToolStripMenuDESCalculator.Tag = "Tool for Simple Cryptographic Operations";
            this.ToolStripMenuDESCalculator.Click += new System.EventHandler(this.ToolStripMenuDESCalculator_Click);
            // 
            // ToolStripMenuLanguage
            // 
            this.ToolStripMenuLanguage.AccessibleDescription = null;
            this.ToolStripMenuLanguage.AccessibleName = null;
            resources.ApplyResources(this.ToolStripMenuLanguage, "ToolStripMenuLanguage");
            this.ToolStripMenuLanguage.BackgroundImage = null;
            this.ToolStripMenuLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuEnglish,
            this.ToolStripMenuChinese});
            this.ToolStripMenuLanguage.Name = "ToolStripMenuLanguage";
            this.ToolStripMenuLanguage.ShortcutKeyDisplayString = null;
            this.ToolStripMenuLanguage.Tag = "更改语言";
            // 
            // ToolStripMenuEnglish
            // 
            this.ToolStripMenuEnglish.AccessibleDescription = null;
            this.ToolStripMenuEnglish.AccessibleName = null;
            resources.ApplyResources(this.ToolStripMenuEnglish, "ToolStripMenuEnglish");
            this.ToolStripMenuEnglish.BackgroundImage = null;
            this.ToolStripMenuEnglish.Name = "ToolStripMenuEnglish";
            this.ToolStripMenuEnglish.ShortcutKeyDisplayString = null;
            this.ToolStripMenuEnglish.Click += new System.EventHandler(this.ToolStripMenuEnglish_Click);
            // 
            // ToolStripMenuChinese
            // 
            this.ToolStripMenuChinese.AccessibleDescription = null;
            this.ToolStripMenuChinese.AccessibleName = null;
            resources.ApplyResources(this.ToolStripMenuChinese, "ToolStripMenuChinese");
            this.ToolStripMenuChinese.BackgroundImage = null;
            this.ToolStripMenuChinese.Name = "ToolStripMenuChinese";
            this.ToolStripMenuChinese.ShortcutKeyDisplayString = null;
            this.ToolStripMenuChinese.Click += new System.EventHandler(this.ToolStripMenuChinese_Click);
            // 
            // ToolStripMenuItemHelp
            // 
            this.ToolStripMenuItemHelp.AccessibleDescription = null;
            this.ToolStripMenuItemHelp.AccessibleName = null;
            resources.ApplyResources(this.ToolStripMenuItemHelp, "ToolStripMenuItemHelp");
            this.ToolStripMenuItemHelp.BackgroundImage = null;
            this.ToolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dalveVanHelpToolStripMenuItem,
            this.ToolStripMenuItemAbout,
            this.ToolHelpSeparator,
            this.ToolHelpWidgetHelp,
            this.ToolHelpWidgetAbout});
            this.ToolStripMenuItemHelp.Name = "ToolStripMenuItemHelp";
            this.ToolStripMenuItemHelp.ShortcutKeyDisplayString = null;
            this.ToolStripMenuItemHelp.Tag = "Shows Help Contents";
            // 
            // dalveVanHelpToolStripMenuItem
            // 
            this.dalveVanHelpToolStripMenuItem.AccessibleDescription = null;
            this.dalveVanHelpToolStripMenuItem.AccessibleName = null;
            resources.ApplyResources(this.dalveVanHelpToolStripMenuItem, "dalveVanHelpToolStripMenuItem");
            this.dalveVanHelpToolStripMenuItem.BackgroundImage = null;
            this.dalveVanHelpToolStripMenuItem.Name = "dalveVanHelpToolStripMenuItem";
            this.dalveVanHelpToolStripMenuItem.ShortcutKeyDisplayString = null;
            this.dalveVanHelpToolStripMenuItem.Click += new System.EventHandler(this.dalveVanHelpToolStripMenuItem_Click);
            // 
            // ToolStripMenuItemAbout
            // 
            this.ToolStripMenuItemAbout.AccessibleDescription = null;
            this.ToolStripMenuItemAbout.AccessibleName = null;
            resources.ApplyResources(this.ToolStripMenuItemAbout, "ToolStripMenuItemAbout");
            this.ToolStripMenuItemAbout.BackgroundImage = null;
            this.ToolStripMenuItemAbout.Name = "ToolStripMenuItemAbout";
            this.ToolStripMenuItemAbout.ShortcutKeyDisplayString = null;
            this.ToolStripMenuItemAbout.Tag = "有关此工具显示的信息";
            this.ToolStripMenuItemAbout.Click += new System.EventHandler(this.ToolStripMenuItemAbout_Click);
            // 
            // ToolHelpSeparator
            // 
            this.ToolHelpSeparator.AccessibleDescription = null;
            this.ToolHelpSeparator.AccessibleName = null;
            resources.ApplyResources(this.ToolHelpSeparator, "ToolHelpSeparator");
            this.ToolHelpSeparator.Name = "ToolHelpSeparator";
            // 
            // ToolHelpWidgetHelp
            // 
            this.ToolHelpWidgetHelp.AccessibleDescription = null;
            this.ToolHelpWidgetHelp.AccessibleName = null;
            resources.ApplyResources(this.ToolHelpWidgetHelp, "ToolHelpWidgetHelp");
            this.ToolHelpWidgetHelp.BackgroundImage = null;
            this.ToolHelpWidgetHelp.Name = "ToolHelpWidgetHelp";
            this.ToolHelpWidgetHelp.ShortcutKeyDisplayString = null;
            this.ToolHelpWidgetHelp.Click += new System.EventHandler(this.ToolHelpWidgetHelp_Click);
            // 
            // ToolHelpWidgetAbout
            // 
            this.ToolHelpWidgetAbout.AccessibleDescription = null;
            this.ToolHelpWidgetAbout.AccessibleName = null;
            resources.ApplyResources(this.ToolHelpWidgetAbout, "ToolHelpWidgetAbout");
            this.ToolHelpWidgetAbout.BackgroundImage = null;
            this.ToolHelpWidgetAbout.Name = "ToolHelpWidgetAbout";
            this.ToolHelpWidgetAbout.ShortcutKeyDisplayString = null;
            this.ToolHelpWidgetAbout.Click += new System.EventHandler(this.ToolHelpWidgetAbout_Click);
            // 
            // FormMdiCardTool
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImage = null;
            this.Controls.Add(this.MenuStripMain);
            this.Controls.Add(this.StatusStripMain);
            this.Name = "FormMdiCardTool";
            this.Load += new System.EventHandler(this.FormMdiCardTool_Load);
            this.Shown += new System.EventHandler(this.FormMdiCardTool_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMdiCardTool_FormClosing);
            this.Resize += new System.EventHandler(this.FormMdiMain_Resize);
            this.Controls.SetChildIndex(this.StatusStripMain, 0);
            this.Controls.SetChildIndex(this.MenuStripMain, 0);
            this.StatusStripMain.ResumeLayout(false);
            this.StatusStripMain.PerformLayout();
            this.MenuStripMain.ResumeLayout(false);
            this.MenuStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
