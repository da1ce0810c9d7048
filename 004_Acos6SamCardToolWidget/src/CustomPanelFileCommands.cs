/*
 * Shows a set of smart-card file-command buttons inside a collapsing panel and passes each click
 * to a matching method on a CCardCommands controller. InitializeComponent creates the buttons,
 * adds them to the inherited panel1, applies localized resources and hooks each Click to its
 * handler. The constructor then hands the filled panel1 to WireEvents. The controller must be set
 * through the Controller property before any click, because every handler calls it directly.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Acos6SamCardToolWidget
{
    public class CustomPanelFileCommands : CollapsingPanelNotifier
    {
        /// <summary>
        /// Set only through Controller. Each click handler makes one call on it, so a click before
        /// assignment throws NullReferenceException.
        /// </summary>
        private CCardCommands _controller;

        /// <summary>
        /// Each of these fourteen buttons is created in InitializeComponent, added to panel1 and
        /// wired there to its same-named _Click handler.
        /// </summary>
        private Button ButtonReadBinary;
        private Button ButtonSelectFile;
        private Button ButtonUpdateRecord;
        private Button ButtonReadRecord;
        private Button ButtonUpdateBinary;
        private Button ButtonClearCard;
        private Button ButtonCreateFile;
        private Button ButtonAppendRecord;
        private Button ButtonDeleteFile;
        private Button ButtonTerminateFile;
        private Button ButtonActivateFile;
        private Button ButtonDeactivateFile;
        private Button ButtonGetFileCount;
        private Button ButtonGetFileInformation;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor that initializes all components.
        /// Event handlers are also wired in this constructor.
        /// </summary>
        public CustomPanelFileCommands()
        {
            // Must come first, so that panel1 already holds all fourteen buttons when it is passed
            // to WireEvents.
            InitializeComponent();
            WireEvents(panel1);
        }

        /// <summary>
        /// Controller obj. Used to update the status.
        /// </summary>
        public CCardCommands Controller
        {
            // Write-only, with no getter. Assigning it again replaces the target of every later
            // click.
            set { _controller = value; }
        }

        /// <summary>
        /// Like every handler below, this ignores sender and e and calls the matching controller
        /// method with no arguments. Any input the command needs is not supplied by this panel.
        /// </summary>
        private void ButtonClearCard_Click(System.Object sender, System.EventArgs e)
        {
            _controller.clearCard();
        }

        private void ButtonCreateFile_Click(System.Object sender, System.EventArgs e)
        {
            _controller.createFile();
        }

        private void ButtonSelectFile_Click(System.Object sender, System.EventArgs e)
        {
            _controller.selectFile();
        }

        private void ButtonUpdateBinary_Click(System.Object sender, System.EventArgs e)
        {
            _controller.updateBinary();
        }

        private void ButtonReadBinary_Click(System.Object sender, System.EventArgs e)
        {
            _controller.readBinary();
        }

        private void ButtonReadRecord_Click(System.Object sender, System.EventArgs e)
        {
            _controller.readRecord();
        }

        private void ButtonUpdateRecord_Click(System.Object sender, System.EventArgs e)
        {
            _controller.updateRecord();
        }

        private void ButtonAppendRecord_Click(System.Object sender, System.EventArgs e)
        {
            _controller.appendRecord();
        }

        private void ButtonGetFileCount_Click(System.Object sender, System.EventArgs e)
        {
            _controller.getFileCount();
        }

        private void ButtonGetFileInformation_Click(System.Object sender, System.EventArgs e)
        {
            _controller.getFileInformation();
        }

        private void ButtonActivateFile_Click(System.Object sender, System.EventArgs e)
        {
            _controller.activateFile();
        }

        private void ButtonDeactivateFile_Click(System.Object sender, System.EventArgs e)
        {
            _controller.deactivateFile();
        }

        private void ButtonDeleteFile_Click(System.Object sender, System.EventArgs e)
        {
            _controller.deleteFile();
        }

        private void ButtonTerminateFile_Click(System.Object sender, System.EventArgs e)
        {
            // A handler added here must also be hooked to its button's Click in
            // InitializeComponent.
            _controller.terminateFile();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose. When disposing is
            // false, control goes straight to the base.
            if (disposing)
            {
                if (!(components == null))
                {
                    components.Dispose();
                }
            }
            // Always reached, so the inherited control and its child buttons are disposed in both
            // paths.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPanelFileCommands));
            this.ButtonSelectFile = new System.Windows.Forms.Button();
            this.ButtonReadBinary = new System.Windows.Forms.Button();
            this.ButtonUpdateBinary = new System.Windows.Forms.Button();
            this.ButtonUpdateRecord = new System.Windows.Forms.Button();
            this.ButtonReadRecord = new System.Windows.Forms.Button();
            this.ButtonClearCard = new System.Windows.Forms.Button();
            this.ButtonCreateFile = new System.Windows.Forms.Button();
            this.ButtonActivateFile = new System.Windows.Forms.Button();
            this.ButtonDeactivateFile = new System.Windows.Forms.Button();
            this.ButtonTerminateFile = new System.Windows.Forms.Button();
            this.ButtonDeleteFile = new System.Windows.Forms.Button();
            this.ButtonAppendRecord = new System.Windows.Forms.Button();
            this.ButtonGetFileInformation = new System.Windows.Forms.Button();
            this.ButtonGetFileCount = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxResizeButton)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            // 
            // PictureBoxResizeButton
            // 
            this.PictureBoxResizeButton.AccessibleDescription = null;
            this.PictureBoxResizeButton.AccessibleName = null;
            resources.ApplyResources(this.PictureBoxResizeButton, "PictureBoxResizeButton");
            this.PictureBoxResizeButton.BackgroundImage = null;
            this.PictureBoxResizeButton.Font = null;
            this.PictureBoxResizeButton.ImageLocation = null;
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.ButtonGetFileCount);
            this.panel1.Controls.Add(this.ButtonGetFileInformation);
            this.panel1.Controls.Add(this.ButtonAppendRecord);
            this.panel1.Controls.Add(this.ButtonDeleteFile);
            this.panel1.Controls.Add(this.ButtonTerminateFile);
            this.panel1.Controls.Add(this.ButtonActivateFile);
            this.panel1.Controls.Add(this.ButtonDeactivateFile);
            this.panel1.Controls.Add(this.ButtonCreateFile);
            this.panel1.Controls.Add(this.ButtonClearCard);
            this.panel1.Controls.Add(this.ButtonUpdateRecord);
            this.panel1.Controls.Add(this.ButtonReadRecord);
            this.panel1.Controls.Add(this.ButtonUpdateBinary);
            this.panel1.Controls.Add(this.ButtonReadBinary);
            this.panel1.Controls.Add(this.ButtonSelectFile);
            this.panel1.Font = null;
            // 
            // ButtonSelectFile
            // 
            this.ButtonSelectFile.AccessibleDescription = null;
            this.ButtonSelectFile.AccessibleName = null;
            resources.ApplyResources(this.ButtonSelectFile, "ButtonSelectFile");
            this.ButtonSelectFile.BackgroundImage = null;
            this.ButtonSelectFile.Font = null;
            this.ButtonSelectFile.Name = "ButtonSelectFile";
            this.ButtonSelectFile.Tag = "选择文件，用于执行随后的读/写操作";
            this.ButtonSelectFile.UseVisualStyleBackColor = true;
            this.ButtonSelectFile.Click += new System.EventHandler(this.ButtonSelectFile_Click);
            // 
            // ButtonReadBinary
            // 
            this.ButtonReadBinary.AccessibleDescription = null;
            this.ButtonReadBinary.AccessibleName = null;
            resources.ApplyResources(this.ButtonReadBinary, "ButtonReadBinary");
            this.ButtonReadBinary.BackgroundImage = null;
            this.ButtonReadBinary.Font = null;
            this.ButtonReadBinary.Name = "ButtonReadBinary";
            this.ButtonReadBinary.Tag = "从选定的二进制文件中读取若干字节";
            this.ButtonReadBinary.UseVisualStyleBackColor = true;
            this.ButtonReadBinary.Click += new System.EventHandler(this.ButtonReadBinary_Click);
            // 
            // ButtonUpdateBinary
            // 
            this.ButtonUpdateBinary.AccessibleDescription = null;
            this.ButtonUpdateBinary.AccessibleName = null;
            resources.ApplyResources(this.ButtonUpdateBinary, "ButtonUpdateBinary");
            this.ButtonUpdateBinary.BackgroundImage = null;
            this.ButtonUpdateBinary.Font = null;
            this.ButtonUpdateBinary.Name = "ButtonUpdateBinary";
            this.ButtonUpdateBinary.Tag = "向选定的二进制文件写入若干字节";
            this.ButtonUpdateBinary.UseVisualStyleBackColor = true;
            this.ButtonUpdateBinary.Click += new System.EventHandler(this.ButtonUpdateBinary_Click);
            // 
            // ButtonUpdateRecord
            // 
            this.ButtonUpdateRecord.AccessibleDescription = null;
            this.ButtonUpdateRecord.AccessibleName = null;
            resources.ApplyResources(this.ButtonUpdateRecord, "ButtonUpdateRecord");
            this.ButtonUpdateRecord.BackgroundImage = null;
            this.ButtonUpdateRecord.Font = null;
            this.ButtonUpdateRecord.Name = "ButtonUpdateRecord";
            this.ButtonUpdateRecord.Tag = "向选定的记录型文件的一个记录中写入若干字节";
            this.ButtonUpdateRecord.UseVisualStyleBackColor = true;
            this.ButtonUpdateRecord.Click += new System.EventHandler(this.ButtonUpdateRecord_Click);
            // 
            // ButtonReadRecord
            // 
            this.ButtonReadRecord.AccessibleDescription = null;
            this.ButtonReadRecord.AccessibleName = null;
            resources.ApplyResources(this.ButtonReadRecord, "ButtonReadRecord");
            this.ButtonReadRecord.BackgroundImage = null;
            this.ButtonReadRecord.Font = null;
            this.ButtonReadRecord.Name = "ButtonReadRecord";
            this.ButtonReadRecord.Tag = "从选定的记录型文件的一个记录中读取若干字节";
            this.ButtonReadRecord.UseVisualStyleBackColor = true;
            this.ButtonReadRecord.Click += new System.EventHandler(this.ButtonReadRecord_Click);
            // 
            // ButtonClearCard
            // 
            this.ButtonClearCard.AccessibleDescription = null;
            this.ButtonClearCard.AccessibleName = null;
            resources.ApplyResources(this.ButtonClearCard, "ButtonClearCard");
            this.ButtonClearCard.BackgroundImage = null;
            this.ButtonClearCard.Font = null;
            this.ButtonClearCard.Name = "ButtonClearCard";
            this.ButtonClearCard.Tag = "此操作将清除卡片内的全部信息，使卡片返回预个人化状态";
            this.ButtonClearCard.UseVisualStyleBackColor = true;
            this.ButtonClearCard.Click += new System.EventHandler(this.ButtonClearCard_Click);
            // 
            // ButtonCreateFile
            // 
            this.ButtonCreateFile.AccessibleDescription = null;
            this.ButtonCreateFile.AccessibleName = null;
            resources.ApplyResources(this.ButtonCreateFile, "ButtonCreateFile");
            this.ButtonCreateFile.BackgroundImage = null;
            this.ButtonCreateFile.Font = null;
            this.ButtonCreateFile.Name = "ButtonCreateFile";
            this.ButtonCreateFile.Tag = "基于一组属性创建MF/DF/EF";
            this.ButtonCreateFile.UseVisualStyleBackColor = true;
            this.ButtonCreateFile.Click += new System.EventHandler(this.ButtonCreateFile_Click);
            // 
            // ButtonActivateFile
            // 
            this.ButtonActivateFile.AccessibleDescription = null;
            this.ButtonActivateFile.AccessibleName = null;
            resources.ApplyResources(this.ButtonActivateFile, "ButtonActivateFile");
            this.ButtonActivateFile.BackgroundImage = null;
            this.ButtonActivateFile.Font = null;
            this.ButtonActivateFile.Name = "ButtonActivateFile";
            this.ButtonActivateFile.Tag = "激活目标文件。一旦激活，该文件的安全设置立即生效。";
            this.ButtonActivateFile.UseVisualStyleBackColor = true;
            this.ButtonActivateFile.Click += new System.EventHandler(this.ButtonActivateFile_Click);
            // 
            // ButtonDeactivateFile
            // 
            this.ButtonDeactivateFile.AccessibleDescription = null;
            this.ButtonDeactivateFile.AccessibleName = null;
            resources.ApplyResources(this.ButtonDeactivateFile, "ButtonDeactivateFile");
            this.ButtonDeactivateFile.BackgroundImage = null;
            this.ButtonDeactivateFile.Font = null;
            this.ButtonDeactivateFile.Name = "ButtonDeactivateFile";
            this.ButtonDeactivateFile.Tag = "停止激活目标文件。一旦停止激活，所有对该文件的命令都会被拒绝。";
            this.ButtonDeactivateFile.UseVisualStyleBackColor = true;
            this.ButtonDeactivateFile.Click += new System.EventHandler(this.ButtonDeactivateFile_Click);
            // 
            // ButtonTerminateFile
            // 
            this.ButtonTerminateFile.AccessibleDescription = null;
            this.ButtonTerminateFile.AccessibleName = null;
            resources.ApplyResources(this.ButtonTerminateFile, "ButtonTerminateFile");
            this.ButtonTerminateFile.BackgroundImage = null;
            this.ButtonTerminateFile.Font = null;
            this.ButtonTerminateFile.Name = "ButtonTerminateFile";
            this.ButtonTerminateFile.Tag = "此操作会将目标文件置为终止状态。所有对该文件的命令都会被拒绝。";
            this.ButtonTerminateFile.UseVisualStyleBackColor = true;
            this.ButtonTerminateFile.Click += new System.EventHandler(this.ButtonTerminateFile_Click);
            // 
            // ButtonDeleteFile
            // 
            this.ButtonDeleteFile.AccessibleDescription = null;
            this.ButtonDeleteFile.AccessibleName = null;
            resources.ApplyResources(this.ButtonDeleteFile, "ButtonDeleteFile");
            this.ButtonDeleteFile.BackgroundImage = null;
            this.ButtonDeleteFile.Font = null;
            this.ButtonDeleteFile.Name = "ButtonDeleteFile";
            this.ButtonDeleteFile.Tag = "从卡片的EEPROM内存中移除目标文件";
            this.ButtonDeleteFile.UseVisualStyleBackColor = true;
            this.ButtonDeleteFile.Click += new System.EventHandler(this.ButtonDeleteFile_Click);
            // 
            // ButtonAppendRecord
            // 
            this.ButtonAppendRecord.AccessibleDescription = null;
            this.ButtonAppendRecord.AccessibleName = null;
            resources.ApplyResources(this.ButtonAppendRecord, "ButtonAppendRecord");
            this.ButtonAppendRecord.BackgroundImage = null;
            this.ButtonAppendRecord.Font = null;
            this.ButtonAppendRecord.Name = "ButtonAppendRecord";
            this.ButtonAppendRecord.Tag = "在线性可变EF的尾部添加记录。";
            this.ButtonAppendRecord.UseVisualStyleBackColor = true;
            this.ButtonAppendRecord.Click += new System.EventHandler(this.ButtonAppendRecord_Click);
            // 
            // ButtonGetFileInformation
            // 
            this.ButtonGetFileInformation.AccessibleDescription = null;
            this.ButtonGetFileInformation.AccessibleName = null;
            resources.ApplyResources(this.ButtonGetFileInformation, "ButtonGetFileInformation");
            this.ButtonGetFileInformation.BackgroundImage = null;
            this.ButtonGetFileInformation.Font = null;
            this.ButtonGetFileInformation.Name = "ButtonGetFileInformation";
            this.ButtonGetFileInformation.Tag = "返回DF内N文件的信息";
            this.ButtonGetFileInformation.UseVisualStyleBackColor = true;
            this.ButtonGetFileInformation.Click += new System.EventHandler(this.ButtonGetFileInformation_Click);
            // 
            // ButtonGetFileCount
            // 
            this.ButtonGetFileCount.AccessibleDescription = null;
            this.ButtonGetFileCount.AccessibleName = null;
            resources.ApplyResources(this.ButtonGetFileCount, "ButtonGetFileCount");
            this.ButtonGetFileCount.BackgroundImage = null;
            this.ButtonGetFileCount.Font = null;
            this.ButtonGetFileCount.Name = "ButtonGetFileCount";
            this.ButtonGetFileCount.Tag = "返回当前DF下的文件数";
            this.ButtonGetFileCount.UseVisualStyleBackColor = true;
            this.ButtonGetFileCount.Click += new System.EventHandler(this.ButtonGetFileCount_Click);
            // 
            // CustomPanelFileCommands
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Name = "CustomPanelFileCommands";
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxResizeButton)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Component Designer generated code
    }
}
