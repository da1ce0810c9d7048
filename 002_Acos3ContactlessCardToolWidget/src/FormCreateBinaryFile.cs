/*
 * Edits the definition of an ACOS3 binary file: a two-byte file ID, a length from 1 to 65535, and
 * separate read and write access conditions with secure-messaging flags. The
 * SelectedRecordFileDefinition getter builds an Acos3BinaryFile from the current control values,
 * and its setter loads an existing definition back into the controls. Each edit handler calls
 * DisplayRecordFormat, which reads that getter and shows the encoded bytes in the record grid, so
 * the preview follows the controls. The Create and Cancel buttons store the user's choice in
 * _response and close the form.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

using RALNONO.Gui.CustomControls;
using RALNONO.SmartCard.Acos3Combi;

namespace Acos3ContactlessCardToolWidget
{
    public class FormCreateBinaryFile : FormNotifier
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexFileID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown NumericUpDownFileLength;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox CheckBoxWriteSM;
        private System.Windows.Forms.CheckBox CheckBoxWriteIC;
        private System.Windows.Forms.CheckBox CheckBoxWritePIN;
        private System.Windows.Forms.CheckBox CheckBoxWriteAC5;
        private System.Windows.Forms.CheckBox CheckBoxWriteAC4;
        private System.Windows.Forms.CheckBox CheckBoxWriteAC3;
        private System.Windows.Forms.CheckBox CheckBoxWriteAC2;
        private System.Windows.Forms.CheckBox CheckBoxWriteAC1;
        private System.Windows.Forms.CheckBox CheckBoxReadSM;
        private System.Windows.Forms.CheckBox CheckBoxReadIC;
        private System.Windows.Forms.CheckBox CheckBoxReadPIN;
        private System.Windows.Forms.CheckBox CheckBoxReadAC5;
        private System.Windows.Forms.CheckBox CheckBoxReadAC4;
        private System.Windows.Forms.CheckBox CheckBoxReadAC3;
        private System.Windows.Forms.CheckBox CheckBoxReadAC2;
        private System.Windows.Forms.CheckBox CheckBoxReadAC1;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonCreate;
        private System.Windows.Forms.GroupBox groupBox4;
        private RALNONO.Gui.CustomControls.DataGridViewHex DataGridViewHexRecord;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCreateBinaryFile));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexRecord = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.CheckBoxWriteSM = new System.Windows.Forms.CheckBox();
            this.CheckBoxWriteIC = new System.Windows.Forms.CheckBox();
            this.CheckBoxWritePIN = new System.Windows.Forms.CheckBox();
            this.CheckBoxWriteAC5 = new System.Windows.Forms.CheckBox();
            this.CheckBoxWriteAC4 = new System.Windows.Forms.CheckBox();
            this.CheckBoxWriteAC3 = new System.Windows.Forms.CheckBox();
            this.CheckBoxWriteAC2 = new System.Windows.Forms.CheckBox();
            this.CheckBoxWriteAC1 = new System.Windows.Forms.CheckBox();
            this.NumericUpDownFileLength = new System.Windows.Forms.NumericUpDown();
            this.DataGridViewHexFileID = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CheckBoxReadSM = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadIC = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadPIN = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadAC5 = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadAC4 = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadAC3 = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadAC2 = new System.Windows.Forms.CheckBox();
            this.CheckBoxReadAC1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonCreate = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownFileLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexFileID)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.NumericUpDownFileLength);
            this.groupBox1.Controls.Add(this.DataGridViewHexFileID);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.DataGridViewHexRecord);
            this.groupBox4.Font = null;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // DataGridViewHexRecord
            // 
            this.DataGridViewHexRecord.AccessibleDescription = null;
            this.DataGridViewHexRecord.AccessibleName = null;
            this.DataGridViewHexRecord.AllowUserToAddRows = false;
            this.DataGridViewHexRecord.AllowUserToDeleteRows = false;
            this.DataGridViewHexRecord.AllowUserToResizeColumns = false;
            this.DataGridViewHexRecord.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexRecord, "DataGridViewHexRecord");
            this.DataGridViewHexRecord.AutoResize = true;
            this.DataGridViewHexRecord.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexRecord.BackgroundImage = null;
            this.DataGridViewHexRecord.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexRecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexRecord.ColumnHeadersVisible = false;
            this.DataGridViewHexRecord.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexRecord.Font = null;
            this.DataGridViewHexRecord.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexRecord.Name = "DataGridViewHexRecord";
            this.DataGridViewHexRecord.NumberOfColumns = 0;
            this.DataGridViewHexRecord.NumberOfEnabledCells = 0;
            this.DataGridViewHexRecord.NumberOfRows = 0;
            this.DataGridViewHexRecord.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexRecord.RowHeadersVisible = false;
            this.DataGridViewHexRecord.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexRecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexRecord.ShowCellErrors = false;
            this.DataGridViewHexRecord.ShowCellToolTips = false;
            this.DataGridViewHexRecord.ShowEditingIcon = false;
            this.DataGridViewHexRecord.ShowRowErrors = false;
            this.DataGridViewHexRecord.UseColorScheme = true;
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.CheckBoxWriteSM);
            this.groupBox3.Controls.Add(this.CheckBoxWriteIC);
            this.groupBox3.Controls.Add(this.CheckBoxWritePIN);
            this.groupBox3.Controls.Add(this.CheckBoxWriteAC5);
            this.groupBox3.Controls.Add(this.CheckBoxWriteAC4);
            this.groupBox3.Controls.Add(this.CheckBoxWriteAC3);
            this.groupBox3.Controls.Add(this.CheckBoxWriteAC2);
            this.groupBox3.Controls.Add(this.CheckBoxWriteAC1);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // CheckBoxWriteSM
            // 
            this.CheckBoxWriteSM.AccessibleDescription = null;
            this.CheckBoxWriteSM.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteSM, "CheckBoxWriteSM");
            this.CheckBoxWriteSM.BackgroundImage = null;
            this.CheckBoxWriteSM.Font = null;
            this.CheckBoxWriteSM.Name = "CheckBoxWriteSM";
            this.CheckBoxWriteSM.UseVisualStyleBackColor = true;
            this.CheckBoxWriteSM.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // CheckBoxWriteIC
            // 
            this.CheckBoxWriteIC.AccessibleDescription = null;
            this.CheckBoxWriteIC.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteIC, "CheckBoxWriteIC");
            this.CheckBoxWriteIC.BackgroundImage = null;
            this.CheckBoxWriteIC.Font = null;
            this.CheckBoxWriteIC.Name = "CheckBoxWriteIC";
            this.CheckBoxWriteIC.UseVisualStyleBackColor = true;
            this.CheckBoxWriteIC.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // CheckBoxWritePIN
            // 
            this.CheckBoxWritePIN.AccessibleDescription = null;
            this.CheckBoxWritePIN.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWritePIN, "CheckBoxWritePIN");
            this.CheckBoxWritePIN.BackgroundImage = null;
            this.CheckBoxWritePIN.Font = null;
            this.CheckBoxWritePIN.Name = "CheckBoxWritePIN";
            this.CheckBoxWritePIN.UseVisualStyleBackColor = true;
            this.CheckBoxWritePIN.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // CheckBoxWriteAC5
            // 
            this.CheckBoxWriteAC5.AccessibleDescription = null;
            this.CheckBoxWriteAC5.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteAC5, "CheckBoxWriteAC5");
            this.CheckBoxWriteAC5.BackgroundImage = null;
            this.CheckBoxWriteAC5.Font = null;
            this.CheckBoxWriteAC5.Name = "CheckBoxWriteAC5";
            this.CheckBoxWriteAC5.UseVisualStyleBackColor = true;
            this.CheckBoxWriteAC5.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // CheckBoxWriteAC4
            // 
            this.CheckBoxWriteAC4.AccessibleDescription = null;
            this.CheckBoxWriteAC4.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteAC4, "CheckBoxWriteAC4");
            this.CheckBoxWriteAC4.BackgroundImage = null;
            this.CheckBoxWriteAC4.Font = null;
            this.CheckBoxWriteAC4.Name = "CheckBoxWriteAC4";
            this.CheckBoxWriteAC4.UseVisualStyleBackColor = true;
            this.CheckBoxWriteAC4.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // CheckBoxWriteAC3
            // 
            this.CheckBoxWriteAC3.AccessibleDescription = null;
            this.CheckBoxWriteAC3.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteAC3, "CheckBoxWriteAC3");
            this.CheckBoxWriteAC3.BackgroundImage = null;
            this.CheckBoxWriteAC3.Font = null;
            this.CheckBoxWriteAC3.Name = "CheckBoxWriteAC3";
            this.CheckBoxWriteAC3.UseVisualStyleBackColor = true;
            this.CheckBoxWriteAC3.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // CheckBoxWriteAC2
            // 
            this.CheckBoxWriteAC2.AccessibleDescription = null;
            this.CheckBoxWriteAC2.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteAC2, "CheckBoxWriteAC2");
            this.CheckBoxWriteAC2.BackgroundImage = null;
            this.CheckBoxWriteAC2.Font = null;
            this.CheckBoxWriteAC2.Name = "CheckBoxWriteAC2";
            this.CheckBoxWriteAC2.UseVisualStyleBackColor = true;
            this.CheckBoxWriteAC2.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // CheckBoxWriteAC1
            // 
            this.CheckBoxWriteAC1.AccessibleDescription = null;
            this.CheckBoxWriteAC1.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxWriteAC1, "CheckBoxWriteAC1");
            this.CheckBoxWriteAC1.BackgroundImage = null;
            this.CheckBoxWriteAC1.Font = null;
            this.CheckBoxWriteAC1.Name = "CheckBoxWriteAC1";
            this.CheckBoxWriteAC1.UseVisualStyleBackColor = true;
            this.CheckBoxWriteAC1.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // NumericUpDownFileLength
            // 
            this.NumericUpDownFileLength.AccessibleDescription = null;
            this.NumericUpDownFileLength.AccessibleName = null;
            resources.ApplyResources(this.NumericUpDownFileLength, "NumericUpDownFileLength");
            this.NumericUpDownFileLength.Font = null;
            this.NumericUpDownFileLength.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.NumericUpDownFileLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumericUpDownFileLength.Name = "NumericUpDownFileLength";
            this.NumericUpDownFileLength.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NumericUpDownFileLength.ValueChanged += new System.EventHandler(this.NumericUpDown_ValueChanged);
            this.NumericUpDownFileLength.Leave += new System.EventHandler(this.NumericUpDown_Leave);
            this.NumericUpDownFileLength.Scroll += new System.Windows.Forms.ScrollEventHandler(this.NumericUpDown_Scroll);
            this.NumericUpDownFileLength.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NumericUpDown_KeyUp);
            // 
            // DataGridViewHexFileID
            // 
            this.DataGridViewHexFileID.AccessibleDescription = null;
            this.DataGridViewHexFileID.AccessibleName = null;
            this.DataGridViewHexFileID.AllowUserToAddRows = false;
            this.DataGridViewHexFileID.AllowUserToDeleteRows = false;
            this.DataGridViewHexFileID.AllowUserToResizeColumns = false;
            this.DataGridViewHexFileID.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexFileID, "DataGridViewHexFileID");
            this.DataGridViewHexFileID.AutoResize = true;
            this.DataGridViewHexFileID.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexFileID.BackgroundImage = null;
            this.DataGridViewHexFileID.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexFileID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewHexFileID.ColumnHeadersVisible = false;
            this.DataGridViewHexFileID.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexFileID.Font = null;
            this.DataGridViewHexFileID.HexGridDisplayMode = RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode.Hex;
            this.DataGridViewHexFileID.Name = "DataGridViewHexFileID";
            this.DataGridViewHexFileID.NumberOfColumns = 0;
            this.DataGridViewHexFileID.NumberOfEnabledCells = 0;
            this.DataGridViewHexFileID.NumberOfRows = 0;
            this.DataGridViewHexFileID.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexFileID.RowHeadersVisible = false;
            this.DataGridViewHexFileID.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexFileID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexFileID.ShowCellErrors = false;
            this.DataGridViewHexFileID.ShowCellToolTips = false;
            this.DataGridViewHexFileID.ShowEditingIcon = false;
            this.DataGridViewHexFileID.ShowRowErrors = false;
            this.DataGridViewHexFileID.UseColorScheme = true;
            this.DataGridViewHexFileID.Leave += new System.EventHandler(this.DataGridViewHexFileID_Leave);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.CheckBoxReadSM);
            this.groupBox2.Controls.Add(this.CheckBoxReadIC);
            this.groupBox2.Controls.Add(this.CheckBoxReadPIN);
            this.groupBox2.Controls.Add(this.CheckBoxReadAC5);
            this.groupBox2.Controls.Add(this.CheckBoxReadAC4);
            this.groupBox2.Controls.Add(this.CheckBoxReadAC3);
            this.groupBox2.Controls.Add(this.CheckBoxReadAC2);
            this.groupBox2.Controls.Add(this.CheckBoxReadAC1);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // CheckBoxReadSM
            // 
            this.CheckBoxReadSM.AccessibleDescription = null;
            this.CheckBoxReadSM.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadSM, "CheckBoxReadSM");
            this.CheckBoxReadSM.BackgroundImage = null;
            this.CheckBoxReadSM.Font = null;
            this.CheckBoxReadSM.Name = "CheckBoxReadSM";
            this.CheckBoxReadSM.UseVisualStyleBackColor = true;
            this.CheckBoxReadSM.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // CheckBoxReadIC
            // 
            this.CheckBoxReadIC.AccessibleDescription = null;
            this.CheckBoxReadIC.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadIC, "CheckBoxReadIC");
            this.CheckBoxReadIC.BackgroundImage = null;
            this.CheckBoxReadIC.Font = null;
            this.CheckBoxReadIC.Name = "CheckBoxReadIC";
            this.CheckBoxReadIC.UseVisualStyleBackColor = true;
            this.CheckBoxReadIC.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // CheckBoxReadPIN
            // 
            this.CheckBoxReadPIN.AccessibleDescription = null;
            this.CheckBoxReadPIN.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadPIN, "CheckBoxReadPIN");
            this.CheckBoxReadPIN.BackgroundImage = null;
            this.CheckBoxReadPIN.Font = null;
            this.CheckBoxReadPIN.Name = "CheckBoxReadPIN";
            this.CheckBoxReadPIN.UseVisualStyleBackColor = true;
            this.CheckBoxReadPIN.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // CheckBoxReadAC5
            // 
            this.CheckBoxReadAC5.AccessibleDescription = null;
            this.CheckBoxReadAC5.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadAC5, "CheckBoxReadAC5");
            this.CheckBoxReadAC5.BackgroundImage = null;
            this.CheckBoxReadAC5.Font = null;
            this.CheckBoxReadAC5.Name = "CheckBoxReadAC5";
            this.CheckBoxReadAC5.UseVisualStyleBackColor = true;
            this.CheckBoxReadAC5.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // CheckBoxReadAC4
            // 
            this.CheckBoxReadAC4.AccessibleDescription = null;
            this.CheckBoxReadAC4.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadAC4, "CheckBoxReadAC4");
            this.CheckBoxReadAC4.BackgroundImage = null;
            this.CheckBoxReadAC4.Font = null;
            this.CheckBoxReadAC4.Name = "CheckBoxReadAC4";
            this.CheckBoxReadAC4.UseVisualStyleBackColor = true;
            this.CheckBoxReadAC4.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // CheckBoxReadAC3
            // 
            this.CheckBoxReadAC3.AccessibleDescription = null;
            this.CheckBoxReadAC3.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadAC3, "CheckBoxReadAC3");
            this.CheckBoxReadAC3.BackgroundImage = null;
            this.CheckBoxReadAC3.Font = null;
            this.CheckBoxReadAC3.Name = "CheckBoxReadAC3";
            this.CheckBoxReadAC3.UseVisualStyleBackColor = true;
            this.CheckBoxReadAC3.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // CheckBoxReadAC2
            // 
            this.CheckBoxReadAC2.AccessibleDescription = null;
            this.CheckBoxReadAC2.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadAC2, "CheckBoxReadAC2");
            this.CheckBoxReadAC2.BackgroundImage = null;
            this.CheckBoxReadAC2.Font = null;
            this.CheckBoxReadAC2.Name = "CheckBoxReadAC2";
            this.CheckBoxReadAC2.UseVisualStyleBackColor = true;
            this.CheckBoxReadAC2.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // CheckBoxReadAC1
            // 
            this.CheckBoxReadAC1.AccessibleDescription = null;
            this.CheckBoxReadAC1.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxReadAC1, "CheckBoxReadAC1");
            this.CheckBoxReadAC1.BackgroundImage = null;
            this.CheckBoxReadAC1.Font = null;
            this.CheckBoxReadAC1.Name = "CheckBoxReadAC1";
            this.CheckBoxReadAC1.UseVisualStyleBackColor = true;
            this.CheckBoxReadAC1.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.AccessibleDescription = null;
            this.ButtonCancel.AccessibleName = null;
            resources.ApplyResources(this.ButtonCancel, "ButtonCancel");
            this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCancel.BackgroundImage = null;
            this.ButtonCancel.Font = null;
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // ButtonCreate
            // 
            this.ButtonCreate.AccessibleDescription = null;
            this.ButtonCreate.AccessibleName = null;
            resources.ApplyResources(this.ButtonCreate, "ButtonCreate");
            this.ButtonCreate.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonCreate.BackgroundImage = null;
            this.ButtonCreate.Font = null;
            this.ButtonCreate.Name = "ButtonCreate";
            this.ButtonCreate.UseVisualStyleBackColor = true;
            this.ButtonCreate.Click += new System.EventHandler(this.ButtonCreate_Click);
            // 
            // FormCreateBinaryFile
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonCreate);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.Name = "FormCreateBinaryFile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexRecord)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownFileLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexFileID)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        CExplorerTool controller;

        /// <summary>
        /// Supplies the localized title and button captions used by the FormMode setter, loaded
        /// from the UIMessages resources of the executing assembly.
        /// </summary>
        ResourceManager localResource = new ResourceManager("Acos3ContactlessCardToolWidget.UIMessages", Assembly.GetExecutingAssembly());
        public FormCreateBinaryFile(CExplorerTool controller)
        {
            InitializeComponent();
            this.controller = controller;
            // The ID grid must hold at least two bytes, because the SelectedRecordFileDefinition
            // getter reads indexes 0 and 1 from it.
            DataGridViewHexFileID.InitializeHexGrid(1, 2, 2);
            DataGridViewHexRecord.InitializeHexGrid(1, 7, 0);
            // Runs after both grids are initialized because the getter reads the ID grid; this
            // fills the preview from the designer defaults of length 1 with no boxes checked.
            DisplayRecordFormat();
        }

        public enum FORM_MODE
        {
            New, Edit
        };
        /// <summary>
        /// Write-only; it changes only the form title and the create button caption, and any value
        /// other than New or Edit leaves both unchanged.
        /// </summary>
        public FORM_MODE FormMode
        {
            set
            {
                switch (value)
                {
                    case FORM_MODE.New:
                        this.Text = localResource.GetString("CreateBinaryFile");
                        ButtonCreate.Text = localResource.GetString("CreateBinaryFile");
                        break;
                    case FORM_MODE.Edit:
                        this.Text = localResource.GetString("EditBinaryFile");
                        ButtonCreate.Text = localResource.GetString("UpdateBinaryFile");
                        break;
                }
            }
        }

        public Acos3BinaryFile SelectedRecordFileDefinition
        {
            get
            {
                byte[] fileIDValue = DataGridViewHexFileID.GetHexData();
                // Only the first two bytes of the ID grid are used.
                Acos3FileId fID = new Acos3FileId(fileIDValue[0], fileIDValue[1]);

                int length = (int)NumericUpDownFileLength.Value;
                // Splits the length into big-endian bytes, for example 300 gives high byte 1 and
                // low byte 44; the control's range of 1 to 65535 keeps the length within two
                // bytes.
                byte higherByte = (byte)(length / 256);
                byte lowerByte = (byte)(length % 256);

                Acos3SecurityAttributes readSecurityAttributes = new Acos3SecurityAttributes();
                readSecurityAttributes.AC1 = CheckBoxReadAC1.Checked;
                readSecurityAttributes.AC2 = CheckBoxReadAC2.Checked;
                readSecurityAttributes.AC3 = CheckBoxReadAC3.Checked;
                readSecurityAttributes.AC4 = CheckBoxReadAC4.Checked;
                readSecurityAttributes.AC5 = CheckBoxReadAC5.Checked;
                readSecurityAttributes.PIN = CheckBoxReadPIN.Checked;
                readSecurityAttributes.IC = CheckBoxReadIC.Checked;
                bool isReadSM = CheckBoxReadSM.Checked;

                Acos3SecurityAttributes wriSecurityAttributes = new Acos3SecurityAttributes();
                wriSecurityAttributes.AC1 = CheckBoxWriteAC1.Checked;
                wriSecurityAttributes.AC2 = CheckBoxWriteAC2.Checked;
                wriSecurityAttributes.AC3 = CheckBoxWriteAC3.Checked;
                wriSecurityAttributes.AC4 = CheckBoxWriteAC4.Checked;
                wriSecurityAttributes.AC5 = CheckBoxWriteAC5.Checked;
                wriSecurityAttributes.PIN = CheckBoxWritePIN.Checked;
                wriSecurityAttributes.IC = CheckBoxWriteIC.Checked;
                bool isWriSM = CheckBoxWriteSM.Checked;

                Acos3BinaryFile file = new Acos3BinaryFile(fID, higherByte, lowerByte, readSecurityAttributes, wriSecurityAttributes, isReadSM, isWriSM);
                return file;
            }
            set
            {
                //create a copy of current record
                Acos3BinaryFile file = new Acos3BinaryFile(value.RecordNo, value.getBytes());
                
                //update form according to the currently selected record
                DataGridViewHexRecord.SetHexData(file.getBytes());
                DataGridViewHexFileID.SetHexData(file.FileId.getBytes());
                // Rebuilds the length from its two bytes, for example high 1 and low 44 give 300;
                // a stored length of 0 is below the control's Minimum of 1, and NumericUpDown
                // throws ArgumentOutOfRangeException for it.
                int length = file.LengthHighByte * 256 + file.LengthLowByte;
                // Setting Value and each Checked state below fires ValueChanged or CheckedChanged,
                // so the preview is recomputed many times from partly loaded controls; it matches
                // the loaded definition only after the last assignment.
                NumericUpDownFileLength.Value = length;
                Acos3SecurityAttributes attrib = file.ReadSecurityAttributes;
                CheckBoxReadAC1.Checked = attrib.AC1;
                CheckBoxReadAC2.Checked = attrib.AC2;
                CheckBoxReadAC3.Checked = attrib.AC3;
                CheckBoxReadAC4.Checked = attrib.AC4;
                CheckBoxReadAC5.Checked = attrib.AC5;
                CheckBoxReadPIN.Checked = attrib.PIN;
                CheckBoxReadIC.Checked = attrib.IC;
                CheckBoxReadSM.Checked = file.ReadRequiresSecureMessaging;

                attrib = file.WriteSecurityAttributes;
                CheckBoxWriteAC1.Checked = attrib.AC1;
                CheckBoxWriteAC2.Checked = attrib.AC2;
                CheckBoxWriteAC3.Checked = attrib.AC3;
                CheckBoxWriteAC4.Checked = attrib.AC4;
                CheckBoxWriteAC5.Checked = attrib.AC5;
                CheckBoxWritePIN.Checked = attrib.PIN;
                CheckBoxWriteIC.Checked = attrib.IC;
                CheckBoxWriteSM.Checked = file.WriteRequiresSecureMessaging;
            }
        }

        /// <summary>
        /// Records acceptance before closing so the caller can then read
        /// SelectedRecordFileDefinition from the controls.
        /// </summary>
        private void ButtonCreate_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Accept;
            this.Close();
        }

        /// <summary>
        /// Records cancellation; the controls keep their edits, so the caller should check the
        /// response before using the definition.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Cancel;
            this.Close();
        }

        /// <summary>
        /// Runs after each key release and rewrites the text to "65535" when the value exceeds the
        /// 16-bit length limit.
        /// </summary>
        private void NumericUpDown_KeyUp(object sender, KeyEventArgs e)
        {
            NumericUpDown numericUpDown = (NumericUpDown)sender;
            if (Convert.ToInt32(numericUpDown.Value) > 65535)
                numericUpDown.Text = "65535";
        }

        /// <summary>
        /// update any changes in displayed record format
        /// </summary>
        private void DisplayRecordFormat()
        {
            // The definition is rebuilt from the controls on each call, so the preview always
            // encodes the current field values, including the split length bytes and both
            // attribute sets.
            Acos3BinaryFile file = SelectedRecordFileDefinition;
            DataGridViewHexRecord.SetHexData(file.getBytes());
        }

        private void NumericUpDown_Leave(object sender, EventArgs e)
        {
            NumericUpDown numericUpDown = (NumericUpDown)sender;
            // Empty or whitespace-only text is reset to "1", the control's minimum, before the
            // preview is refreshed.
            if (!(numericUpDown.Text.Trim().Length > 0))
                numericUpDown.Text = "1";
            DisplayRecordFormat();
        }

        /// <summary>
        /// Shared by all sixteen read and write checkboxes, so any attribute change re-encodes the
        /// preview.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            DisplayRecordFormat();
        }

        /// <summary>
        /// Fires for spinner clicks and committed values, including those the setter assigns while
        /// loading a definition.
        /// </summary>
        private void NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            DisplayRecordFormat();
        }

        /// <summary>
        /// The ID grid refreshes the preview only when focus leaves it, so typed ID bytes appear in
        /// the preview only after the user moves away.
        /// </summary>
        private void DataGridViewHexFileID_Leave(object sender, EventArgs e)
        {
            DisplayRecordFormat();
        }

        /// <summary>
        /// Refreshes the preview when the length control raises its Scroll event.
        /// </summary>
        private void NumericUpDown_Scroll(object sender, ScrollEventArgs e)
        {
            DisplayRecordFormat();
        }

    }
}
