namespace Acos3ContactlessCardToolWidget
{
    partial class FormEditPersonalizationFile
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditPersonalizationFile));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.CheckBoxAC5 = new System.Windows.Forms.CheckBox();
            this.CheckBoxAC2 = new System.Windows.Forms.CheckBox();
            this.CheckBoxAC1 = new System.Windows.Forms.CheckBox();
            this.CheckBoxAC3 = new System.Windows.Forms.CheckBox();
            this.CheckBoxAC4 = new System.Windows.Forms.CheckBox();
            this.CheckBoxPIN = new System.Windows.Forms.CheckBox();
            this.CheckBoxIC = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.CheckBoxInquireAuth = new System.Windows.Forms.CheckBox();
            this.CheckBoxTransAuth = new System.Windows.Forms.CheckBox();
            this.CheckBoxRevokeDebit = new System.Windows.Forms.CheckBox();
            this.CheckBoxDebitPIN = new System.Windows.Forms.CheckBox();
            this.CheckBoxDebitMAC = new System.Windows.Forms.CheckBox();
            this.CheckBoxChangePIN = new System.Windows.Forms.CheckBox();
            this.CheckBox3DES = new System.Windows.Forms.CheckBox();
            this.CheckBoxAccount = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.RadioButtonUser = new System.Windows.Forms.RadioButton();
            this.RadioButtonPersonalization = new System.Windows.Forms.RadioButton();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.ButtonUpdate = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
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
            this.groupBox1.Controls.Add(this.groupBox2);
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
            this.groupBox4.Controls.Add(this.CheckBoxAC5);
            this.groupBox4.Controls.Add(this.CheckBoxAC2);
            this.groupBox4.Controls.Add(this.CheckBoxAC1);
            this.groupBox4.Controls.Add(this.CheckBoxAC3);
            this.groupBox4.Controls.Add(this.CheckBoxAC4);
            this.groupBox4.Controls.Add(this.CheckBoxPIN);
            this.groupBox4.Controls.Add(this.CheckBoxIC);
            this.groupBox4.Font = null;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // CheckBoxAC5
            // 
            this.CheckBoxAC5.AccessibleDescription = null;
            this.CheckBoxAC5.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxAC5, "CheckBoxAC5");
            this.CheckBoxAC5.BackgroundImage = null;
            this.CheckBoxAC5.Font = null;
            this.CheckBoxAC5.Name = "CheckBoxAC5";
            this.CheckBoxAC5.UseVisualStyleBackColor = true;
            // 
            // CheckBoxAC2
            // 
            this.CheckBoxAC2.AccessibleDescription = null;
            this.CheckBoxAC2.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxAC2, "CheckBoxAC2");
            this.CheckBoxAC2.BackgroundImage = null;
            this.CheckBoxAC2.Font = null;
            this.CheckBoxAC2.Name = "CheckBoxAC2";
            this.CheckBoxAC2.UseVisualStyleBackColor = true;
            // 
            // CheckBoxAC1
            // 
            this.CheckBoxAC1.AccessibleDescription = null;
            this.CheckBoxAC1.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxAC1, "CheckBoxAC1");
            this.CheckBoxAC1.BackgroundImage = null;
            this.CheckBoxAC1.Font = null;
            this.CheckBoxAC1.Name = "CheckBoxAC1";
            this.CheckBoxAC1.UseVisualStyleBackColor = true;
            // 
            // CheckBoxAC3
            // 
            this.CheckBoxAC3.AccessibleDescription = null;
            this.CheckBoxAC3.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxAC3, "CheckBoxAC3");
            this.CheckBoxAC3.BackgroundImage = null;
            this.CheckBoxAC3.Font = null;
            this.CheckBoxAC3.Name = "CheckBoxAC3";
            this.CheckBoxAC3.UseVisualStyleBackColor = true;
            // 
            // CheckBoxAC4
            // 
            this.CheckBoxAC4.AccessibleDescription = null;
            this.CheckBoxAC4.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxAC4, "CheckBoxAC4");
            this.CheckBoxAC4.BackgroundImage = null;
            this.CheckBoxAC4.Font = null;
            this.CheckBoxAC4.Name = "CheckBoxAC4";
            this.CheckBoxAC4.UseVisualStyleBackColor = true;
            // 
            // CheckBoxPIN
            // 
            this.CheckBoxPIN.AccessibleDescription = null;
            this.CheckBoxPIN.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxPIN, "CheckBoxPIN");
            this.CheckBoxPIN.BackgroundImage = null;
            this.CheckBoxPIN.Font = null;
            this.CheckBoxPIN.Name = "CheckBoxPIN";
            this.CheckBoxPIN.UseVisualStyleBackColor = true;
            // 
            // CheckBoxIC
            // 
            this.CheckBoxIC.AccessibleDescription = null;
            this.CheckBoxIC.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxIC, "CheckBoxIC");
            this.CheckBoxIC.BackgroundImage = null;
            this.CheckBoxIC.Font = null;
            this.CheckBoxIC.Name = "CheckBoxIC";
            this.CheckBoxIC.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.CheckBoxInquireAuth);
            this.groupBox3.Controls.Add(this.CheckBoxTransAuth);
            this.groupBox3.Controls.Add(this.CheckBoxRevokeDebit);
            this.groupBox3.Controls.Add(this.CheckBoxDebitPIN);
            this.groupBox3.Controls.Add(this.CheckBoxDebitMAC);
            this.groupBox3.Controls.Add(this.CheckBoxChangePIN);
            this.groupBox3.Controls.Add(this.CheckBox3DES);
            this.groupBox3.Controls.Add(this.CheckBoxAccount);
            this.groupBox3.Font = null;
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // CheckBoxInquireAuth
            // 
            this.CheckBoxInquireAuth.AccessibleDescription = null;
            this.CheckBoxInquireAuth.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxInquireAuth, "CheckBoxInquireAuth");
            this.CheckBoxInquireAuth.BackgroundImage = null;
            this.CheckBoxInquireAuth.Font = null;
            this.CheckBoxInquireAuth.Name = "CheckBoxInquireAuth";
            this.CheckBoxInquireAuth.UseVisualStyleBackColor = true;
            // 
            // CheckBoxTransAuth
            // 
            this.CheckBoxTransAuth.AccessibleDescription = null;
            this.CheckBoxTransAuth.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxTransAuth, "CheckBoxTransAuth");
            this.CheckBoxTransAuth.BackgroundImage = null;
            this.CheckBoxTransAuth.Font = null;
            this.CheckBoxTransAuth.Name = "CheckBoxTransAuth";
            this.CheckBoxTransAuth.UseVisualStyleBackColor = true;
            // 
            // CheckBoxRevokeDebit
            // 
            this.CheckBoxRevokeDebit.AccessibleDescription = null;
            this.CheckBoxRevokeDebit.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxRevokeDebit, "CheckBoxRevokeDebit");
            this.CheckBoxRevokeDebit.BackgroundImage = null;
            this.CheckBoxRevokeDebit.Font = null;
            this.CheckBoxRevokeDebit.Name = "CheckBoxRevokeDebit";
            this.CheckBoxRevokeDebit.UseVisualStyleBackColor = true;
            // 
            // CheckBoxDebitPIN
            // 
            this.CheckBoxDebitPIN.AccessibleDescription = null;
            this.CheckBoxDebitPIN.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxDebitPIN, "CheckBoxDebitPIN");
            this.CheckBoxDebitPIN.BackgroundImage = null;
            this.CheckBoxDebitPIN.Font = null;
            this.CheckBoxDebitPIN.Name = "CheckBoxDebitPIN";
            this.CheckBoxDebitPIN.UseVisualStyleBackColor = true;
            // 
            // CheckBoxDebitMAC
            // 
            this.CheckBoxDebitMAC.AccessibleDescription = null;
            this.CheckBoxDebitMAC.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxDebitMAC, "CheckBoxDebitMAC");
            this.CheckBoxDebitMAC.BackgroundImage = null;
            this.CheckBoxDebitMAC.Font = null;
            this.CheckBoxDebitMAC.Name = "CheckBoxDebitMAC";
            this.CheckBoxDebitMAC.UseVisualStyleBackColor = true;
            // 
            // CheckBoxChangePIN
            // 
            this.CheckBoxChangePIN.AccessibleDescription = null;
            this.CheckBoxChangePIN.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxChangePIN, "CheckBoxChangePIN");
            this.CheckBoxChangePIN.BackgroundImage = null;
            this.CheckBoxChangePIN.Font = null;
            this.CheckBoxChangePIN.Name = "CheckBoxChangePIN";
            this.CheckBoxChangePIN.UseVisualStyleBackColor = true;
            // 
            // CheckBox3DES
            // 
            this.CheckBox3DES.AccessibleDescription = null;
            this.CheckBox3DES.AccessibleName = null;
            resources.ApplyResources(this.CheckBox3DES, "CheckBox3DES");
            this.CheckBox3DES.BackgroundImage = null;
            this.CheckBox3DES.Font = null;
            this.CheckBox3DES.Name = "CheckBox3DES";
            this.CheckBox3DES.UseVisualStyleBackColor = true;
            // 
            // CheckBoxAccount
            // 
            this.CheckBoxAccount.AccessibleDescription = null;
            this.CheckBoxAccount.AccessibleName = null;
            resources.ApplyResources(this.CheckBoxAccount, "CheckBoxAccount");
            this.CheckBoxAccount.BackgroundImage = null;
            this.CheckBoxAccount.Font = null;
            this.CheckBoxAccount.Name = "CheckBoxAccount";
            this.CheckBoxAccount.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.RadioButtonUser);
            this.groupBox2.Controls.Add(this.RadioButtonPersonalization);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // RadioButtonUser
            // 
            this.RadioButtonUser.AccessibleDescription = null;
            this.RadioButtonUser.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonUser, "RadioButtonUser");
            this.RadioButtonUser.BackgroundImage = null;
            this.RadioButtonUser.Font = null;
            this.RadioButtonUser.Name = "RadioButtonUser";
            this.RadioButtonUser.TabStop = true;
            this.RadioButtonUser.UseVisualStyleBackColor = true;
            // 
            // RadioButtonPersonalization
            // 
            this.RadioButtonPersonalization.AccessibleDescription = null;
            this.RadioButtonPersonalization.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonPersonalization, "RadioButtonPersonalization");
            this.RadioButtonPersonalization.BackgroundImage = null;
            this.RadioButtonPersonalization.Font = null;
            this.RadioButtonPersonalization.Name = "RadioButtonPersonalization";
            this.RadioButtonPersonalization.TabStop = true;
            this.RadioButtonPersonalization.UseVisualStyleBackColor = true;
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
            // ButtonUpdate
            // 
            this.ButtonUpdate.AccessibleDescription = null;
            this.ButtonUpdate.AccessibleName = null;
            resources.ApplyResources(this.ButtonUpdate, "ButtonUpdate");
            this.ButtonUpdate.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonUpdate.BackgroundImage = null;
            this.ButtonUpdate.Font = null;
            this.ButtonUpdate.Name = "ButtonUpdate";
            this.ButtonUpdate.UseVisualStyleBackColor = false;
            this.ButtonUpdate.Click += new System.EventHandler(this.ButtonUpdate_Click);
            // 
            // FormEditPersonalizationFile
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonUpdate);
            this.Controls.Add(this.groupBox1);
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditPersonalizationFile";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton RadioButtonUser;
        private System.Windows.Forms.RadioButton RadioButtonPersonalization;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox CheckBoxRevokeDebit;
        private System.Windows.Forms.CheckBox CheckBoxDebitPIN;
        private System.Windows.Forms.CheckBox CheckBoxDebitMAC;
        private System.Windows.Forms.CheckBox CheckBoxChangePIN;
        private System.Windows.Forms.CheckBox CheckBox3DES;
        private System.Windows.Forms.CheckBox CheckBoxAccount;
        private System.Windows.Forms.CheckBox CheckBoxInquireAuth;
        private System.Windows.Forms.CheckBox CheckBoxTransAuth;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox CheckBoxAC5;
        private System.Windows.Forms.CheckBox CheckBoxAC2;
        private System.Windows.Forms.CheckBox CheckBoxAC1;
        private System.Windows.Forms.CheckBox CheckBoxAC3;
        private System.Windows.Forms.CheckBox CheckBoxAC4;
        private System.Windows.Forms.CheckBox CheckBoxPIN;
        private System.Windows.Forms.CheckBox CheckBoxIC;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.Button ButtonUpdate;
    }
}
