/*
 * Shows a dialog for three settings: record numbering, blow fuse and inquire MAC. The caller can
 * preset them through the Selected* setters and read them back through the getters. Update and
 * Cancel store Accept or Cancel in the inherited _response and close the form. The properties read
 * the controls directly, and nothing is copied when the user accepts, so the caller must check the
 * response to tell an accepted edit from a cancelled one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Acos3ContactlessCardToolWidget
{
    public class FormEditManufacturerSettings : FormNotifier
    {
        private CExplorerTool controller;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private RadioButton RadioButtonIndex1;
        private RadioButton RadioButtonIndex0;
        private CheckBox CheckBoxInquireMAC;
        private CheckBox CheckBoxBlowFuse;
        private Button ButtonUpdate;
        private Button ButtonCancel;
        private IContainer components = null;

        public FormEditManufacturerSettings(CExplorerTool controller)
        {
            InitializeComponent();
            this.controller = controller;
        }

        /// <summary>
        /// Maps the two radio buttons to RECORD_NUMBERING. The getter returns Index1 whenever
        /// Index0 is unchecked, including the case where neither button is checked.
        /// </summary>
        public RALNONO.SmartCard.Acos3Combi.RECORD_NUMBERING SelectedRecordNumbering
        {
            get
            {
                if (RadioButtonIndex0.Checked)
                    return RALNONO.SmartCard.Acos3Combi.RECORD_NUMBERING.Index0;
                return RALNONO.SmartCard.Acos3Combi.RECORD_NUMBERING.Index1;
            }
            set
            {
                // Any value other than Index0 checks Index1. Both buttons share groupBox2, so
                // checking one clears the other.
                if (value == RALNONO.SmartCard.Acos3Combi.RECORD_NUMBERING.Index0)
                    RadioButtonIndex0.Checked = true;
                else
                    RadioButtonIndex1.Checked = true;
            }
        }
        /// <summary>
        /// These flags pass straight through to the check boxes with no conversion.
        /// </summary>
        public bool SelectedBlowFuse { get { return CheckBoxBlowFuse.Checked; } set { CheckBoxBlowFuse.Checked = value; } }
         public bool SelectedInquireMAC { get { return CheckBoxInquireMAC.Checked; } set { CheckBoxInquireMAC.Checked = value; } }

        private void ButtonUpdate_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Accept;
            this.Close();
        }
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormEditManufacturerSettings));
            groupBox1 = new GroupBox();
            groupBox2 = new GroupBox();
            RadioButtonIndex1 = new RadioButton();
            RadioButtonIndex0 = new RadioButton();
            CheckBoxInquireMAC = new CheckBox();
            CheckBoxBlowFuse = new CheckBox();
            ButtonUpdate = new Button();
            ButtonCancel = new Button();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.AccessibleDescription = null;
            groupBox1.AccessibleName = null;
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.BackgroundImage = null;
            groupBox1.Controls.Add(groupBox2);
            groupBox1.Controls.Add(CheckBoxInquireMAC);
            groupBox1.Controls.Add(CheckBoxBlowFuse);
            groupBox1.Font = null;
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            groupBox2.AccessibleDescription = null;
            groupBox2.AccessibleName = null;
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.BackgroundImage = null;
            groupBox2.Controls.Add(RadioButtonIndex1);
            groupBox2.Controls.Add(RadioButtonIndex0);
            groupBox2.Font = null;
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // RadioButtonIndex1
            // 
            RadioButtonIndex1.AccessibleDescription = null;
            RadioButtonIndex1.AccessibleName = null;
            resources.ApplyResources(RadioButtonIndex1, "RadioButtonIndex1");
            RadioButtonIndex1.BackgroundImage = null;
            RadioButtonIndex1.Font = null;
            RadioButtonIndex1.Name = "RadioButtonIndex1";
            RadioButtonIndex1.TabStop = true;
            RadioButtonIndex1.UseVisualStyleBackColor = true;
            // 
            // RadioButtonIndex0
            // 
            RadioButtonIndex0.AccessibleDescription = null;
            RadioButtonIndex0.AccessibleName = null;
            resources.ApplyResources(RadioButtonIndex0, "RadioButtonIndex0");
            RadioButtonIndex0.BackgroundImage = null;
            RadioButtonIndex0.Font = null;
            RadioButtonIndex0.Name = "RadioButtonIndex0";
            RadioButtonIndex0.TabStop = true;
            RadioButtonIndex0.UseVisualStyleBackColor = true;
            // 
            // CheckBoxInquireMAC
            // 
            CheckBoxInquireMAC.AccessibleDescription = null;
            CheckBoxInquireMAC.AccessibleName = null;
            resources.ApplyResources(CheckBoxInquireMAC, "CheckBoxInquireMAC");
            CheckBoxInquireMAC.BackgroundImage = null;
            CheckBoxInquireMAC.Font = null;
            CheckBoxInquireMAC.Name = "CheckBoxInquireMAC";
            CheckBoxInquireMAC.UseVisualStyleBackColor = true;
            // 
            // CheckBoxBlowFuse
            // 
            CheckBoxBlowFuse.AccessibleDescription = null;
            CheckBoxBlowFuse.AccessibleName = null;
            resources.ApplyResources(CheckBoxBlowFuse, "CheckBoxBlowFuse");
            CheckBoxBlowFuse.BackgroundImage = null;
            CheckBoxBlowFuse.Font = null;
            CheckBoxBlowFuse.Name = "CheckBoxBlowFuse";
            CheckBoxBlowFuse.UseVisualStyleBackColor = true;
            // 
            // ButtonUpdate
            // 
            ButtonUpdate.AccessibleDescription = null;
            ButtonUpdate.AccessibleName = null;
            resources.ApplyResources(ButtonUpdate, "ButtonUpdate");
            ButtonUpdate.BackColor = SystemColors.Control;
            ButtonUpdate.BackgroundImage = null;
            ButtonUpdate.Font = null;
            ButtonUpdate.Name = "ButtonUpdate";
            ButtonUpdate.UseVisualStyleBackColor = false;
            ButtonUpdate.Click += new EventHandler(ButtonUpdate_Click);
            // 
            // ButtonCancel
            // 
            ButtonCancel.AccessibleDescription = null;
            ButtonCancel.AccessibleName = null;
            resources.ApplyResources(ButtonCancel, "ButtonCancel");
            ButtonCancel.BackColor = SystemColors.Control;
            ButtonCancel.BackgroundImage = null;
            ButtonCancel.Font = null;
            ButtonCancel.Name = "ButtonCancel";
            ButtonCancel.UseVisualStyleBackColor = false;
            ButtonCancel.Click += new EventHandler(ButtonCancel_Click);
            // 
            // FormEditManufacturerSettings
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightGray;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(ButtonCancel);
            this.Controls.Add(ButtonUpdate);
            this.Controls.Add(groupBox1);
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditManufacturerSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
   }
}
