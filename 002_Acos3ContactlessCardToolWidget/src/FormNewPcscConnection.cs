/*
 * Collects the reader name, share mode and protocol for a PC/SC connection. The controller fills
 * the reader list through ListOfReaders and is asked to refresh it from the refresh link.
 * IsNewConnection switches the dialog between choosing a new reader and editing settings for a
 * fixed one. Connect and Cancel only record the choice in _response and close, so the caller reads
 * SelectedReader, SelectedShareMode and SelectedProtocol after the dialog returns.
 */
namespace Acos3ContactlessCardToolWidget
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using RALNONO.SmartCardReader.Pcsc;
    using RALNONO.Gui.Interfaces;
    using System.Reflection;
    using System.Resources;
    using RALNONO.Gui;

    public class FormNewPcscConnection : FormNotifier, ILocalizable
    {
        /************************************************************************
         * 
         * COMPONENT VARIABLES 
         * 
         ************************************************************************/
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ComboBoxReaders;
        private System.Windows.Forms.Button ButtonConnect;
        private System.Windows.Forms.Button ButtonCancel;
        private System.Windows.Forms.LinkLabel LinkLabelRefresh;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// T0 and T1 sit in groupBox2 and Shared and Exclusive in groupBox1, so checking one radio
        /// button clears its partner in the same box.
        /// </summary>
        private System.Windows.Forms.RadioButton RadioButtonT1;
        private System.Windows.Forms.RadioButton RadioButtonT0;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton RadioButtonShared;
        private System.Windows.Forms.RadioButton RadioButtonExclusive;
        
        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNewPcscConnection));
            this.label1 = new System.Windows.Forms.Label();
            this.ComboBoxReaders = new System.Windows.Forms.ComboBox();
            this.ButtonConnect = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.LinkLabelRefresh = new System.Windows.Forms.LinkLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.RadioButtonT1 = new System.Windows.Forms.RadioButton();
            this.RadioButtonT0 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RadioButtonShared = new System.Windows.Forms.RadioButton();
            this.RadioButtonExclusive = new System.Windows.Forms.RadioButton();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // ComboBoxReaders
            // 
            this.ComboBoxReaders.AccessibleDescription = null;
            this.ComboBoxReaders.AccessibleName = null;
            resources.ApplyResources(this.ComboBoxReaders, "ComboBoxReaders");
            this.ComboBoxReaders.BackgroundImage = null;
            this.ComboBoxReaders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxReaders.Font = null;
            this.ComboBoxReaders.FormattingEnabled = true;
            this.ComboBoxReaders.Name = "ComboBoxReaders";
            // 
            // ButtonConnect
            // 
            this.ButtonConnect.AccessibleDescription = null;
            this.ButtonConnect.AccessibleName = null;
            resources.ApplyResources(this.ButtonConnect, "ButtonConnect");
            this.ButtonConnect.BackColor = System.Drawing.SystemColors.Control;
            this.ButtonConnect.BackgroundImage = null;
            this.ButtonConnect.Font = null;
            this.ButtonConnect.Name = "ButtonConnect";
            this.ButtonConnect.UseVisualStyleBackColor = false;
            this.ButtonConnect.Click += new System.EventHandler(this.ButtonConnect_Click);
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
            // LinkLabelRefresh
            // 
            this.LinkLabelRefresh.AccessibleDescription = null;
            this.LinkLabelRefresh.AccessibleName = null;
            resources.ApplyResources(this.LinkLabelRefresh, "LinkLabelRefresh");
            this.LinkLabelRefresh.Font = null;
            this.LinkLabelRefresh.Name = "LinkLabelRefresh";
            this.LinkLabelRefresh.TabStop = true;
            this.LinkLabelRefresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelRefresh_LinkClicked);
            // 
            // groupBox4
            // 
            this.groupBox4.AccessibleDescription = null;
            this.groupBox4.AccessibleName = null;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackgroundImage = null;
            this.groupBox4.Controls.Add(this.groupBox2);
            this.groupBox4.Controls.Add(this.groupBox1);
            this.groupBox4.ForeColor = System.Drawing.Color.Black;
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.RadioButtonT1);
            this.groupBox2.Controls.Add(this.RadioButtonT0);
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // RadioButtonT1
            // 
            this.RadioButtonT1.AccessibleDescription = null;
            this.RadioButtonT1.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonT1, "RadioButtonT1");
            this.RadioButtonT1.BackgroundImage = null;
            this.RadioButtonT1.Font = null;
            this.RadioButtonT1.Name = "RadioButtonT1";
            this.RadioButtonT1.TabStop = true;
            this.RadioButtonT1.UseVisualStyleBackColor = true;
            this.RadioButtonT1.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // RadioButtonT0
            // 
            this.RadioButtonT0.AccessibleDescription = null;
            this.RadioButtonT0.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonT0, "RadioButtonT0");
            this.RadioButtonT0.BackgroundImage = null;
            this.RadioButtonT0.Font = null;
            this.RadioButtonT0.Name = "RadioButtonT0";
            this.RadioButtonT0.TabStop = true;
            this.RadioButtonT0.UseVisualStyleBackColor = true;
            this.RadioButtonT0.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.RadioButtonShared);
            this.groupBox1.Controls.Add(this.RadioButtonExclusive);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // RadioButtonShared
            // 
            this.RadioButtonShared.AccessibleDescription = null;
            this.RadioButtonShared.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonShared, "RadioButtonShared");
            this.RadioButtonShared.BackgroundImage = null;
            this.RadioButtonShared.Font = null;
            this.RadioButtonShared.Name = "RadioButtonShared";
            this.RadioButtonShared.TabStop = true;
            this.RadioButtonShared.UseVisualStyleBackColor = true;
            this.RadioButtonShared.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // RadioButtonExclusive
            // 
            this.RadioButtonExclusive.AccessibleDescription = null;
            this.RadioButtonExclusive.AccessibleName = null;
            resources.ApplyResources(this.RadioButtonExclusive, "RadioButtonExclusive");
            this.RadioButtonExclusive.BackgroundImage = null;
            this.RadioButtonExclusive.Font = null;
            this.RadioButtonExclusive.Name = "RadioButtonExclusive";
            this.RadioButtonExclusive.TabStop = true;
            this.RadioButtonExclusive.UseVisualStyleBackColor = true;
            this.RadioButtonExclusive.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // FormNewPcscConnection
            // 
            this.AcceptButton = this.ButtonConnect;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.LinkLabelRefresh);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonConnect);
            this.Controls.Add(this.ComboBoxReaders);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormNewPcscConnection";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormNewPcscConnection_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /************************************************************************
         * 
         * CLASS-LEVEL VARIABLES 
         * 
         ************************************************************************/
        private CPcscConnection _controller;
        /// <summary>
        /// Its initializer does not run the IsNewConnection setter, so the refresh link, combo box
        /// and title match this value only once the property is assigned.
        /// </summary>
        private bool _isNewConnection = true;
        
        /* Localization Support */
        private ResourceManager locRM = new ResourceManager("Acos3ContactlessCardToolWidget.UIMessages", Assembly.GetExecutingAssembly());

        public FormNewPcscConnection(CPcscConnection controller)
        {
            InitializeComponent();

            // Cancel is the form's starting DialogResult; the buttons record the user's choice in
            // _response and leave DialogResult unchanged.
            DialogResult = DialogResult.Cancel;

            // The CheckedChanged handlers are already wired by InitializeComponent, so these
            // defaults of Shared and T0 are also shown in bold.
            RadioButtonShared.Checked = true;
            RadioButtonT0.Checked = true;
            this._controller = controller;

            /* By default, make it not enabled. */
            ComboBoxReaders.Enabled = false;
        }

        /************************************************************************
         * 
         * PROPERTIES 
         * 
         ************************************************************************/
        public bool IsNewConnection
        {
            get { return _isNewConnection; }
            set
            {   _isNewConnection = value;
                if (value == true)
                {
                    LinkLabelRefresh.Visible = true;
                    ComboBoxReaders.Enabled = true;
                    Text = locRM.GetString("NewPCSCConnection");
                }
                else
                {
                    LinkLabelRefresh.Visible = false;
                    // Editing settings keeps the reader fixed: the combo box is locked and the
                    // refresh link hidden, leaving only share mode and protocol to change.
                    ComboBoxReaders.Enabled = false;
                    Text = locRM.GetString("Changeconnectionsettings");
                }
            }
        }

        public string[] ListOfReaders
        {
            // Replaces all items with the given names; a null or empty array leaves a localized
            // placeholder as the only item and disables both the combo box and Connect, so the
            // index 0 selected below always exists.
            set
            {
                // Clear existing items
                ComboBoxReaders.Items.Clear();

                //initialize combobox with elements of value
                if (value != null)
                {
                    foreach (string reader in value)
                    {
                        ComboBoxReaders.Items.Add(reader);
                    }
                }

                if (ComboBoxReaders.Items.Count <= 0)
                {
                    ComboBoxReaders.Items.Add(locRM.GetString("NoReadersAvailable"));
                    ComboBoxReaders.Enabled = false;
                    ButtonConnect.Enabled = false;
                }


                else
                {
                    ComboBoxReaders.Enabled = true;
                    ButtonConnect.Enabled = true;
                }

                //select first element on combobox
                ComboBoxReaders.SelectedIndex = 0;
            }
        }

        public string SelectedReader
        {
            get { return ComboBoxReaders.Text; }
            // Adds value only when the list is empty; otherwise value is ignored and the first
            // item is selected, so with items A and B, setting B selects A.
            set
            {
                if (ComboBoxReaders.Items.Count == 0)
                    ComboBoxReaders.Items.Add(value);

                ComboBoxReaders.SelectedIndex = 0; 
            }
        }

        public SCARD_PROTOCOL SelectedProtocol
        {
            get
            {
                // Returns Undefined only when neither T0 nor T1 is checked.
                if (RadioButtonT0.Checked)
                    return SCARD_PROTOCOL.T0;
                else if (RadioButtonT1.Checked)
                    return SCARD_PROTOCOL.T1;
                else
                    return SCARD_PROTOCOL.Undefined;
            }
            set
            {
                switch (value)
                {
                    case SCARD_PROTOCOL.T0:
                        RadioButtonT0.Checked = true;
                        break;
                    case SCARD_PROTOCOL.T1:
                        RadioButtonT1.Checked = true;
                        break;
                    // Any protocol other than T0 or T1 checks T0.
                    default:
                        RadioButtonT0.Checked = true;
                        break;
                }
            }
        }
        
        public SCARD_SHARE_MODE SelectedShareMode
        {
            get
            {
                // Any state other than Shared being checked reads as Exclusive.
                if (RadioButtonShared.Checked)
                    return SCARD_SHARE_MODE.Shared;
                else
                    return SCARD_SHARE_MODE.Exclusive;
            }
            set
            {
                switch (value)
                {
                    case SCARD_SHARE_MODE.Shared:
                        RadioButtonShared.Checked = true;
                        break;
                    // Every value except Shared checks Exclusive.
                    default:
                        RadioButtonExclusive.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Write-only; replaces the controller given to the constructor, which the refresh link
        /// then uses.
        /// </summary>
        public CPcscConnection Controller
        {
            set { _controller = value; }
        }
        /************************************************************************
         * 
         * EVENT HANDLERS
         * 
         ************************************************************************/
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Cancel;
            Close();
        }

        private void ButtonConnect_Click(object sender, EventArgs e)
        {
            _response = USER_RESPONSE.Accept;
            Close();
        }

        private void LinkLabelRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog does not touch the combo box here; its items change only through
            // ListOfReaders.
            _controller.RefreshReaderList();
        }

        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Wired only to the four radio buttons, so the cast holds. Unchecking also raises this
            // event, so the button losing the check goes back to regular style while its partner
            // turns bold.
            RadioButton radioButton = (RadioButton)sender;
            Font font = radioButton.Font;
            // A new Font is built from the current family and size because a font's style cannot
            // be changed in place.
            if (radioButton.Checked)
                radioButton.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
            else
                radioButton.Font = new Font(font.FontFamily, font.Size, FontStyle.Regular);
        }

        private void FormNewPcscConnection_Load(object sender, EventArgs e)
        {

        }

        /************************************************************************
         * 
         * ILocalizable Implementation 
         * 
         ************************************************************************/
        public void changeLanguage()
        {
            // Layout is suspended while every control reapplies its resources so layout runs once
            // after all of them change, and the wait cursor shows during the lookup.
            SuspendLayout();

            Cursor = Cursors.WaitCursor;

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNewPcscConnection));
            AfcExtensionMethod.localize(this.Controls, resources);
            

            Cursor = Cursors.Default;

            ResumeLayout();
        }
    }
}
