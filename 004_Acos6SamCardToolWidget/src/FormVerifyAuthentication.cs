/*
 * Dialog that gathers the inputs for verifying an authentication result: the target card, the
 * cipher, and hex bytes typed into a grid. The caller shows the form, then reads SelectedCard,
 * SelectedAlgorithm and SelectedData once it closes. Each of the two buttons sets _response to
 * Accept or Cancel before closing, so the caller can tell which was pressed. Choosing the card
 * relabels the data group box with the expression whose result the user enters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RALNONO.Gui.CustomControls;
using RALNONO.SmartCard;
using RALNONO.SmartCard.Acos6Sam;

namespace Acos6SamCardToolWidget
{
    public class FormVerifyAuthentication : FormNotifier
    {
        private CCardCommands _controller = null;

        private GroupBox groupBox1;
        private RadioButton RadioButtonMifareUltralightC;
        private RadioButton RadioButtonACOS;
        private GroupBox groupBox5;
        private RadioButton RadioButton3DES;
        private RadioButton RadioButtonDES;
        private GroupBox GroupBoxData;
        private DataGridViewHex DataGridViewHexData;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn22;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn23;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn24;
        private Button ButtonCancel;
        private Button ButtonVerify;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public FormVerifyAuthentication(CCardCommands controller)
        {    
            InitializeComponent();

            _controller = controller;

            // Sizes the hex grid before any data can be typed or read through SelectedData.
            DataGridViewHexData.InitializeHexGrid(1, 8, 8);

            // Radio buttons sharing a group box are exclusive, so these defaults mean each group
            // always has exactly one checked button.
            RadioButtonACOS.Checked = true;
            RadioButtonDES.Checked = true;

            // Sets the label for the default ACOS choice directly rather than leaving it to the
            // CheckedChanged handler.
            this.GroupBoxData.Text = "DES(Ks, RndT)";
        }

        /// <summary>
        /// Get Selected algorithm
        /// </summary>
        public ENCRYPTION_ALGORITHM SelectedAlgorithm
        {
            get
            {
                // Anything other than DES is reported as TriDES, since RadioButton3DES is the only
                // other button in the group.
                if (this.RadioButtonDES.Checked)
                    return ENCRYPTION_ALGORITHM.DES;
                else
                    return ENCRYPTION_ALGORITHM.TriDES;
            }
        }

        /// <summary>
        /// Get Selected target card
        /// </summary>
        public TARGET_CARD SelectedCard
        {
            get
            {
                // Anything other than ACOS is reported as UltralightC, since that is the only
                // other card button.
                if (this.RadioButtonACOS.Checked)
                    return TARGET_CARD.ACOS;

                else
                    return TARGET_CARD.UltralightC;
            }
        }

        /// <summary>
        /// Get verification data
        /// </summary>
        public byte[] SelectedData
        {
            // Read from the grid at each access, so it returns whatever the cells hold at that
            // moment.
            get { return DataGridViewHexData.GetHexData(); }
        }

        /// <summary>
        /// CheckedChanged fires on both the newly checked and the unchecked button; the Checked
        /// test makes only the selected one relabel.
        /// </summary>
        private void RadioButtonACOS_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RadioButtonACOS.Checked)
                GroupBoxData.Text = "DES(Ks, RndT)";
        }

        private void RadioButtonMifareUltralightC_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RadioButtonMifareUltralightC.Checked)
                GroupBoxData.Text = "ek(RndA\')";     
        }

        private void ButtonVerify_Click(object sender, EventArgs e)
        {
            // ControlBox is disabled, so these two buttons are the intended ways to close the
            // dialog and set the response.
            _response = USER_RESPONSE.Accept;
            this.Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Cancel;
            this.Close();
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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVerifyAuthentication));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RadioButtonMifareUltralightC = new System.Windows.Forms.RadioButton();
            this.RadioButtonACOS = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.RadioButton3DES = new System.Windows.Forms.RadioButton();
            this.RadioButtonDES = new System.Windows.Forms.RadioButton();
            this.GroupBoxData = new System.Windows.Forms.GroupBox();
            this.DataGridViewHexData = new RALNONO.Gui.CustomControls.DataGridViewHex(this.components);
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonVerify = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.GroupBoxData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexData)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.RadioButtonMifareUltralightC);
            this.groupBox1.Controls.Add(this.RadioButtonACOS);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // RadioButtonMifareUltralightC
            // 
            this.RadioButtonMifareUltralightC.AccessibleDescription = null;
            this.RadioButtonMifareUltralightC.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonMifareUltralightC, "RadioButtonMifareUltralightC");
            this.RadioButtonMifareUltralightC.BackgroundImage = null;
            this.RadioButtonMifareUltralightC.Font = null;
            this.RadioButtonMifareUltralightC.Name = "RadioButtonMifareUltralightC";
            this.RadioButtonMifareUltralightC.TabStop = true;
            this.RadioButtonMifareUltralightC.UseVisualStyleBackColor = true;
            this.RadioButtonMifareUltralightC.CheckedChanged += new System.EventHandler(this.RadioButtonMifareUltralightC_CheckedChanged);
            // 
            // RadioButtonACOS
            // 
            this.RadioButtonACOS.AccessibleDescription = null;
            this.RadioButtonACOS.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonACOS, "RadioButtonACOS");
            this.RadioButtonACOS.BackgroundImage = null;
            this.RadioButtonACOS.Font = null;
            this.RadioButtonACOS.Name = "RadioButtonACOS";
            this.RadioButtonACOS.TabStop = true;
            this.RadioButtonACOS.UseVisualStyleBackColor = true;
            this.RadioButtonACOS.CheckedChanged += new System.EventHandler(this.RadioButtonACOS_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.AccessibleDescription = null;
            this.groupBox5.AccessibleName = null;
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.BackgroundImage = null;
            this.groupBox5.Controls.Add(this.RadioButton3DES);
            this.groupBox5.Controls.Add(this.RadioButtonDES);
            this.groupBox5.ForeColor = System.Drawing.Color.Black;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // RadioButton3DES
            // 
            this.RadioButton3DES.AccessibleDescription = null;
            this.RadioButton3DES.AccessibleName = null;
            resources.ApplyResources(this.RadioButton3DES, "RadioButton3DES");
            this.RadioButton3DES.BackgroundImage = null;
            this.RadioButton3DES.Font = null;
            this.RadioButton3DES.Name = "RadioButton3DES";
            this.RadioButton3DES.TabStop = true;
            this.RadioButton3DES.UseVisualStyleBackColor = true;
            // 
            // RadioButtonDES
            // 
            this.RadioButtonDES.AccessibleDescription = null;
            this.RadioButtonDES.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonDES, "RadioButtonDES");
            this.RadioButtonDES.BackgroundImage = null;
            this.RadioButtonDES.Font = null;
            this.RadioButtonDES.Name = "RadioButtonDES";
            this.RadioButtonDES.TabStop = true;
            this.RadioButtonDES.UseVisualStyleBackColor = true;
            // 
            // GroupBoxData
            // 
            this.GroupBoxData.AccessibleDescription = null;
            this.GroupBoxData.AccessibleName = null;
            resources.ApplyResources(this.GroupBoxData, "GroupBoxData");
            this.GroupBoxData.BackgroundImage = null;
            this.GroupBoxData.Controls.Add(this.DataGridViewHexData);
            this.GroupBoxData.ForeColor = System.Drawing.Color.Black;
            this.GroupBoxData.Name = "GroupBoxData";
            this.GroupBoxData.TabStop = false;
            // 
            // DataGridViewHexData
            // 
            this.DataGridViewHexData.AccessibleDescription = null;
            this.DataGridViewHexData.AccessibleName = null;
            this.DataGridViewHexData.AllowUserToAddRows = false;
            this.DataGridViewHexData.AllowUserToDeleteRows = false;
            this.DataGridViewHexData.AllowUserToResizeColumns = false;
            this.DataGridViewHexData.AllowUserToResizeRows = false;
            resources.ApplyResources(this.DataGridViewHexData, "DataGridViewHexData");
            this.DataGridViewHexData.AutoResize = true;
            this.DataGridViewHexData.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewHexData.BackgroundImage = null;
            this.DataGridViewHexData.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.DataGridViewHexData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGridViewHexData.ColumnHeadersVisible = false;
            this.DataGridViewHexData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn21,
            this.dataGridViewTextBoxColumn22,
            this.dataGridViewTextBoxColumn23,
            this.dataGridViewTextBoxColumn24});
            this.DataGridViewHexData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.DataGridViewHexData.Font = null;
            this.DataGridViewHexData.HexGridDisplayMode = default(RALNONO.Gui.CustomControls.DataGridViewHex.HexGridMode);
            this.DataGridViewHexData.Name = "DataGridViewHexData";
            this.DataGridViewHexData.NumberOfColumns = 0;
            this.DataGridViewHexData.NumberOfEnabledCells = 0;
            this.DataGridViewHexData.NumberOfRows = 0;
            this.DataGridViewHexData.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DataGridViewHexData.RowHeadersVisible = false;
            this.DataGridViewHexData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataGridViewHexData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridViewHexData.ShowCellErrors = false;
            this.DataGridViewHexData.ShowCellToolTips = false;
            this.DataGridViewHexData.ShowEditingIcon = false;
            this.DataGridViewHexData.ShowRowErrors = false;
            this.DataGridViewHexData.UseColorScheme = true;
            // 
            // dataGridViewTextBoxColumn17
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn17, "dataGridViewTextBoxColumn17");
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            // 
            // dataGridViewTextBoxColumn18
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn18, "dataGridViewTextBoxColumn18");
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            // 
            // dataGridViewTextBoxColumn19
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn19, "dataGridViewTextBoxColumn19");
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            // 
            // dataGridViewTextBoxColumn20
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn20, "dataGridViewTextBoxColumn20");
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            // 
            // dataGridViewTextBoxColumn21
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn21, "dataGridViewTextBoxColumn21");
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            // 
            // dataGridViewTextBoxColumn22
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn22, "dataGridViewTextBoxColumn22");
            this.dataGridViewTextBoxColumn22.Name = "dataGridViewTextBoxColumn22";
            // 
            // dataGridViewTextBoxColumn23
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn23, "dataGridViewTextBoxColumn23");
            this.dataGridViewTextBoxColumn23.Name = "dataGridViewTextBoxColumn23";
            // 
            // dataGridViewTextBoxColumn24
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn24, "dataGridViewTextBoxColumn24");
            this.dataGridViewTextBoxColumn24.Name = "dataGridViewTextBoxColumn24";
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
            // ButtonVerify
            // 
            this.ButtonVerify.AccessibleDescription = null;
            this.ButtonVerify.AccessibleName = null;
            resources.ApplyResources(this.ButtonVerify, "ButtonVerify");
            this.ButtonVerify.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonVerify.BackgroundImage = null;
            this.ButtonVerify.Font = null;
            this.ButtonVerify.Name = "ButtonVerify";
            this.ButtonVerify.UseVisualStyleBackColor = false;
            this.ButtonVerify.Click += new System.EventHandler(this.ButtonVerify_Click);
            // 
            // FormVerifyAuthentication
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonVerify);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.GroupBoxData);
            this.Icon = null;
            this.Name = "FormVerifyAuthentication";
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.GroupBoxData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewHexData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
