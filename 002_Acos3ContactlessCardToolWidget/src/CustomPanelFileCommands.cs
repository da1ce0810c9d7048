/*
 * A collapsible Windows Forms panel with six buttons (select file, read and write binary, read and
 * write record, clear card), each of which forwards its click to a card-command controller.
 * InitializeComponent builds the buttons, applies their localized properties from resources and
 * adds them to the inherited panel1. The constructor then passes panel1 to the base class's
 * WireEvents. Controller must be set before any button is clicked, because every handler calls
 * _controller directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace Acos3ContactlessCardToolWidget
{
    public class CustomPanelFileCommands : CollapsingPanelNotifier
    {
        CCardCommands _controller;
        private System.Windows.Forms.Button ButtonReadBinary;
        private System.Windows.Forms.Button ButtonSelectFile;
        private System.Windows.Forms.Button ButtonWriteRecord;
        private System.Windows.Forms.Button ButtonReadRecord;
        private System.Windows.Forms.Button ButtonWriteBinary;
        private System.Windows.Forms.Button ButtonClearCard;
        private System.ComponentModel.IContainer components = null;

        public CustomPanelFileCommands()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so panel1 already holds all six buttons when it
            // is passed to the base class.
            WireEvents(panel1);
        }

        // Controller
        public CCardCommands Controller
        {
            // The property is set-only and does no null check. If it is left unset or given null,
            // every click handler throws NullReferenceException.
            set
            {
                _controller = value;
            }
        }

        private void ButtonSelectFile_Click(object sender, EventArgs e)
        {
            _controller.selectFile();
        }

        private void ButtonReadRecord_Click(object sender, EventArgs e)
        {
            _controller.readRecord();
        }

        private void ButtonReadBinary_Click(object sender, EventArgs e)
        {
            _controller.readBinary();
        }

        private void ButtonClearCard_Click(object sender, EventArgs e)
        {
            _controller.clearCard();
        }

        private void ButtonWriteRecord_Click(object sender, EventArgs e)
        {
            _controller.writeRecord();
        }

        private void ButtonWriteBinary_Click(object sender, EventArgs e)
        {
            _controller.writeBinary();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each button's Tag holds a descriptive sentence, and its other localized properties come
        /// from ApplyResources.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1300:SpecifyMessageBoxOptions", Justification = "AutomaticCode")]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomPanelFileCommands));
            this.ButtonSelectFile = new System.Windows.Forms.Button();
            this.ButtonReadBinary = new System.Windows.Forms.Button();
            this.ButtonWriteBinary = new System.Windows.Forms.Button();
            this.ButtonWriteRecord = new System.Windows.Forms.Button();
            this.ButtonReadRecord = new System.Windows.Forms.Button();
            this.ButtonClearCard = new System.Windows.Forms.Button();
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
            this.panel1.Controls.Add(this.ButtonClearCard);
            this.panel1.Controls.Add(this.ButtonWriteRecord);
            this.panel1.Controls.Add(this.ButtonReadRecord);
            this.panel1.Controls.Add(this.ButtonWriteBinary);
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
            this.ButtonSelectFile.Tag = "To select a file for subsequent read or write operation";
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
            this.ButtonReadBinary.Tag = "To read a number of bytes from a selected binary file";
            this.ButtonReadBinary.UseVisualStyleBackColor = true;
            this.ButtonReadBinary.Click += new System.EventHandler(this.ButtonReadBinary_Click);
            // 
            // ButtonWriteBinary
            // 
            this.ButtonWriteBinary.AccessibleDescription = null;
            this.ButtonWriteBinary.AccessibleName = null;
            resources.ApplyResources(this.ButtonWriteBinary, "ButtonWriteBinary");
            this.ButtonWriteBinary.BackgroundImage = null;
            this.ButtonWriteBinary.Font = null;
            this.ButtonWriteBinary.Name = "ButtonWriteBinary";
            this.ButtonWriteBinary.Tag = "To write a number of bytes to a selected binary file";
            this.ButtonWriteBinary.UseVisualStyleBackColor = true;
            this.ButtonWriteBinary.Click += new System.EventHandler(this.ButtonWriteBinary_Click);
            // 
            // ButtonWriteRecord
            // 
            this.ButtonWriteRecord.AccessibleDescription = null;
            this.ButtonWriteRecord.AccessibleName = null;
            resources.ApplyResources(this.ButtonWriteRecord, "ButtonWriteRecord");
            this.ButtonWriteRecord.BackgroundImage = null;
            this.ButtonWriteRecord.Font = null;
            this.ButtonWriteRecord.Name = "ButtonWriteRecord";
            this.ButtonWriteRecord.Tag = "To write a number of bytes to one record in the selected record file";
            this.ButtonWriteRecord.UseVisualStyleBackColor = true;
            this.ButtonWriteRecord.Click += new System.EventHandler(this.ButtonWriteRecord_Click);
            // 
            // ButtonReadRecord
            // 
            this.ButtonReadRecord.AccessibleDescription = null;
            this.ButtonReadRecord.AccessibleName = null;
            resources.ApplyResources(this.ButtonReadRecord, "ButtonReadRecord");
            this.ButtonReadRecord.BackgroundImage = null;
            this.ButtonReadRecord.Font = null;
            this.ButtonReadRecord.Name = "ButtonReadRecord";
            this.ButtonReadRecord.Tag = "To read a number of bytes from one record in the selected record file";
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
            this.ButtonClearCard.Tag = "To clear the card\'s data";
            this.ButtonClearCard.UseVisualStyleBackColor = true;
            this.ButtonClearCard.Click += new System.EventHandler(this.ButtonClearCard_Click);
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

    }
}
