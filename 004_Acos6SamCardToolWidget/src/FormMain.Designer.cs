namespace Acos6SamCardToolWidget
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.PanelWorkspace = new System.Windows.Forms.Panel();
            this.TabControlReaderConnections = new System.Windows.Forms.TabControl();
            this.ToolStripMenuItemProprietary = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemPCSC = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripConnection = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemChangeConnectionSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonDisconnect = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonReset = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonClear = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonCardExplorer = new System.Windows.Forms.ToolStripButton();
            this.PanelToolStripMain = new System.Windows.Forms.Panel();
            this.PanelRight = new System.Windows.Forms.Panel();
            this.PanelACOS6SAMCardCommands = new System.Windows.Forms.Panel();
            this.PanelCardCommands = new System.Windows.Forms.Panel();
            this.PanelSAMCommands = new Acos6SamCardToolWidget.CustomControls.CustomPanelSAMCommands();
            this.PanelCardSecurity = new Acos6SamCardToolWidget.CustomPanelCardSecurity();
            this.PanelFileCommands = new Acos6SamCardToolWidget.CustomPanelFileCommands();
            this.PanelCardProperties = new Acos6SamCardToolWidget.CustomPanelCardProperties();
            this.PanelToolStripMifareCommands = new System.Windows.Forms.Panel();
            this.ToolStripAcos3Commands = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.PanelMain = new System.Windows.Forms.Panel();
            this.PanelLeft = new System.Windows.Forms.Panel();
            this.PanelWorkspace.SuspendLayout();
            this.ToolStripConnection.SuspendLayout();
            this.PanelToolStripMain.SuspendLayout();
            this.PanelRight.SuspendLayout();
            this.PanelACOS6SAMCardCommands.SuspendLayout();
            this.PanelCardCommands.SuspendLayout();
            this.PanelToolStripMifareCommands.SuspendLayout();
            this.ToolStripAcos3Commands.SuspendLayout();
            this.PanelMain.SuspendLayout();
            this.PanelLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelWorkspace
            // 
            this.PanelWorkspace.AccessibleDescription = null;
            this.PanelWorkspace.AccessibleName = null;
            resources.ApplyResources(this.PanelWorkspace, "PanelWorkspace");
            this.PanelWorkspace.BackgroundImage = null;
            this.PanelWorkspace.Controls.Add(this.TabControlReaderConnections);
            this.PanelWorkspace.Font = null;
            this.PanelWorkspace.Name = "PanelWorkspace";
            // 
            // TabControlReaderConnections
            // 
            this.TabControlReaderConnections.AccessibleDescription = null;
            this.TabControlReaderConnections.AccessibleName = null;
            resources.ApplyResources(this.TabControlReaderConnections, "TabControlReaderConnections");
            this.TabControlReaderConnections.BackgroundImage = null;
            this.TabControlReaderConnections.Name = "TabControlReaderConnections";
            this.TabControlReaderConnections.SelectedIndex = 0;
            this.TabControlReaderConnections.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabControlReaderConnections_Selected);
            // 
            // ToolStripMenuItemProprietary
            // 
            this.ToolStripMenuItemProprietary.AccessibleDescription = null;
            this.ToolStripMenuItemProprietary.AccessibleName = null;
            resources.ApplyResources(this.ToolStripMenuItemProprietary, "ToolStripMenuItemProprietary");
            this.ToolStripMenuItemProprietary.BackgroundImage = null;
            this.ToolStripMenuItemProprietary.Name = "ToolStripMenuItemProprietary";
            this.ToolStripMenuItemProprietary.ShortcutKeyDisplayString = null;
            // 
            // ToolStripMenuItemPCSC
            // 
            this.ToolStripMenuItemPCSC.AccessibleDescription = null;
            this.ToolStripMenuItemPCSC.AccessibleName = null;
            resources.ApplyResources(this.ToolStripMenuItemPCSC, "ToolStripMenuItemPCSC");
            this.ToolStripMenuItemPCSC.BackgroundImage = null;
            this.ToolStripMenuItemPCSC.Name = "ToolStripMenuItemPCSC";
            this.ToolStripMenuItemPCSC.ShortcutKeyDisplayString = null;
            this.ToolStripMenuItemPCSC.Tag = "Establish a connection to a PC/SC compliant smart card reader";
            this.ToolStripMenuItemPCSC.Click += new System.EventHandler(this.ToolStripMenuItemPCSC_Click);
            // 
            // ToolStripConnection
            // 
            this.ToolStripConnection.AccessibleDescription = null;
            this.ToolStripConnection.AccessibleName = null;
            resources.ApplyResources(this.ToolStripConnection, "ToolStripConnection");
            this.ToolStripConnection.BackgroundImage = null;
            this.ToolStripConnection.Font = null;
            this.ToolStripConnection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.toolStripSeparator2,
            this.ToolStripButtonDisconnect,
            this.ToolStripButtonReset,
            this.toolStripSeparator3,
            this.ToolStripButtonClear,
            this.ToolStripButtonExport,
            this.toolStripSeparator5,
            this.ToolStripButtonCardExplorer});
            this.ToolStripConnection.Name = "ToolStripConnection";
            this.ToolStripConnection.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.AccessibleDescription = null;
            this.toolStripDropDownButton1.AccessibleName = null;
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.BackgroundImage = null;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemPCSC,
            this.ToolStripMenuItemProprietary,
            this.toolStripSeparator4,
            this.ToolStripMenuItemChangeConnectionSettings});
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Tag = "Create connections to smart card readers";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.AccessibleDescription = null;
            this.toolStripSeparator4.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // ToolStripMenuItemChangeConnectionSettings
            // 
            this.ToolStripMenuItemChangeConnectionSettings.AccessibleDescription = null;
            this.ToolStripMenuItemChangeConnectionSettings.AccessibleName = null;
            resources.ApplyResources(this.ToolStripMenuItemChangeConnectionSettings, "ToolStripMenuItemChangeConnectionSettings");
            this.ToolStripMenuItemChangeConnectionSettings.BackgroundImage = null;
            this.ToolStripMenuItemChangeConnectionSettings.Name = "ToolStripMenuItemChangeConnectionSettings";
            this.ToolStripMenuItemChangeConnectionSettings.ShortcutKeyDisplayString = null;
            this.ToolStripMenuItemChangeConnectionSettings.Tag = "Change the settings of the current connection";
            this.ToolStripMenuItemChangeConnectionSettings.Click += new System.EventHandler(this.ToolStripMenuItemChangeConnectionSettings_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AccessibleDescription = null;
            this.toolStripSeparator2.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // ToolStripButtonDisconnect
            // 
            this.ToolStripButtonDisconnect.AccessibleDescription = null;
            this.ToolStripButtonDisconnect.AccessibleName = null;
            resources.ApplyResources(this.ToolStripButtonDisconnect, "ToolStripButtonDisconnect");
            this.ToolStripButtonDisconnect.BackgroundImage = null;
            this.ToolStripButtonDisconnect.Name = "ToolStripButtonDisconnect";
            this.ToolStripButtonDisconnect.Tag = "Disconnect the current connection";
            this.ToolStripButtonDisconnect.Click += new System.EventHandler(this.ToolStripButtonDisconnect_Click);
            // 
            // ToolStripButtonReset
            // 
            this.ToolStripButtonReset.AccessibleDescription = null;
            this.ToolStripButtonReset.AccessibleName = null;
            resources.ApplyResources(this.ToolStripButtonReset, "ToolStripButtonReset");
            this.ToolStripButtonReset.BackColor = System.Drawing.Color.Transparent;
            this.ToolStripButtonReset.BackgroundImage = null;
            this.ToolStripButtonReset.Name = "ToolStripButtonReset";
            this.ToolStripButtonReset.Tag = "Resets the current connection";
            this.ToolStripButtonReset.Click += new System.EventHandler(this.ToolStripButtonReset_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AccessibleDescription = null;
            this.toolStripSeparator3.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // ToolStripButtonClear
            // 
            this.ToolStripButtonClear.AccessibleDescription = null;
            this.ToolStripButtonClear.AccessibleName = null;
            resources.ApplyResources(this.ToolStripButtonClear, "ToolStripButtonClear");
            this.ToolStripButtonClear.BackgroundImage = null;
            this.ToolStripButtonClear.Name = "ToolStripButtonClear";
            this.ToolStripButtonClear.Tag = "Clear the command logs";
            this.ToolStripButtonClear.Click += new System.EventHandler(this.ToolStripButtonClear_Click);
            // 
            // ToolStripButtonExport
            // 
            this.ToolStripButtonExport.AccessibleDescription = null;
            this.ToolStripButtonExport.AccessibleName = null;
            resources.ApplyResources(this.ToolStripButtonExport, "ToolStripButtonExport");
            this.ToolStripButtonExport.BackgroundImage = null;
            this.ToolStripButtonExport.Name = "ToolStripButtonExport";
            this.ToolStripButtonExport.Tag = "Export the command logs";
            this.ToolStripButtonExport.Click += new System.EventHandler(this.ToolStripButtonExport_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.AccessibleDescription = null;
            this.toolStripSeparator5.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // ToolStripButtonCardExplorer
            // 
            this.ToolStripButtonCardExplorer.AccessibleDescription = null;
            this.ToolStripButtonCardExplorer.AccessibleName = null;
            resources.ApplyResources(this.ToolStripButtonCardExplorer, "ToolStripButtonCardExplorer");
            this.ToolStripButtonCardExplorer.BackColor = System.Drawing.Color.Transparent;
            this.ToolStripButtonCardExplorer.BackgroundImage = null;
            this.ToolStripButtonCardExplorer.Name = "ToolStripButtonCardExplorer";
            this.ToolStripButtonCardExplorer.Tag = "Open the ACOS6-SAM Card Explorer";
            this.ToolStripButtonCardExplorer.Click += new System.EventHandler(this.ToolStripButtonCardExplorer_Click);
            // 
            // PanelToolStripMain
            // 
            this.PanelToolStripMain.AccessibleDescription = null;
            this.PanelToolStripMain.AccessibleName = null;
            resources.ApplyResources(this.PanelToolStripMain, "PanelToolStripMain");
            this.PanelToolStripMain.BackgroundImage = null;
            this.PanelToolStripMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelToolStripMain.Controls.Add(this.ToolStripConnection);
            this.PanelToolStripMain.Font = null;
            this.PanelToolStripMain.Name = "PanelToolStripMain";
            // 
            // PanelRight
            // 
            this.PanelRight.AccessibleDescription = null;
            this.PanelRight.AccessibleName = null;
            resources.ApplyResources(this.PanelRight, "PanelRight");
            this.PanelRight.BackgroundImage = null;
            this.PanelRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelRight.Controls.Add(this.PanelWorkspace);
            this.PanelRight.Controls.Add(this.PanelToolStripMain);
            this.PanelRight.Font = null;
            this.PanelRight.Name = "PanelRight";
            // 
            // PanelACOS6SAMCardCommands
            // 
            this.PanelACOS6SAMCardCommands.AccessibleDescription = null;
            this.PanelACOS6SAMCardCommands.AccessibleName = null;
            resources.ApplyResources(this.PanelACOS6SAMCardCommands, "PanelACOS6SAMCardCommands");
            this.PanelACOS6SAMCardCommands.BackgroundImage = null;
            this.PanelACOS6SAMCardCommands.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelACOS6SAMCardCommands.Controls.Add(this.PanelCardCommands);
            this.PanelACOS6SAMCardCommands.Controls.Add(this.PanelToolStripMifareCommands);
            this.PanelACOS6SAMCardCommands.Font = null;
            this.PanelACOS6SAMCardCommands.Name = "PanelACOS6SAMCardCommands";
            // 
            // PanelCardCommands
            // 
            this.PanelCardCommands.AccessibleDescription = null;
            this.PanelCardCommands.AccessibleName = null;
            resources.ApplyResources(this.PanelCardCommands, "PanelCardCommands");
            this.PanelCardCommands.BackColor = System.Drawing.Color.White;
            this.PanelCardCommands.BackgroundImage = null;
            this.PanelCardCommands.Controls.Add(this.PanelSAMCommands);
            this.PanelCardCommands.Controls.Add(this.PanelCardSecurity);
            this.PanelCardCommands.Controls.Add(this.PanelFileCommands);
            this.PanelCardCommands.Controls.Add(this.PanelCardProperties);
            this.PanelCardCommands.Font = null;
            this.PanelCardCommands.Name = "PanelCardCommands";
            // 
            // PanelSAMCommands
            // 
            this.PanelSAMCommands.AccessibleDescription = null;
            this.PanelSAMCommands.AccessibleName = null;
            resources.ApplyResources(this.PanelSAMCommands, "PanelSAMCommands");
            this.PanelSAMCommands.BackColor = System.Drawing.Color.Transparent;
            this.PanelSAMCommands.BackgroundImage = null;
            this.PanelSAMCommands.Controller = null;
            this.PanelSAMCommands.ControlsEnabled = true;
            this.PanelSAMCommands.EnableCommandButtons = true;
            this.PanelSAMCommands.Name = "PanelSAMCommands";
            // 
            // PanelCardSecurity
            // 
            this.PanelCardSecurity.AccessibleDescription = null;
            this.PanelCardSecurity.AccessibleName = null;
            resources.ApplyResources(this.PanelCardSecurity, "PanelCardSecurity");
            this.PanelCardSecurity.BackColor = System.Drawing.Color.Transparent;
            this.PanelCardSecurity.BackgroundImage = null;
            this.PanelCardSecurity.ControlsEnabled = true;
            this.PanelCardSecurity.EnableCommandButtons = true;
            this.PanelCardSecurity.Name = "PanelCardSecurity";
            // 
            // PanelFileCommands
            // 
            this.PanelFileCommands.AccessibleDescription = null;
            this.PanelFileCommands.AccessibleName = null;
            resources.ApplyResources(this.PanelFileCommands, "PanelFileCommands");
            this.PanelFileCommands.BackColor = System.Drawing.Color.Transparent;
            this.PanelFileCommands.BackgroundImage = null;
            this.PanelFileCommands.ControlsEnabled = true;
            this.PanelFileCommands.EnableCommandButtons = true;
            this.PanelFileCommands.Name = "PanelFileCommands";
            // 
            // PanelCardProperties
            // 
            this.PanelCardProperties.AccessibleDescription = null;
            this.PanelCardProperties.AccessibleName = null;
            resources.ApplyResources(this.PanelCardProperties, "PanelCardProperties");
            this.PanelCardProperties.BackColor = System.Drawing.Color.Transparent;
            this.PanelCardProperties.BackgroundImage = null;
            this.PanelCardProperties.Controller = null;
            this.PanelCardProperties.ControlsEnabled = true;
            this.PanelCardProperties.EnableCommandButtons = true;
            this.PanelCardProperties.Name = "PanelCardProperties";
            // 
            // PanelToolStripMifareCommands
            // 
            this.PanelToolStripMifareCommands.AccessibleDescription = null;
            this.PanelToolStripMifareCommands.AccessibleName = null;
            resources.ApplyResources(this.PanelToolStripMifareCommands, "PanelToolStripMifareCommands");
            this.PanelToolStripMifareCommands.BackgroundImage = null;
            this.PanelToolStripMifareCommands.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelToolStripMifareCommands.Controls.Add(this.ToolStripAcos3Commands);
            this.PanelToolStripMifareCommands.Font = null;
            this.PanelToolStripMifareCommands.Name = "PanelToolStripMifareCommands";
            // 
            // ToolStripAcos3Commands
            // 
            this.ToolStripAcos3Commands.AccessibleDescription = null;
            this.ToolStripAcos3Commands.AccessibleName = null;
            resources.ApplyResources(this.ToolStripAcos3Commands, "ToolStripAcos3Commands");
            this.ToolStripAcos3Commands.BackgroundImage = null;
            this.ToolStripAcos3Commands.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1});
            this.ToolStripAcos3Commands.Name = "ToolStripAcos3Commands";
            this.ToolStripAcos3Commands.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.AccessibleDescription = null;
            this.toolStripLabel1.AccessibleName = null;
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.toolStripLabel1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripLabel1.BackgroundImage = null;
            this.toolStripLabel1.Name = "toolStripLabel1";
            // 
            // PanelMain
            // 
            this.PanelMain.AccessibleDescription = null;
            this.PanelMain.AccessibleName = null;
            resources.ApplyResources(this.PanelMain, "PanelMain");
            this.PanelMain.BackgroundImage = null;
            this.PanelMain.Controls.Add(this.PanelRight);
            this.PanelMain.Font = null;
            this.PanelMain.Name = "PanelMain";
            // 
            // PanelLeft
            // 
            this.PanelLeft.AccessibleDescription = null;
            this.PanelLeft.AccessibleName = null;
            resources.ApplyResources(this.PanelLeft, "PanelLeft");
            this.PanelLeft.BackgroundImage = null;
            this.PanelLeft.Controls.Add(this.PanelACOS6SAMCardCommands);
            this.PanelLeft.Font = null;
            this.PanelLeft.Name = "PanelLeft";
            // 
            // FormMain
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.BackgroundImage = null;
            this.Controls.Add(this.PanelMain);
            this.Controls.Add(this.PanelLeft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.Name = "FormMain";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.PanelWorkspace.ResumeLayout(false);
            this.ToolStripConnection.ResumeLayout(false);
            this.ToolStripConnection.PerformLayout();
            this.PanelToolStripMain.ResumeLayout(false);
            this.PanelToolStripMain.PerformLayout();
            this.PanelRight.ResumeLayout(false);
            this.PanelACOS6SAMCardCommands.ResumeLayout(false);
            this.PanelCardCommands.ResumeLayout(false);
            this.PanelToolStripMifareCommands.ResumeLayout(false);
            this.PanelToolStripMifareCommands.PerformLayout();
            this.ToolStripAcos3Commands.ResumeLayout(false);
            this.ToolStripAcos3Commands.PerformLayout();
            this.PanelMain.ResumeLayout(false);
            this.PanelLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel PanelWorkspace;
        private System.Windows.Forms.TabControl TabControlReaderConnections;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemProprietary;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemPCSC;
        private System.Windows.Forms.ToolStrip ToolStripConnection;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChangeConnectionSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton ToolStripButtonDisconnect;
        private System.Windows.Forms.ToolStripButton ToolStripButtonReset;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton ToolStripButtonClear;
        private System.Windows.Forms.ToolStripButton ToolStripButtonExport;
        private System.Windows.Forms.Panel PanelToolStripMain;
        private System.Windows.Forms.Panel PanelRight;
        private System.Windows.Forms.Panel PanelACOS6SAMCardCommands;
        private System.Windows.Forms.Panel PanelCardCommands;
        private System.Windows.Forms.Panel PanelMain;
        private System.Windows.Forms.Panel PanelLeft;
        private System.Windows.Forms.Panel PanelToolStripMifareCommands;
        private System.Windows.Forms.ToolStrip ToolStripAcos3Commands;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        public Acos6SamCardToolWidget.CustomPanelCardProperties PanelCardProperties;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        public Acos6SamCardToolWidget.CustomPanelFileCommands PanelFileCommands;
        public Acos6SamCardToolWidget.CustomPanelCardSecurity PanelCardSecurity;
        public Acos6SamCardToolWidget.CustomControls.CustomPanelSAMCommands PanelSAMCommands;
        private System.Windows.Forms.ToolStripButton ToolStripButtonCardExplorer;


    }
}
