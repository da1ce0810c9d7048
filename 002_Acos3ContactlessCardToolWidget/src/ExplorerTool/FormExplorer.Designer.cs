namespace Acos3ContactlessCardToolWidget.ExplorerTool
{
    partial class FormExplorer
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExplorer));
            this.SplitContainerFileExplorer = new System.Windows.Forms.SplitContainer();
            this.TreeViewFileSystem = new System.Windows.Forms.TreeView();
            this.PanelToolStrip = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.ToolStripMenuItemReadACOS3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemDataFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemRecordFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemBinaryFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemAccountFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.SplitContainerFileInformation = new System.Windows.Forms.SplitContainer();
            this.CustomPanelFilePropertiesInformation = new CustomPanelFileProperties();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SplitContainerFileExplorer.Panel1.SuspendLayout();
            this.SplitContainerFileExplorer.Panel2.SuspendLayout();
            this.SplitContainerFileExplorer.SuspendLayout();
            this.PanelToolStrip.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SplitContainerFileInformation.Panel1.SuspendLayout();
            this.SplitContainerFileInformation.Panel2.SuspendLayout();
            this.SplitContainerFileInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // SplitContainerFileExplorer
            // 
            resources.ApplyResources(this.SplitContainerFileExplorer, "SplitContainerFileExplorer");
            this.SplitContainerFileExplorer.Name = "SplitContainerFileExplorer";
            // 
            // SplitContainerFileExplorer.Panel1
            // 
            this.SplitContainerFileExplorer.Panel1.Controls.Add(this.TreeViewFileSystem);
            this.SplitContainerFileExplorer.Panel1.Controls.Add(this.PanelToolStrip);
            // 
            // SplitContainerFileExplorer.Panel2
            // 
            this.SplitContainerFileExplorer.Panel2.Controls.Add(this.SplitContainerFileInformation);
            // 
            // TreeViewFileSystem
            // 
            this.TreeViewFileSystem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.TreeViewFileSystem, "TreeViewFileSystem");
            this.TreeViewFileSystem.Name = "TreeViewFileSystem";
            // 
            // PanelToolStrip
            // 
            this.PanelToolStrip.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.PanelToolStrip, "PanelToolStrip");
            this.PanelToolStrip.Name = "PanelToolStrip";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemReadACOS3,
            this.toolStripSeparator1,
            this.ToolStripMenuItemDataFiles,
            this.ToolStripMenuItemAccountFiles});
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            // 
            // ToolStripMenuItemReadACOS3
            // 
            this.ToolStripMenuItemReadACOS3.Name = "ToolStripMenuItemReadACOS3";
            resources.ApplyResources(this.ToolStripMenuItemReadACOS3, "ToolStripMenuItemReadACOS3");
            this.ToolStripMenuItemReadACOS3.Click += new System.EventHandler(this.ToolStripMenuItemReadACOS3_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // ToolStripMenuItemDataFiles
            // 
            this.ToolStripMenuItemDataFiles.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemRecordFile,
            this.ToolStripMenuItemBinaryFile});
            this.ToolStripMenuItemDataFiles.Name = "ToolStripMenuItemDataFiles";
            resources.ApplyResources(this.ToolStripMenuItemDataFiles, "ToolStripMenuItemDataFiles");
            // 
            // ToolStripMenuItemRecordFile
            // 
            this.ToolStripMenuItemRecordFile.Name = "ToolStripMenuItemRecordFile";
            resources.ApplyResources(this.ToolStripMenuItemRecordFile, "ToolStripMenuItemRecordFile");
            this.ToolStripMenuItemRecordFile.Click += new System.EventHandler(this.ToolStripMenuItemRecordFile_Click);
            // 
            // ToolStripMenuItemBinaryFile
            // 
            this.ToolStripMenuItemBinaryFile.Name = "ToolStripMenuItemBinaryFile";
            resources.ApplyResources(this.ToolStripMenuItemBinaryFile, "ToolStripMenuItemBinaryFile");
            this.ToolStripMenuItemBinaryFile.Click += new System.EventHandler(this.ToolStripMenuItemBinaryFile_Click);
            // 
            // ToolStripMenuItemAccountFiles
            // 
            this.ToolStripMenuItemAccountFiles.Name = "ToolStripMenuItemAccountFiles";
            resources.ApplyResources(this.ToolStripMenuItemAccountFiles, "ToolStripMenuItemAccountFiles");
            this.ToolStripMenuItemAccountFiles.Click += new System.EventHandler(this.ToolStripMenuItemAccountFiles_Click);
            // 
            // SplitContainerFileInformation
            // 
            resources.ApplyResources(this.SplitContainerFileInformation, "SplitContainerFileInformation");
            this.SplitContainerFileInformation.Name = "SplitContainerFileInformation";
            // 
            // SplitContainerFileInformation.Panel1
            // 
            this.SplitContainerFileInformation.Panel1.Controls.Add(this.CustomPanelFilePropertiesInformation);
            // 
            // SplitContainerFileInformation.Panel2
            // 
            this.SplitContainerFileInformation.Panel2.Controls.Add(this.panel1);
            // 
            // CustomPanelFilePropertiesInformation
            // 
            resources.ApplyResources(this.CustomPanelFilePropertiesInformation, "CustomPanelFilePropertiesInformation");
            this.CustomPanelFilePropertiesInformation.Name = "CustomPanelFilePropertiesInformation";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // FormExplorer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.SplitContainerFileExplorer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExplorer";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormExplorer_FormClosed);
            this.SplitContainerFileExplorer.Panel1.ResumeLayout(false);
            this.SplitContainerFileExplorer.Panel2.ResumeLayout(false);
            this.SplitContainerFileExplorer.ResumeLayout(false);
            this.PanelToolStrip.ResumeLayout(false);
            this.PanelToolStrip.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.SplitContainerFileInformation.Panel1.ResumeLayout(false);
            this.SplitContainerFileInformation.Panel2.ResumeLayout(false);
            this.SplitContainerFileInformation.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.SplitContainer SplitContainerFileExplorer;
        private System.Windows.Forms.TreeView TreeViewFileSystem;
        private System.Windows.Forms.SplitContainer SplitContainerFileInformation;
        private CustomPanelFileProperties CustomPanelFilePropertiesInformation;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel PanelToolStrip;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDataFiles;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAccountFiles;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRecordFile;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemBinaryFile;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemReadACOS3;



    }
}
