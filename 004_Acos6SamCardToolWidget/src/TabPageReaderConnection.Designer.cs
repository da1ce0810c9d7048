namespace Acos6SamCardToolWidget
{
    partial class TabPageReaderConnection : ILogger
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Resources.ResourceManager locRM = new System.Resources.ResourceManager("Acos6SamCardToolWidget.UIMessages", System.Reflection.Assembly.GetExecutingAssembly());

        public TabPageReaderConnection()
        {
            InitializeComponent();
            RichTextBoxLogs.ReadOnly = true;
            RichTextBoxLogs.BackColor = System.Drawing.SystemColors.Window;

            ToolStripLabelReaderDisplay.Visible = true;
            ToolStripLabelReaderValue.Visible = true;
            ToolStripLabelShareModeDisplay.Visible = true;
            ToolStripLabelShareModeValue.Visible = true;
            ToolStripLabelProtocolDisplay.Visible = true;
            ToolStripLabelProtocolValue.Visible = true;

            Refresh();
        }

        public TabPageReaderConnection (System.ComponentModel.IContainer container)
        {
            ///<summary>
            /// Required for Windows.Forms Class Composition Designer support
            ///</summary>
            container.Add(this);

            InitializeComponent();
            RichTextBoxLogs.ReadOnly = true;
            RichTextBoxLogs.BackColor = System.Drawing.SystemColors.Window;
            Refresh();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabPageReaderConnection));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ToolStripLabelReaderDisplay = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripLabelReaderValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripLabelShareModeDisplay = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripLabelShareModeValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripLabelProtocolDisplay = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripLabelProtocolValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.RichTextBoxLogs = new System.Windows.Forms.RichTextBox();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.AccessibleDescription = null;
            this.statusStrip1.AccessibleName = null;
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.BackgroundImage = null;
            this.statusStrip1.Font = null;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripLabelReaderDisplay,
            this.ToolStripLabelReaderValue,
            this.ToolStripLabelShareModeDisplay,
            this.ToolStripLabelShareModeValue,
            this.ToolStripLabelProtocolDisplay,
            this.ToolStripLabelProtocolValue});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStrip1.Name = "statusStrip1";
            // 
            // ToolStripLabelReaderDisplay
            // 
            this.ToolStripLabelReaderDisplay.AccessibleDescription = null;
            this.ToolStripLabelReaderDisplay.AccessibleName = null;
            resources.ApplyResources(this.ToolStripLabelReaderDisplay, "ToolStripLabelReaderDisplay");
            this.ToolStripLabelReaderDisplay.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ToolStripLabelReaderDisplay.BackgroundImage = null;
            this.ToolStripLabelReaderDisplay.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ToolStripLabelReaderDisplay.Name = "ToolStripLabelReaderDisplay";
            // 
            // ToolStripLabelReaderValue
            // 
            this.ToolStripLabelReaderValue.AccessibleDescription = null;
            this.ToolStripLabelReaderValue.AccessibleName = null;
            resources.ApplyResources(this.ToolStripLabelReaderValue, "ToolStripLabelReaderValue");
            this.ToolStripLabelReaderValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ToolStripLabelReaderValue.BackgroundImage = null;
            this.ToolStripLabelReaderValue.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ToolStripLabelReaderValue.Name = "ToolStripLabelReaderValue";
            // 
            // ToolStripLabelShareModeDisplay
            // 
            this.ToolStripLabelShareModeDisplay.AccessibleDescription = null;
            this.ToolStripLabelShareModeDisplay.AccessibleName = null;
            resources.ApplyResources(this.ToolStripLabelShareModeDisplay, "ToolStripLabelShareModeDisplay");
            this.ToolStripLabelShareModeDisplay.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ToolStripLabelShareModeDisplay.BackgroundImage = null;
            this.ToolStripLabelShareModeDisplay.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ToolStripLabelShareModeDisplay.Name = "ToolStripLabelShareModeDisplay";
            // 
            // ToolStripLabelShareModeValue
            // 
            this.ToolStripLabelShareModeValue.AccessibleDescription = null;
            this.ToolStripLabelShareModeValue.AccessibleName = null;
            resources.ApplyResources(this.ToolStripLabelShareModeValue, "ToolStripLabelShareModeValue");
            this.ToolStripLabelShareModeValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ToolStripLabelShareModeValue.BackgroundImage = null;
            this.ToolStripLabelShareModeValue.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ToolStripLabelShareModeValue.Name = "ToolStripLabelShareModeValue";
            // 
            // ToolStripLabelProtocolDisplay
            // 
            this.ToolStripLabelProtocolDisplay.AccessibleDescription = null;
            this.ToolStripLabelProtocolDisplay.AccessibleName = null;
            resources.ApplyResources(this.ToolStripLabelProtocolDisplay, "ToolStripLabelProtocolDisplay");
            this.ToolStripLabelProtocolDisplay.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ToolStripLabelProtocolDisplay.BackgroundImage = null;
            this.ToolStripLabelProtocolDisplay.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ToolStripLabelProtocolDisplay.Name = "ToolStripLabelProtocolDisplay";
            // 
            // ToolStripLabelProtocolValue
            // 
            this.ToolStripLabelProtocolValue.AccessibleDescription = null;
            this.ToolStripLabelProtocolValue.AccessibleName = null;
            resources.ApplyResources(this.ToolStripLabelProtocolValue, "ToolStripLabelProtocolValue");
            this.ToolStripLabelProtocolValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ToolStripLabelProtocolValue.BackgroundImage = null;
            this.ToolStripLabelProtocolValue.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ToolStripLabelProtocolValue.Name = "ToolStripLabelProtocolValue";
            // 
            // RichTextBoxLogs
            // 
            this.RichTextBoxLogs.AccessibleDescription = null;
            this.RichTextBoxLogs.AccessibleName = null;
            resources.ApplyResources(this.RichTextBoxLogs, "RichTextBoxLogs");
            this.RichTextBoxLogs.BackgroundImage = null;
            this.RichTextBoxLogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBoxLogs.Name = "RichTextBoxLogs";
            // 
            // TabPageReaderConnection
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = null;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.RichTextBoxLogs);
            this.Controls.Add(this.statusStrip1);
            this.Font = null;
            this.Name = "TabPageReaderConnection";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripLabelShareModeDisplay;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripLabelShareModeValue;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripLabelProtocolDisplay;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripLabelProtocolValue;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripLabelReaderDisplay;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripLabelReaderValue;
        private System.Windows.Forms.RichTextBox RichTextBoxLogs;
    }
}
