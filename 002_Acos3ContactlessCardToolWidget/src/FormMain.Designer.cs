using Acos3ContactlessCardToolWidget.CustomControls;

namespace Acos3ContactlessCardToolWidget
{
    partial class FormMain
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.PanelWorkspace = new System.Windows.Forms.Panel();
            this.TabControlReaderConnections = new System.Windows.Forms.TabControl();
            this.ToolStripConnection = new System.Windows.Forms.ToolStrip();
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
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonExplorer = new System.Windows.Forms.ToolStripButton();
            this.PanelToolStripMain = new System.Windows.Forms.Panel();
            this.PanelRight = new System.Windows.Forms.Panel();
            this.PanelMifareCardCommands = new System.Windows.Forms.Panel();
            this.PanelCardCommands = new System.Windows.Forms.Panel();
            this.PanelAccountCommands = new Acos3ContactlessCardToolWidget.CustomControls.CustomPanelAccountCommands();
            this.PanelCardSecurity = new Acos3ContactlessCardToolWidget.CustomPanelCardSecurity();
            this.PanelFileCommands = new Acos3ContactlessCardToolWidget.CustomPanelFileCommands();
            this.PanelCardProperties = new Acos3ContactlessCardToolWidget.CustomPanelCardProperties();
            this.PanelToolStripMifareCommands = new System.Windows.Forms.Panel();
            this.ToolStripAcos3Commands = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.PanelMain = new System.Windows.Forms.Panel();
            this.PanelLeft = new System.Windows.Forms.Panel();
            this.PanelWorkspace.SuspendLayout();
            this.ToolStripConnection.SuspendLayout();
            this.PanelToolStripMain.SuspendLayout();
            this.PanelRight.SuspendLayout();
            this.PanelMifareCardCommands.SuspendLayout();
            this.PanelCardCommands.SuspendLayout();
            this.PanelToolStripMifareCommands.SuspendLayout();
            this.ToolStripAcos3Commands.SuspendLayout();
            this.PanelMain.SuspendLayout();
            this.PanelLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelWorkspace
            // 
            this.PanelWorkspace.Controls.Add(this.TabControlReaderConnections);
            resources.ApplyResources(this.PanelWorkspace, "PanelWorkspace");
            this.PanelWorkspace.Name = "PanelWorkspace";
            // 
            // TabControlReaderConnections
            // 
            resources.ApplyResources(this.TabControlReaderConnections, "TabControlReaderConnections");
            this.TabControlReaderConnections.Name = "TabControlReaderConnections";
            this.TabControlReaderConnections.SelectedIndex = 0;
            this.TabControlReaderConnections.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabControlReaderConnections_Selected);
            this.TabControlReaderConnections.SelectedIndexChanged += new System.EventHandler(this.TabControlReaderConnections_SelectedIndexChanged);
            // 
            // ToolStripConnection
            // 
            this.ToolStripConnection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.toolStripSeparator2,
            this.ToolStripButtonDisconnect,
            this.ToolStripButtonReset,
            this.toolStripSeparator3,
            this.ToolStripButtonClear,
            this.ToolStripButtonExport,
            this.toolStripSeparator5,
            this.ToolStripButtonExplorer});
            resources.ApplyResources(this.ToolStripConnection, "ToolStripConnection");
            this.ToolStripConnection.Name = "ToolStripConnection";
            this.ToolStripConnection.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemPCSC,
            this.ToolStripMenuItemProprietary,
            this.toolStripSeparator4,
            this.ToolStripMenuItemChangeConnectionSettings});
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Tag = "Create connections to smart card readers";
            this.toolStripDropDownButton1.Click += new System.EventHandler(this.toolStripDropDownButton1_Click);
            // 
            // ToolStripMenuItemPCSC
            // 
            this.ToolStripMenuItemPCSC.Name = "ToolStripMenuItemPCSC";
            resources.ApplyResources(this.ToolStripMenuItemPCSC, "ToolStripMenuItemPCSC");
            this.ToolStripMenuItemPCSC.Tag = "Establish a connection to a PC/SC compliant smart card reader";
            this.ToolStripMenuItemPCSC.Click += new System.EventHandler(this.ToolStripMenuItemPCSC_Click);
            // 
            // ToolStripMenuItemProprietary
            // 
            this.ToolStripMenuItemProprietary.Name = "ToolStripMenuItemProprietary";
            resources.ApplyResources(this.ToolStripMenuItemProprietary, "ToolStripMenuItemProprietary");
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // ToolStripMenuItemChangeConnectionSettings
            // 
            resources.ApplyResources(this.ToolStripMenuItemChangeConnectionSettings, "ToolStripMenuItemChangeConnectionSettings");
            this.ToolStripMenuItemChangeConnectionSettings.Name = "ToolStripMenuItemChangeConnectionSettings";
            this.ToolStripMenuItemChangeConnectionSettings.Tag = "Change the settings of the current connection";
            this.ToolStripMenuItemChangeConnectionSettings.Click += new System.EventHandler(this.ToolStripMenuItemChangeConnectionSettings_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // ToolStripButtonDisconnect
            // 
            resources.ApplyResources(this.ToolStripButtonDisconnect, "ToolStripButtonDisconnect");
            this.ToolStripButtonDisconnect.Name = "ToolStripButtonDisconnect";
            this.ToolStripButtonDisconnect.Tag = "Disconnect the current connection";
            this.ToolStripButtonDisconnect.Click += new System.EventHandler(this.ToolStripButtonDisconnect_Click);
            // 
            // ToolStripButtonReset
            // 
            this.ToolStripButtonReset.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ToolStripButtonReset, "ToolStripButtonReset");
            this.ToolStripButtonReset.Name = "ToolStripButtonReset";
            this.ToolStripButtonReset.Tag = "Resets the current connection";
            this.ToolStripButtonReset.Click += new System.EventHandler(this.ToolStripButtonReset_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // ToolStripButtonClear
            // 
            resources.ApplyResources(this.ToolStripButtonClear, "ToolStripButtonClear");
            this.ToolStripButtonClear.Name = "ToolStripButtonClear";
            this.ToolStripButtonClear.Tag = "Clear the command logs";
            this.ToolStripButtonClear.Click += new System.EventHandler(this.ToolStripButtonClear_Click);
            // 
            // ToolStripButtonExport
            // 
            resources.ApplyResources(this.ToolStripButtonExport, "ToolStripButtonExport");
            this.ToolStripButtonExport.Name = "ToolStripButtonExport";
            this.ToolStripButtonExport.Tag = "Export the command logs";
            this.ToolStripButtonExport.Click += new System.EventHandler(this.ToolStripButtonExport_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // ToolStripButtonExplorer
            // 
            this.ToolStripButtonExplorer.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ToolStripButtonExplorer, "ToolStripButtonExplorer");
            this.ToolStripButtonExplorer.Name = "ToolStripButtonExplorer";
            this.ToolStripButtonExplorer.Tag = "Open the ACOS3 Card Explorer";
            this.ToolStripButtonExplorer.Click += new System.EventHandler(this.ToolStripButtonExplorer_Click);
            // 
            // PanelToolStripMain
            // 
            this.PanelToolStripMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelToolStripMain.Controls.Add(this.ToolStripConnection);
            resources.ApplyResources(this.PanelToolStripMain, "PanelToolStripMain");
            this.PanelToolStripMain.Name = "PanelToolStripMain";
            // 
            // PanelRight
            // 
            this.PanelRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelRight.Controls.Add(this.PanelWorkspace);
            this.PanelRight.Controls.Add(this.PanelToolStripMain);
            resources.ApplyResources(this.PanelRight, "PanelRight");
            this.PanelRight.Name = "PanelRight";
            // 
            // PanelMifareCardCommands
            // 
            this.PanelMifareCardCommands.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelMifareCardCommands.Controls.Add(this.PanelCardCommands);
            this.PanelMifareCardCommands.Controls.Add(this.PanelToolStripMifareCommands);
            resources.ApplyResources(this.PanelMifareCardCommands, "PanelMifareCardCommands");
            this.PanelMifareCardCommands.Name = "PanelMifareCardCommands";
            // 
            // PanelCardCommands
            // 
            resources.ApplyResources(this.PanelCardCommands, "PanelCardCommands");
            this.PanelCardCommands.BackColor = System.Drawing.Color.White;
            this.PanelCardCommands.Controls.Add(this.PanelAccountCommands);
            this.PanelCardCommands.Controls.Add(this.PanelCardSecurity);
            this.PanelCardCommands.Controls.Add(this.PanelFileCommands);
            this.PanelCardCommands.Controls.Add(this.PanelCardProperties);
            this.PanelCardCommands.Name = "PanelCardCommands";
            // 
            // PanelAccountCommands
            // 
            this.PanelAccountCommands.BackColor = System.Drawing.Color.Transparent;
            this.PanelAccountCommands.Controller = null;
            this.PanelAccountCommands.ControlsEnabled = true;
            this.PanelAccountCommands.EnableCommandButtons = true;
            resources.ApplyResources(this.PanelAccountCommands, "PanelAccountCommands");
            this.PanelAccountCommands.Name = "PanelAccountCommands";
            // 
            // PanelCardSecurity
            // 
            this.PanelCardSecurity.BackColor = System.Drawing.Color.Transparent;
            this.PanelCardSecurity.ControlsEnabled = true;
            this.PanelCardSecurity.EnableCommandButtons = true;
            resources.ApplyResources(this.PanelCardSecurity, "PanelCardSecurity");
            this.PanelCardSecurity.Name = "PanelCardSecurity";
            // 
            // PanelFileCommands
            // 
            this.PanelFileCommands.BackColor = System.Drawing.Color.Transparent;
            this.PanelFileCommands.ControlsEnabled = true;
            this.PanelFileCommands.EnableCommandButtons = true;
            resources.ApplyResources(this.PanelFileCommands, "PanelFileCommands");
            this.PanelFileCommands.Name = "PanelFileCommands";
            // 
            // PanelCardProperties
            // 
            this.PanelCardProperties.BackColor = System.Drawing.Color.Transparent;
            this.PanelCardProperties.Controller = null;
            this.PanelCardProperties.ControlsEnabled = true;
            this.PanelCardProperties.EnableCommandButtons = true;
            resources.ApplyResources(this.PanelCardProperties, "PanelCardProperties");
            this.PanelCardProperties.Name = "PanelCardProperties";
            this.PanelCardProperties.Load += new System.EventHandler(this.PanelCardProperties_Load);
            // 
            // PanelToolStripMifareCommands
            // 
            this.PanelToolStripMifareCommands.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelToolStripMifareCommands.Controls.Add(this.ToolStripAcos3Commands);
            resources.ApplyResources(this.PanelToolStripMifareCommands, "PanelToolStripMifareCommands");
            this.PanelToolStripMifareCommands.Name = "PanelToolStripMifareCommands";
            // 
            // ToolStripAcos3Commands
            // 
            resources.ApplyResources(this.ToolStripAcos3Commands, "ToolStripAcos3Commands");
            this.ToolStripAcos3Commands.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1});
            this.ToolStripAcos3Commands.Name = "ToolStripAcos3Commands";
            this.ToolStripAcos3Commands.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.toolStripLabel1.Name = "toolStripLabel1";
            // 
            // PanelMain
            // 
            this.PanelMain.Controls.Add(this.PanelRight);
            resources.ApplyResources(this.PanelMain, "PanelMain");
            this.PanelMain.Name = "PanelMain";
            // 
            // PanelLeft
            // 
            this.PanelLeft.Controls.Add(this.PanelMifareCardCommands);
            resources.ApplyResources(this.PanelLeft, "PanelLeft");
            this.PanelLeft.Name = "PanelLeft";
            // 
            // FormMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.PanelMain);
            this.Controls.Add(this.PanelLeft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormMain";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.PanelWorkspace.ResumeLayout(false);
            this.ToolStripConnection.ResumeLayout(false);
            this.ToolStripConnection.PerformLayout();
            this.PanelToolStripMain.ResumeLayout(false);
            this.PanelToolStripMain.PerformLayout();
            this.PanelRight.ResumeLayout(false);
            this.PanelMifareCardCommands.ResumeLayout(false);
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
        private System.Windows.Forms.Panel PanelMifareCardCommands;
        private System.Windows.Forms.Panel PanelCardCommands;
        private System.Windows.Forms.Panel PanelMain;
        private System.Windows.Forms.Panel PanelLeft;
        private System.Windows.Forms.Panel PanelToolStripMifareCommands;
        private System.Windows.Forms.ToolStrip ToolStripAcos3Commands;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private CustomPanelCardProperties PanelCardProperties;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton ToolStripButtonExplorer;
        private CustomPanelFileCommands PanelFileCommands;
        private CustomPanelCardSecurity PanelCardSecurity;
        private CustomPanelAccountCommands PanelAccountCommands;
    }
}
