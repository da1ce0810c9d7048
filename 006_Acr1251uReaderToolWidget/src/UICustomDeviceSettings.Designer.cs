namespace Acr1251uReaderToolWidget
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class UICustomDeviceSettings
    {
        /// <summary>
        /// Builds the panel: a title bar over six tabs in DEVICE_SETTINGS_TABS order from
        /// Information, then LED, Buzzer, PICC Polling, PICC Parameters and NFC. Each setting has
        /// a Read and a Set link wired to the handlers of the two halves of this class.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ToolTipInfo = new ToolTip(this.components);
            this.ToolTipInfo.IsBalloon = false;
            this.ToolTipInfo.Popup += new PopupEventHandler(this.ToolTipInfo_Popup);
            this.SuspendLayout();

            this.label2 = new Label();
            this.label2.BackColor = Color.Firebrick;
            this.label2.BorderStyle = BorderStyle.FixedSingle;
            this.label2.Dock = DockStyle.Top;
            this.label2.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.label2.ForeColor = Color.White;
            this.label2.Size = new Size(503, 17);
            this.label2.Text = "Device Settings";

            this.panel2 = new Panel();
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Dock = DockStyle.Fill;
            this.TabControlSettings = new TabControl();
            this.TabControlSettings.Dock = DockStyle.Fill;
            this.TabControlSettings.Selected += new TabControlEventHandler(this.TabControlSettings_Selected);
            this.panel2.Controls.Add(this.TabControlSettings);

            // Information
            this.tabPageInformation = Page("Information");
            this.groupBox10 = Add(this.tabPageInformation, new GroupBox(), "Device Information", 6, 6, 470, 50);
            this.label11 = Add(this.groupBox10, new Label(), "Firmware Version:", 12, 22, 100, 15);
            this.LabelFirmwareVersion = Add(this.groupBox10, new Label(), "", 115, 22, 340, 15);

            // LED
            this.tabPageLEDSettings = Page("LED");
            this.groupBox1 = Add(this.tabPageLEDSettings, new GroupBox(), "LED State", 6, 6, 180, 150);
            this.groupBox4 = Add(this.groupBox1, new GroupBox(), "Green LED", 8, 18, 80, 70);
            this.RadioButtonGreenLedON = Radio(this.groupBox4, "ON", 8, 18);
            this.RadioButtonGreenLedOFF = Radio(this.groupBox4, "OFF", 8, 42);
            this.groupBox5 = Add(this.groupBox1, new GroupBox(), "Red LED", 92, 18, 80, 70);
            this.RadioButtonRedLedON = Radio(this.groupBox5, "ON", 8, 18);
            this.RadioButtonRedLedOFF = Radio(this.groupBox5, "OFF", 8, 42);
            this.LinkLabelReadLedStates = Link(this.groupBox1, "Read", 8, 100, this.LinkLabelGetLedStates_LinkClicked);
            this.LinkLabelSetLedStates = Link(this.groupBox1, "Set", 60, 100, this.LinkLabelSetLedStates_LinkClicked);
            this.groupBox6 = Add(this.tabPageLEDSettings, new GroupBox(), "LED Behavior", 192, 6, 284, 150);
            this.checkBoxCardOperationBlinkingLed = Check(this.groupBox6, "Card Operating Blinking LED", 8, 18);
            this.CheckBoxPiccPollingStatusLed = Check(this.groupBox6, "PICC Polling Status LED", 8, 38);
            this.CheckBoxPiccActivationStatusLed = Check(this.groupBox6, "PICC Activation Status LED", 8, 58);
            this.CheckBoxColorSelectRed = Check(this.groupBox6, "Color Select (Red)", 8, 78);
            this.CheckBoxColorSelectGreen = Check(this.groupBox6, "Color Select (Green)", 8, 98);
            this.LinkLabelReadBuzzerLedState = Link(this.groupBox6, "Read", 8, 124, this.LinkLabelReadLedBehaviour_LinkClicked);
            this.LinkLableSetBuzzerLedState = Link(this.groupBox6, "Set", 60, 124, this.LinkLableSetLedBehaviour_LinkClicked);

            // Buzzer
            this.tabPageBuzzerSettings = Page("Buzzer");
            this.groupBox9 = Add(this.tabPageBuzzerSettings, new GroupBox(), "Buzzer Duration", 6, 6, 180, 100);
            this.label7 = Add(this.groupBox9, new Label(), "Duration:", 8, 24, 55, 15);
            this.NumericDuration = Add(this.groupBox9, new NumericUpDown(), "", 65, 20, 55, 20);
            this.NumericDuration.Maximum = 255;
            this.NumericDuration.KeyPress += new KeyPressEventHandler(this.NumericDuration_KeyPress);
            this.NumericDuration.Leave += new EventHandler(this.NumericDuration_Leave);
            this.label8 = Add(this.groupBox9, new Label(), "x 10 ms", 124, 24, 50, 15);
            this.LinkLabelReadBuzzerDuration = Link(this.groupBox9, "Read", 8, 70, this.LinkLabelReadBuzzerDuration_LinkClicked);
            this.linkLabelSetBuzzerDuration = Link(this.groupBox9, "Set", 60, 70, this.linkLabelSetBuzzerDuration_LinkClicked);
            this.groupBox24 = Add(this.tabPageBuzzerSettings, new GroupBox(), "Buzzer Behavior", 192, 6, 284, 100);
            this.CheckBoxCardInsertRemoveBuzzer = Check(this.groupBox24, "Card Insertion and Removal Events", 8, 18);
            this.CheckBoxPn512ResetIndicationBuzzer = Check(this.groupBox24, "PN512 Reset Indication", 8, 38);
            this.linkLabel1 = Link(this.groupBox24, "Read", 8, 70, this.LinkLabelReadBuzzerBehaviour_LinkClicked);
            this.linkLabel2 = Link(this.groupBox24, "Set", 60, 70, this.LinkLabelSetBuzzerBehaviour_LinkClicked);

            // Automatic PICC polling
            this.tabPageAutomaticPolling = Page("PICC Polling");
            this.groupBox14 = Add(this.tabPageAutomaticPolling, new GroupBox(), "Automatic PICC Polling", 6, 6, 300, 150);
            this.CheckBoxAutoPICCPolling = Check(this.groupBox14, "Auto PICC Polling", 8, 18);
            this.CheckBoxTurnOffIfNoPicc = Check(this.groupBox14, "Turn Off Antenna Field if no PICC found", 8, 38);
            this.CheckBoxTurnOffIfPiccInactive = Check(this.groupBox14, "Turn Off Antenna Field if the PICC is inactive", 8, 58);
            this.CheckBoxActivateThePiccWhenDetected = Check(this.groupBox14, "Activate the PICC when detected", 8, 78);
            this.CheckBoxEnforceISO14443A = Check(this.groupBox14, "Enforce ISO 14443A Part 4", 8, 98);
            this.linkLabelGetAutoPICCPolling = Link(this.groupBox14, "Read", 8, 124, this.linkLabelGetAutoPICCPolling_LinkClicked);
            this.linkLabelSetAutoPICCPolling = Link(this.groupBox14, "Set", 60, 124, this.linkLabelSetAutoPICCPolling_LinkClicked);
            this.groupBox13 = Add(this.tabPageAutomaticPolling, new GroupBox(), "Polling Interval", 312, 6, 164, 150);
            this.RadioButton250ms = Radio(this.groupBox13, "250 ms", 8, 18);
            this.RadioButton500ms = Radio(this.groupBox13, "500 ms", 8, 42);
            this.RadioButton1sec = Radio(this.groupBox13, "1 sec", 8, 66);
            this.RadioButton25sec = Radio(this.groupBox13, "2.5 sec", 8, 90);

            // PICC operating parameters
            this.tabPagePiccOperatingParameter = Page("PICC Parameters");
            this.groupBox12 = Add(this.tabPagePiccOperatingParameter, new GroupBox(), "PICC Operating Parameters", 6, 6, 300, 150);
            this.CheckBoxIso14443TypeA = Check(this.groupBox12, "ISO 14443 Type A", 8, 18);
            this.CheckBoxIso14443TypeB = Check(this.groupBox12, "ISO 14443 Type B", 8, 38);
            this.CheckBoxFeliCa212Kbps = Check(this.groupBox12, "FeliCa 212 Kbps", 8, 58);
            this.CheckBoxFeliCa424Kbps = Check(this.groupBox12, "FeliCa 424 Kbps", 8, 78);
            this.CheckBoxTopaz = Check(this.groupBox12, "Topaz", 8, 98);
            this.LinkLabelGetOperatingParameters = Link(this.groupBox12, "Read", 8, 124, this.LinkLabelGetOperatingParameters_LinkClicked);
            this.LinkLabelSetOperatingParameters = Link(this.groupBox12, "Set", 60, 124, this.LinkLabelSetOperatingParameters_LinkClicked);

            // NFC
            this.TabPageNfc = Page("NFC");
            this.GroupBoxMode = Add(this.TabPageNfc, new GroupBox(), "Mode", 6, 6, 140, 70);
            this.RadioButtonCardReaderWriter = Add(this.GroupBoxMode, new RadioButton(), "Card Reader/Writer", 8, 18, 128, 20);
            this.RadioButtonCardReaderWriter.CheckedChanged += new EventHandler(this.RadioButtonCardReaderWriter_CheckedChanged);
            this.RadioButtonPeerToPeer = Add(this.GroupBoxMode, new RadioButton(), "Peer to Peer", 8, 42, 128, 20);
            this.RadioButtonPeerToPeer.CheckedChanged += new EventHandler(this.RadioButtonPerToPeer_CheckedChanged);
            this.GroupBoxPeerToPeer = Add(this.TabPageNfc, new GroupBox(), "Peer to Peer", 152, 6, 324, 150);
            this.GroupBoxPeerToPeer.Enabled = false;
            this.GroupBoxPeerToPeer.Enter += new EventHandler(this.GroupBoxPeerToPeer_Enter);
            this.RadioButtonInitiator = Add(this.GroupBoxPeerToPeer, new RadioButton(), "Initiator", 8, 18, 80, 20);
            this.RadioButtonInitiator.CheckedChanged += new EventHandler(this.RadioButtonInitiator_CheckedChanged);
            this.RadioButtonTarget = Add(this.GroupBoxPeerToPeer, new RadioButton(), "Target", 92, 18, 80, 20);
            this.RadioButtonTarget.CheckedChanged += new EventHandler(this.RadioButtonTarget_CheckedChanged);
            this.LabelTimeout = Add(this.GroupBoxPeerToPeer, new Label(), "Timeout:", 8, 46, 50, 15);
            this.NumericUpDownTimeout = Add(this.GroupBoxPeerToPeer, new NumericUpDown(), "", 60, 43, 65, 20);
            this.NumericUpDownTimeout.Maximum = 65535;
            this.NumericUpDownTimeout.KeyPress += new KeyPressEventHandler(this.NumericUpDownTimeout_KeyPress);
            this.NumericUpDownTimeout.Leave += new EventHandler(this.NumericUpDownTimeout_Leave);
            this.LinkLabelSetTimeout = Link(this.GroupBoxPeerToPeer, "Set Timeout", 130, 46, this.LinkLabelSetTimeout_LinkClicked);
            this.label1 = Add(this.GroupBoxPeerToPeer, new Label(), "Default:", 210, 46, 48, 15);
            this.LabelTimeoutValue = Add(this.GroupBoxPeerToPeer, new Label(), "0", 260, 46, 50, 15);
            this.PanelConnectionSpeed = Add(this.GroupBoxPeerToPeer, new Panel(), "", 4, 68, 316, 24);
            this.LabelSpeed = Add(this.PanelConnectionSpeed, new Label(), "Speed:", 4, 5, 50, 15);
            this.RadioButton106kbps = Radio(this.PanelConnectionSpeed, "106 kbps", 56, 2);
            this.RadioButton212kbps = Radio(this.PanelConnectionSpeed, "212 kbps", 140, 2);
            this.RadioButton424kbps = Radio(this.PanelConnectionSpeed, "424 kbps", 224, 2);
            this.PanelOperationMode = Add(this.GroupBoxPeerToPeer, new Panel(), "", 4, 94, 316, 24);
            this.LabelOperationMode = Add(this.PanelOperationMode, new Label(), "Mode:", 4, 5, 50, 15);
            this.RadioButtonPassive = Radio(this.PanelOperationMode, "Passive", 56, 2);
            this.RadioButtonActive = Radio(this.PanelOperationMode, "Active", 140, 2);
            this.LinkLabelSetConnectionMode = Link(this.GroupBoxPeerToPeer, "Set Connection Mode", 8, 126, this.LinkLabelSetConnectionMode_LinkClicked);

            this.TabControlSettings.TabPages.AddRange(new TabPage[] { this.tabPageInformation, this.tabPageLEDSettings, this.tabPageBuzzerSettings,
                this.tabPageAutomaticPolling, this.tabPagePiccOperatingParameter, this.TabPageNfc });

            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Font = new Font("Tahoma", 8.25F);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label2);
            this.Name = "UICustomDeviceSettings";
            this.Size = new Size(503, 238);
            this.ResumeLayout(false);
        }

        private static TabPage Page(string text)
        {
            TabPage page = new TabPage(text);
            page.UseVisualStyleBackColor = true;
            return page;
        }

        private static T Add<T>(Control parent, T control, string text, int x, int y, int width, int height) where T : Control
        {
            control.Text = text;
            control.Location = new Point(x, y);
            control.Size = new Size(width, height);
            parent.Controls.Add(control);
            return control;
        }

        private static CheckBox Check(Control parent, string text, int x, int y)
        {
            return Add(parent, new CheckBox(), text, x, y, 270, 20);
        }

        private RadioButton Radio(Control parent, string text, int x, int y)
        {
            RadioButton radio = Add(parent, new RadioButton(), text, x, y, 80, 20);
            radio.CheckedChanged += new EventHandler(this.RadioButton_CheckedChanged);
            return radio;
        }

        private static LinkLabel Link(Control parent, string text, int x, int y, LinkLabelLinkClickedEventHandler handler)
        {
            LinkLabel link = Add(parent, new LinkLabel(), text, x, y, 10 + 7 * text.Length, 15);
            link.LinkClicked += handler;
            return link;
        }
    }
}
