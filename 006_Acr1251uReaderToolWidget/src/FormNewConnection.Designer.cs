namespace Acr1251uReaderToolWidget
{
	partial class FormNewConnection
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNewConnection));
			this.label1 = new System.Windows.Forms.Label();
			this.ComboBoxReaders = new System.Windows.Forms.ComboBox();
			this.ButtonConnect = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.LinkLabelRefresh = new System.Windows.Forms.LinkLabel();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.RadioButtonUndefined = new System.Windows.Forms.RadioButton();
			this.RadioButtonT1 = new System.Windows.Forms.RadioButton();
			this.RadioButtonT0 = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.RadioButtonDirect = new System.Windows.Forms.RadioButton();
			this.RadioButtonShared = new System.Windows.Forms.RadioButton();
			this.RadioButtonExclusive = new System.Windows.Forms.RadioButton();
			this.groupBox4.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(5, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(51, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Reader:";
			// 
			// ComboBoxReaders
			// 
			this.ComboBoxReaders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBoxReaders.FormattingEnabled = true;
			this.ComboBoxReaders.Location = new System.Drawing.Point(62, 10);
			this.ComboBoxReaders.Name = "ComboBoxReaders";
			this.ComboBoxReaders.Size = new System.Drawing.Size(237, 21);
			this.ComboBoxReaders.TabIndex = 3;
			// 
			// ButtonConnect
			// 
			this.ButtonConnect.BackColor = System.Drawing.SystemColors.Control;
			this.ButtonConnect.Location = new System.Drawing.Point(109, 196);
			this.ButtonConnect.Name = "ButtonConnect";
			this.ButtonConnect.Size = new System.Drawing.Size(89, 28);
			this.ButtonConnect.TabIndex = 6;
			this.ButtonConnect.Text = "Connect";
			this.ButtonConnect.UseVisualStyleBackColor = false;
			this.ButtonConnect.Click += new System.EventHandler(this.ButtonConnect_Click);
			// 
			// ButtonCancel
			// 
			this.ButtonCancel.BackColor = System.Drawing.SystemColors.Control;
			this.ButtonCancel.Location = new System.Drawing.Point(204, 196);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(89, 28);
			this.ButtonCancel.TabIndex = 7;
			this.ButtonCancel.Text = "Cancel";
			this.ButtonCancel.UseVisualStyleBackColor = false;
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			// 
			// LinkLabelRefresh
			// 
			this.LinkLabelRefresh.AutoSize = true;
			this.LinkLabelRefresh.Location = new System.Drawing.Point(60, 34);
			this.LinkLabelRefresh.Name = "LinkLabelRefresh";
			this.LinkLabelRefresh.Size = new System.Drawing.Size(102, 13);
			this.LinkLabelRefresh.TabIndex = 8;
			this.LinkLabelRefresh.TabStop = true;
			this.LinkLabelRefresh.Text = "Refresh Reader List";
			this.LinkLabelRefresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelRefresh_LinkClicked);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.groupBox2);
			this.groupBox4.Controls.Add(this.groupBox1);
			this.groupBox4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox4.ForeColor = System.Drawing.Color.Black;
			this.groupBox4.Location = new System.Drawing.Point(8, 66);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(291, 120);
			this.groupBox4.TabIndex = 12;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Connection Settings";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.RadioButtonUndefined);
			this.groupBox2.Controls.Add(this.RadioButtonT1);
			this.groupBox2.Controls.Add(this.RadioButtonT0);
			this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox2.ForeColor = System.Drawing.Color.Black;
			this.groupBox2.Location = new System.Drawing.Point(150, 20);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(135, 93);
			this.groupBox2.TabIndex = 13;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Protocols ";
			// 
			// RadioButtonUndefined
			// 
			this.RadioButtonUndefined.AutoSize = true;
			this.RadioButtonUndefined.Location = new System.Drawing.Point(6, 69);
			this.RadioButtonUndefined.Name = "RadioButtonUndefined";
			this.RadioButtonUndefined.Size = new System.Drawing.Size(74, 17);
			this.RadioButtonUndefined.TabIndex = 15;
			this.RadioButtonUndefined.TabStop = true;
			this.RadioButtonUndefined.Text = "Undefined";
			this.RadioButtonUndefined.UseVisualStyleBackColor = true;
			this.RadioButtonUndefined.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// RadioButtonT1
			// 
			this.RadioButtonT1.AutoSize = true;
			this.RadioButtonT1.Location = new System.Drawing.Point(6, 43);
			this.RadioButtonT1.Name = "RadioButtonT1";
			this.RadioButtonT1.Size = new System.Drawing.Size(37, 17);
			this.RadioButtonT1.TabIndex = 13;
			this.RadioButtonT1.TabStop = true;
			this.RadioButtonT1.Text = "T1";
			this.RadioButtonT1.UseVisualStyleBackColor = true;
			this.RadioButtonT1.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// RadioButtonT0
			// 
			this.RadioButtonT0.AutoSize = true;
			this.RadioButtonT0.Location = new System.Drawing.Point(6, 20);
			this.RadioButtonT0.Name = "RadioButtonT0";
			this.RadioButtonT0.Size = new System.Drawing.Size(37, 17);
			this.RadioButtonT0.TabIndex = 12;
			this.RadioButtonT0.TabStop = true;
			this.RadioButtonT0.Text = "T0";
			this.RadioButtonT0.UseVisualStyleBackColor = true;
			this.RadioButtonT0.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.RadioButtonDirect);
			this.groupBox1.Controls.Add(this.RadioButtonShared);
			this.groupBox1.Controls.Add(this.RadioButtonExclusive);
			this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox1.ForeColor = System.Drawing.Color.Black;
			this.groupBox1.Location = new System.Drawing.Point(6, 20);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(135, 93);
			this.groupBox1.TabIndex = 12;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Share Modes ";
			// 
			// RadioButtonDirect
			// 
			this.RadioButtonDirect.AutoSize = true;
			this.RadioButtonDirect.Location = new System.Drawing.Point(6, 66);
			this.RadioButtonDirect.Name = "RadioButtonDirect";
			this.RadioButtonDirect.Size = new System.Drawing.Size(53, 17);
			this.RadioButtonDirect.TabIndex = 13;
			this.RadioButtonDirect.TabStop = true;
			this.RadioButtonDirect.Text = "Direct";
			this.RadioButtonDirect.UseVisualStyleBackColor = true;
			this.RadioButtonDirect.CheckedChanged += new System.EventHandler(this.RadioButtonMode_CheckedChanged);
			// 
			// RadioButtonShared
			// 
			this.RadioButtonShared.AutoSize = true;
			this.RadioButtonShared.Location = new System.Drawing.Point(6, 20);
			this.RadioButtonShared.Name = "RadioButtonShared";
			this.RadioButtonShared.Size = new System.Drawing.Size(59, 17);
			this.RadioButtonShared.TabIndex = 12;
			this.RadioButtonShared.TabStop = true;
			this.RadioButtonShared.Text = "Shared";
			this.RadioButtonShared.UseVisualStyleBackColor = true;
			this.RadioButtonShared.CheckedChanged += new System.EventHandler(this.RadioButtonMode_CheckedChanged);
			// 
			// RadioButtonExclusive
			// 
			this.RadioButtonExclusive.AutoSize = true;
			this.RadioButtonExclusive.Location = new System.Drawing.Point(6, 43);
			this.RadioButtonExclusive.Name = "RadioButtonExclusive";
			this.RadioButtonExclusive.Size = new System.Drawing.Size(69, 17);
			this.RadioButtonExclusive.TabIndex = 11;
			this.RadioButtonExclusive.TabStop = true;
			this.RadioButtonExclusive.Text = "Exclusive";
			this.RadioButtonExclusive.UseVisualStyleBackColor = true;
			this.RadioButtonExclusive.CheckedChanged += new System.EventHandler(this.RadioButtonMode_CheckedChanged);
			// 
			// FormNewConnection
			// 
			this.AcceptButton = this.ButtonConnect;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(304, 234);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.LinkLabelRefresh);
			this.Controls.Add(this.ButtonCancel);
			this.Controls.Add(this.ButtonConnect);
			this.Controls.Add(this.ComboBoxReaders);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormNewConnection";
			this.Padding = new System.Windows.Forms.Padding(2);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select a PC/SC reader to connect to";
			this.groupBox4.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox ComboBoxReaders;
		private System.Windows.Forms.Button ButtonConnect;
		private System.Windows.Forms.Button ButtonCancel;
		private System.Windows.Forms.LinkLabel LinkLabelRefresh;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton RadioButtonUndefined;
		private System.Windows.Forms.RadioButton RadioButtonT1;
		private System.Windows.Forms.RadioButton RadioButtonT0;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton RadioButtonDirect;
		private System.Windows.Forms.RadioButton RadioButtonShared;
		private System.Windows.Forms.RadioButton RadioButtonExclusive;
	}
}
