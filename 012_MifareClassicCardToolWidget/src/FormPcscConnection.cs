/*
 * Dialog for choosing a PC/SC reader and a share mode before connecting. The caller sets its
 * properties first: IsNewConnection decides whether the reader can be changed, ListOfReaders fills
 * the combo box, and SelectedReader and SelectedShareMode preset values. After the dialog closes,
 * the caller reads the same properties back, and _response tells whether Connect or Cancel was
 * pressed. The refresh link hands the reload request to the supplied controller. Selecting a
 * share-mode radio button makes its label bold.
 */
using RALNONO.SmartCardReader.Pcsc;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MifareClassicCardToolWidget
{

    public class FormPcscConnection : FormNotifier
    {
        private GroupBox groupBox4;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private RadioButton RadioButtonShared;
        private RadioButton RadioButtonExclusive;
        private LinkLabel LinkLabelRefresh;
        private Button ButtonCancel;
        private Button ButtonConnect;
        private ComboBox ComboBoxReaders;
        private Label label1;
        private Label LabelProtocol;
        /// <summary>
        /// Used only by the refresh link to ask for the reader list to be reloaded.
        /// </summary>
        private CPcscConnection controller;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox4 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.LabelProtocol = new Label();
            this.groupBox1 = new GroupBox();
            this.RadioButtonShared = new RadioButton();
            this.RadioButtonExclusive = new RadioButton();
            this.LinkLabelRefresh = new LinkLabel();
            this.ButtonCancel = new Button();
            this.ButtonConnect = new Button();
            this.ComboBoxReaders = new ComboBox();
            this.label1 = new Label();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();

            this.groupBox4.Controls.Add(this.groupBox2);
            this.groupBox4.Controls.Add(this.groupBox1);
            this.groupBox4.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupBox4.ForeColor = Color.Black;
            this.groupBox4.Location = new Point(12, 65);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(326, 97);
            this.groupBox4.TabIndex = 18;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Connection Settings";

            this.groupBox2.Controls.Add(this.LabelProtocol);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.groupBox2.ForeColor = Color.Black;
            this.groupBox2.Location = new Point(150, 20);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(170, 68);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Protocol";

            this.LabelProtocol.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.LabelProtocol.Location = new Point(11, 20);
            this.LabelProtocol.Name = "LabelProtocol";
            this.LabelProtocol.Size = new Size(153, 40);
            this.LabelProtocol.TabIndex = 0;
            this.LabelProtocol.Text = "Mifare Classic cards uses T=CL protocol";

            this.groupBox1.Controls.Add(this.RadioButtonShared);
            this.groupBox1.Controls.Add(this.RadioButtonExclusive);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.groupBox1.ForeColor = Color.Black;
            this.groupBox1.Location = new Point(6, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(135, 68);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Share Modes ";

            this.RadioButtonShared.AutoSize = true;
            this.RadioButtonShared.Location = new Point(6, 20);
            this.RadioButtonShared.Name = "RadioButtonShared";
            this.RadioButtonShared.Size = new Size(59, 17);
            this.RadioButtonShared.TabIndex = 12;
            this.RadioButtonShared.TabStop = true;
            this.RadioButtonShared.Text = "Shared";
            this.RadioButtonShared.UseVisualStyleBackColor = true;
            this.RadioButtonShared.CheckedChanged += new EventHandler(this.RadioButtonShared_CheckedChanged);

            this.RadioButtonExclusive.AutoSize = true;
            this.RadioButtonExclusive.Location = new Point(6, 43);
            this.RadioButtonExclusive.Name = "RadioButtonExclusive";
            this.RadioButtonExclusive.Size = new Size(69, 17);
            this.RadioButtonExclusive.TabIndex = 11;
            this.RadioButtonExclusive.TabStop = true;
            this.RadioButtonExclusive.Text = "Exclusive";
            this.RadioButtonExclusive.UseVisualStyleBackColor = true;
            this.RadioButtonExclusive.CheckedChanged += new EventHandler(this.RadioButtonExclusive_CheckedChanged);

            this.LinkLabelRefresh.AutoSize = true;
            this.LinkLabelRefresh.Location = new Point(67, 39);
            this.LinkLabelRefresh.Name = "LinkLabelRefresh";
            this.LinkLabelRefresh.Size = new Size(102, 13);
            this.LinkLabelRefresh.TabIndex = 17;
            this.LinkLabelRefresh.TabStop = true;
            this.LinkLabelRefresh.Text = "Refresh Reader List";
            this.LinkLabelRefresh.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabelRefresh_LinkClicked);

            this.ButtonCancel.BackColor = SystemColors.Control;
            this.ButtonCancel.Location = new Point(255, 168);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new Size(83, 28);
            this.ButtonCancel.TabIndex = 16;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = false;
            this.ButtonCancel.Click += new EventHandler(this.ButtonCancel_Click);

            this.ButtonConnect.BackColor = SystemColors.Control;
            this.ButtonConnect.Location = new Point(162, 168);
            this.ButtonConnect.Name = "ButtonConnect";
            this.ButtonConnect.Size = new Size(87, 28);
            this.ButtonConnect.TabIndex = 15;
            this.ButtonConnect.Text = "Connect";
            this.ButtonConnect.UseVisualStyleBackColor = false;
            this.ButtonConnect.Click += new EventHandler(this.ButtonConnect_Click);

            this.ComboBoxReaders.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBoxReaders.FormattingEnabled = true;
            this.ComboBoxReaders.Location = new Point(69, 15);
            this.ComboBoxReaders.Name = "ComboBoxReaders";
            this.ComboBoxReaders.Size = new Size(269, 21);
            this.ComboBoxReaders.TabIndex = 14;

            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(51, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Reader:";

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Silver;
            this.ClientSize = new Size(349, 205);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.LinkLabelRefresh);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonConnect);
            this.Controls.Add(this.ComboBoxReaders);
            this.Controls.Add(this.label1);
            this.Name = "FormPcscConnection";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Connect to PC/SC-compliant Contactless Smartcard Reader";
            this.groupBox4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FormPcscConnection(CPcscConnection controller)
        {
            InitializeComponent();
            // Checking Shared here fires its CheckedChanged handler, so the default option is
            // shown in bold from the start.
            RadioButtonShared.Checked = true;
            this.DialogResult = DialogResult.None;
            this.controller = controller;
        }

        public bool IsNewConnection
        {
            set
            {
                // When false, the reader is fixed and the refresh link is hidden, while the share
                // mode stays editable.
                ComboBoxReaders.Enabled = value;
                LinkLabelRefresh.Visible = value;
                if (value) Text = "Connect to a PC/SC-compliant Contactless Smartcard Reader";
                else Text = "Specify the new connection settings";
            }
        }

        public string[] ListOfReaders
        {
            set
            {
                ComboBoxReaders.Items.Clear();
                // A null or empty array leaves the list empty, so a placeholder entry is added and
                // Connect is disabled. Index 0 therefore always exists when it is selected.
                if (value != null) foreach (string reader_name in value) ComboBoxReaders.Items.Add(reader_name);
                if (ComboBoxReaders.Items.Count == 0)
                {
                    ComboBoxReaders.Items.Add("No reader found");
                    ButtonConnect.Enabled = false;
                }
                else ButtonConnect.Enabled = true;
                ComboBoxReaders.SelectedIndex = 0;
            }
        }

        public string SelectedReader
        {
            // Returns the displayed text, which is the placeholder when no reader was found.
            // Connect is disabled in that case.
            get { return ComboBoxReaders.Text; }
            // The value is appended, not swapped in, and index 0 is selected. For example, with
            // "A" already listed, setting "B" still leaves "A" selected.
            set { ComboBoxReaders.Items.Add(value); ComboBoxReaders.SelectedIndex = 0; }
        }

        public SCARD_SHARE_MODE SelectedShareMode
        {
            get
            {
                // Any state other than Shared being checked is reported as Exclusive.
                if (RadioButtonShared.Checked) return SCARD_SHARE_MODE.Shared;
                else return SCARD_SHARE_MODE.Exclusive;
            }
            set
            {
                // Any value other than Shared, including other enum members, checks Exclusive.
                if (value == SCARD_SHARE_MODE.Shared) RadioButtonShared.Checked = true;
                else RadioButtonExclusive.Checked = true;
            }
        }

        private void ButtonConnect_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Accept;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Cancel;
            Close();
        }

        private void LinkLabelRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            controller.refreshReaderList();
        }

        private void RadioButtonShared_CheckedChanged(object sender, EventArgs e)
        {
            // A new Font is built from the current family and size to toggle bold. When the other
            // button in the group is checked, this one is unchecked and its handler sets it back
            // to regular.
            Font f = RadioButtonShared.Font;
            if (RadioButtonShared.Checked) RadioButtonShared.Font = new System.Drawing.Font(f.FontFamily, f.Size, System.Drawing.FontStyle.Bold);
            else RadioButtonShared.Font = new System.Drawing.Font(f.FontFamily, f.Size, System.Drawing.FontStyle.Regular);
        }

        private void RadioButtonExclusive_CheckedChanged(object sender, EventArgs e)
        {
            Font f = RadioButtonExclusive.Font;
            if (RadioButtonExclusive.Checked) RadioButtonExclusive.Font = new System.Drawing.Font(f.FontFamily, f.Size, System.Drawing.FontStyle.Bold);
            else RadioButtonExclusive.Font = new System.Drawing.Font(f.FontFamily, f.Size, System.Drawing.FontStyle.Regular);
        }
    }
}
