/*
 * A tabbed WinForms settings panel for a smart card reader that shows the firmware version and
 * lets the user view and edit LED states, LED and buzzer behaviour, buzzer duration, PICC
 * card-type detection, automatic PICC polling and NFC connection mode. The link-label click
 * handlers do no device work themselves; each forwards to the CDeviceSettings controller, which
 * must be supplied through the Controller property before any link is clicked. The Selected*
 * properties are the bridge between the controls and the library's value types: getters build a
 * value object from the checkboxes and radio buttons, and setters push a value object back into
 * them. The constructor attaches a tooltip text to each relevant control before wiring the tooltip
 * handler. Reset returns most controls, the selected tab and the NFC controls to their defaults.
 */
namespace Acr1251uReaderToolWidget
{
    using RALNONO.SmartCardReader.Pcsc.Acr1251u;
    using RALNONO.Utilities;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public partial class UICustomDeviceSettings : UserControl
    {
        /// <summary>
        /// Index of the settings tab to show. The constructor and Reset set it to Information and
        /// select the matching page, while the SelectedTab setter only stores the value and does
        /// not switch the visible tab.
        /// </summary>
        private DEVICE_SETTINGS_TABS _selectedTab;
        private Panel panel2;
        private Label label2;
        private ToolTip ToolTipInfo;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private LinkLabel linkLabel3;
        private TabControl TabControlSettings;
        private TabPage tabPageInformation;
        private Panel PanelInformation;
        private GroupBox groupBox10;
        private Label LabelFirmwareVersion;
        private Label label11;
        private TabPage tabPageLEDSettings;
        private Panel panel3;
        private GroupBox groupBox6;
        private LinkLabel LinkLabelSetLedStates;
        private LinkLabel LinkLabelReadLedStates;
        private LinkLabel LinkLableSetBuzzerLedState;
        private LinkLabel LinkLabelReadBuzzerLedState;
        private CheckBox CheckBoxPiccActivationStatusLed;
        private CheckBox CheckBoxPiccPollingStatusLed;
        private CheckBox CheckBoxPn512ResetIndicationBuzzer;
        private TabPage tabPageBuzzerSettings;
        private Panel panel4;
        private TabPage tabPageAutomaticPolling;
        private TabPage tabPage2;
        private Panel panel7;
        private GroupBox groupBox24;
        private LinkLabel linkLabel4;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private TabPage tabPage4;
        private Panel panel11;
        private GroupBox groupBox25;
        private Label label20;
        private Label label21;
        private LinkLabel linkLabel5;
        private GroupBox groupBox26;
        private LinkLabel linkLabel6;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private LinkLabel linkLabel7;
        private GroupBox groupBox27;
        private Label label22;
        private Label label23;
        private LinkLabel linkLabel8;
        private LinkLabel linkLabel9;
        private TabPage tabPage7;
        private Panel panel14;
        private GroupBox groupBox28;
        private LinkLabel linkLabel10;
        private LinkLabel linkLabel11;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private GroupBox groupBox29;
        private GroupBox groupBox30;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private LinkLabel linkLabel12;
        private GroupBox groupBox31;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private LinkLabel linkLabel13;
        private TabPage tabPage8;
        private Panel panel15;
        private GroupBox groupBox32;
        private LinkLabel linkLabel14;
        private LinkLabel linkLabel15;
        private CheckBox checkBox5;
        private GroupBox groupBox33;
        private NumericUpDown numericUpDown1;
        private Button button1;
        private Button button2;
        private Label label24;
        private Label label25;
        private TabPage tabPage9;
        private Panel panel16;
        private GroupBox groupBox34;
        private LinkLabel linkLabel16;
        private CheckBox checkBox6;
        private LinkLabel linkLabel17;
        private CheckBox checkBox7;
        private CheckBox checkBox8;
        private CheckBox checkBox9;
        private CheckBox checkBox10;
        private CheckBox checkBox11;
        private CheckBox checkBox12;
        private GroupBox groupBox35;
        private RadioButton radioButton7;
        private RadioButton radioButton8;
        private GroupBox groupBox36;
        private CheckBox checkBox13;
        private LinkLabel linkLabel18;
        private CheckBox checkBox14;
        private LinkLabel linkLabel19;
        private TabPage tabPage10;
        private Panel panel17;
        private GroupBox groupBox37;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private GroupBox groupBox38;
        private Label label30;
        private Label label31;
        private Label label32;
        private Label label33;
        private Panel panel18;
        private LinkLabel linkLabel20;
        private LinkLabel linkLabel21;
        private LinkLabel linkLabel22;
        private TabPage tabPage11;
        private Panel panel19;
        private GroupBox groupBox39;
        private RadioButton radioButton9;
        private RadioButton radioButton10;
        private RadioButton radioButton11;
        private RadioButton radioButton12;
        private GroupBox groupBox40;
        private RadioButton radioButton13;
        private RadioButton radioButton14;
        private RadioButton radioButton15;
        private RadioButton radioButton16;
        private Panel panel20;
        private LinkLabel linkLabel23;
        private LinkLabel linkLabel24;
        private TabPage tabPage12;
        private Panel panel21;
        private GroupBox groupBox41;
        private LinkLabel linkLabel25;
        private LinkLabel linkLabel26;
        private CheckBox checkBox15;
        private CheckBox checkBox16;
        private CheckBox checkBox17;
        private GroupBox groupBox42;
        private LinkLabel linkLabel27;
        private LinkLabel linkLabel28;
        private CheckBox checkBox18;
        private TabPage tabPage13;
        private Panel panel22;
        private GroupBox groupBox43;
        private LinkLabel linkLabel29;
        private LinkLabel linkLabel30;
        private CheckBox checkBox19;
        private CheckBox checkBox20;
        private GroupBox groupBox44;
        private LinkLabel linkLabel31;
        private LinkLabel linkLabel32;
        private TextBox textBox1;
        private TextBox textBox2;
        private Label label34;
        private Label label35;
        private TabPage tabPage14;
        private GroupBox groupBox45;
        private LinkLabel linkLabel33;
        private Label label36;
        private LinkLabel linkLabel34;
        private TextBox textBox3;
        private Label label37;
        private TextBox textBox4;
        private GroupBox groupBox46;
        private LinkLabel linkLabel35;
        private LinkLabel linkLabel36;
        private TabPage tabPagePiccOperatingParameter;
        private CheckBox CheckBoxCardInsertRemoveBuzzer;
        private CheckBox checkBoxCardOperationBlinkingLed;
        private GroupBox groupBox1;
        private GroupBox groupBox4;
        private RadioButton RadioButtonGreenLedOFF;
        private RadioButton RadioButtonGreenLedON;
        private GroupBox groupBox5;
        private RadioButton RadioButtonRedLedOFF;
        private RadioButton RadioButtonRedLedON;
        private Panel panel6;
        private Panel panel8;
        private GroupBox groupBox14;
        private CheckBox CheckBoxTurnOffIfPiccInactive;
        private CheckBox CheckBoxTurnOffIfNoPicc;
        private CheckBox CheckBoxEnforceISO14443A;
        private CheckBox CheckBoxAutoPICCPolling;
        private GroupBox groupBox13;
        private RadioButton RadioButton25sec;
        private RadioButton RadioButton1sec;
        private RadioButton RadioButton500ms;
        private RadioButton RadioButton250ms;
        private LinkLabel linkLabelSetAutoPICCPolling;
        private LinkLabel linkLabelGetAutoPICCPolling;
        private Panel panel26;
        private GroupBox groupBox12;
        private CheckBox CheckBoxIso14443TypeB;
        private LinkLabel LinkLabelSetOperatingParameters;
        private CheckBox CheckBoxIso14443TypeA;
        private LinkLabel LinkLabelGetOperatingParameters;
        private GroupBox groupBox9;
        private LinkLabel linkLabelSetBuzzerDuration;
        private NumericUpDown NumericDuration;
        private Label label7;
        private Label label8;
        private LinkLabel LinkLabelReadBuzzerDuration;
        private CheckBox CheckBoxActivateThePiccWhenDetected;
        private CheckBox CheckBoxTopaz;
        private CheckBox CheckBoxFeliCa424Kbps;
        private CheckBox CheckBoxFeliCa212Kbps;
        private CheckBox CheckBoxColorSelectGreen;
        private CheckBox CheckBoxColorSelectRed;
        private TabPage TabPageNfc;
        private Panel panel1;
        private GroupBox GroupBoxMode;
        private GroupBox GroupBoxPeerToPeer;
        private RadioButton RadioButtonPeerToPeer;
        private RadioButton RadioButtonCardReaderWriter;
        private RadioButton RadioButtonTarget;
        private RadioButton RadioButtonInitiator;
        private LinkLabel LinkLabelSetConnectionMode;
        private NumericUpDown NumericUpDownTimeout;
        private LinkLabel LinkLabelSetTimeout;
        private Label LabelTimeout;
        private Label label1;
        private Panel PanelOperationMode;
        private Label LabelOperationMode;
        private RadioButton RadioButtonPassive;
        private RadioButton RadioButtonActive;
        private Panel PanelConnectionSpeed;
        private RadioButton RadioButton106kbps;
        private RadioButton RadioButton424kbps;
        private RadioButton RadioButton212kbps;
        private Label LabelSpeed;
        private Label label3;
        /// <summary>
        /// NFC mode value kept by this panel alongside the mode radio buttons.
        /// </summary>
        private NFC_MODE nfcMode;
        private Label LabelTimeoutValue;
        /// <summary>
        /// Target of every link-label handler below. It stays null until the Controller setter
        /// runs, so the setter has to be called before the user can click any link.
        /// </summary>
        private CDeviceSettings controller = null;
        /// <summary>
        /// Session built with a null argument when the control is created, before the constructor
        /// body runs.
        /// </summary>
        private Session session = new Session(null);
        /// <summary>
        /// Message text for the NFC mode, starting empty.
        /// </summary>
        private string modeMessage = "";
        private IContainer components = null;

        /// <summary>
        /// Builds the controls, clears the firmware label, opens the Information tab and attaches a
        /// tooltip text to each control before wiring tooltips.
        /// </summary>
        public UICustomDeviceSettings()
        {
            // Must run first because it creates every control the following lines touch; moving
            // any assignment above it would dereference a null field.
            this.InitializeComponent();
            // Starts blank so no firmware text appears until SelectedFirmwareVersion supplies one.
            this.LabelFirmwareVersion.Text = string.Empty;
            this._selectedTab = DEVICE_SETTINGS_TABS.Information;
            // The enum value is cast straight to a tab index, so the order of DEVICE_SETTINGS_TABS
            // has to match the order of pages in TabControlSettings; for example, Information must
            // equal the index of the Information page.
            this.TabControlSettings.SelectTab((int) this._selectedTab);
            // Each Tag string has a heading, a pipe character, then the body text, and the tooltip
            // handler is wired only after all of them are assigned.
            this.LabelFirmwareVersion.Tag = "Firmware Version|The current Firmware Version of the device";
            // The tag is placed on the first child control inside the NumericUpDown rather than on
            // the NumericUpDown itself.
            this.NumericDuration.Controls[0].Tag = "Buzzer Duration|Turn on the buzzer for the specified duration. Accepted value is from 0 to 255.";
            this.RadioButtonGreenLedOFF.Tag = "LED Status|Turn OFF Green LED";
            this.RadioButtonGreenLedON.Tag = "LED Status|Turn ON Green LED";
            this.RadioButtonRedLedOFF.Tag = "LED Status|Turn OFF Red LED";
            this.RadioButtonRedLedON.Tag = "LED Status|Turn ON Red LED";
            this.checkBoxCardOperationBlinkingLed.Tag = "Card Operating Blinking|The Green/Red LED will blink when a card is accessed";
            this.CheckBoxPiccPollingStatusLed.Tag = "PICC Polling Status|The Green/Red LED state set to ON. It will blink every 1.5 to 2 seconds to indicate polling for a PICC card";
            this.CheckBoxPiccActivationStatusLed.Tag = "PICC Activation Status|The Green/Red LED will lit up when a card is presented";
            this.CheckBoxCardInsertRemoveBuzzer.Tag = "Card Insertion and Removal|The buzzer will sound when a card is detected or removed";
            this.CheckBoxPn512ResetIndicationBuzzer.Tag = "PN512 Reset Indication|The buzzer will sound when the PN512 is reset";
            this.CheckBoxColorSelectRed.Tag = "Color Select (Red)|Red LED is selected for PICC interface";
            this.CheckBoxColorSelectGreen.Tag = "Color Select (Green)|Green LED is selected for PICC interface";
            this.RadioButton250ms.Tag = "Polling Interval|The PICC interface will poll for a tag every 250ms";
            this.RadioButton500ms.Tag = "Polling Interval|The PICC interface will poll for a tag every 500ms";
            this.RadioButton1sec.Tag = "Polling Interval|The PICC interface will poll for a tag every 1sec";
            this.RadioButton25sec.Tag = "Polling Interval|The PICC interface will poll for a tag every 2.5sec";
            this.CheckBoxAutoPICCPolling.Tag = "Auto PICC Polling|The reader will automatically poll for a contactless tag";
            this.CheckBoxTurnOffIfNoPicc.Tag = "Turn OFF Antenna|Turn OFF Antenna Field if no PICC found";
            this.CheckBoxTurnOffIfPiccInactive.Tag = "Turn OFF Antenna|Turn OFF Antenna Field if the PICC is inactive";
            this.CheckBoxActivateThePiccWhenDetected.Tag = "Activate PICC|Activate the PICC when card is detected";
            this.CheckBoxEnforceISO14443A.Tag = "Enforce ISO14443A Part 4|Activate the PICC when ISO14443A Part 4 card is detected";
            this.CheckBoxIso14443TypeA.Tag = "ISO 14443 Type A|Enable the reader to detect ISO-14443 Type A tags";
            this.CheckBoxIso14443TypeB.Tag = "ISO 14443 Type B|Enable the reader to detect ISO-14443 Type B tags";
            this.CheckBoxFeliCa212Kbps.Tag = "FeliCa 212 Kbps|Enable the reader to detect FeliCa 212 Kbps tags";
            this.CheckBoxFeliCa424Kbps.Tag = "FeliCa 424 Kbps|Enable the reader to detect FeliCa 424 Kbps tags";
            this.CheckBoxTopaz.Tag = "Topaz|Enable the reader to detect Topaz tags";
            this.RadioButtonCardReaderWriter.Tag = "Card Reader/Writer Mode|Enable the reader to perform card reader and writer functions";
            this.RadioButtonPeerToPeer.Tag = "Peer to Peer| Enable the reader to perform communication between two NFC enabled devices";
            this.RadioButtonInitiator.Tag = "Initiator Mode|Enable the reader to act as the master in the communication";
            this.RadioButtonTarget.Tag = "Target Mode|Enable the reader to act as the slave in the communication";
            this.LabelTimeoutValue.Tag = "Timeout|Waiting time for the peer to respond";
            this.LinkLabelSetConnectionMode.Tag = "Set Connection Mode|Sets the NFC operation mode of the device. Check the NDEF Tool to send and receive data to another NFC device";
            this.RadioButton106kbps.Tag = "106 kbps|Set the communication speed to 106 kbps";
            this.RadioButton212kbps.Tag = "212 kbps|Set the communication speed to 212 kbps";
            this.RadioButton424kbps.Tag = "424 kbps|Set the communication speed to 424 kbps";
            this.RadioButtonPassive.Tag = "Passive Mode|Only the Initiator generates power";
            this.RadioButtonActive.Tag = "Active Mode|Both the Initiator and Target generates power";
            // Runs last so that every Tag string above is already in place when the tooltip
            // handler is attached to this control.
            ToolTipsHandler.wireToolTipHandler(this.ToolTipInfo, this);
        }

        /// <summary>
        /// Reads the current LED states through the controller. It acts on a left click only, and
        /// all the link handlers below follow the same rule.
        /// </summary>
        private void LinkLabelGetLedStates_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.controller.getLedStates();
            }
        }

        private void LinkLabelSetLedStates_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.controller.setLedStates();
            }
        }

        /// <summary>
        /// LED behaviour and buzzer behaviour share one controller call, so reading either one
        /// fetches both together.
        /// </summary>
        private void LinkLabelReadLedBehaviour_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.controller.getLedAndBuzzerSettings();
            }
        }

        /// <summary>
        /// Writes LED and buzzer behaviour together through the same controller call that
        /// LinkLabelSetBuzzerBehaviour_LinkClicked uses.
        /// </summary>
        private void LinkLableSetLedBehaviour_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.controller.setLedAndBuzzerSettings();
            }
        }

        /// <summary>
        /// Uses the same combined read as LinkLabelReadLedBehaviour_LinkClicked, because buzzer
        /// behaviour and LED behaviour travel together.
        /// </summary>
        private void LinkLabelReadBuzzerBehaviour_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.controller.getLedAndBuzzerSettings();
            }
        }

        /// <summary>
        /// Sends the buzzer duration through the controller; the value the user typed is exposed by
        /// SelectedBuzzerDuration.
        /// </summary>
        private void linkLabelSetBuzzerDuration_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.controller.setBuzzerDuration();
            }
        }

        private void LinkLabelReadBuzzerDuration_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.controller.readBuzzerDuration();
            }
        }

        /// <summary>
        /// Uses the same combined write as LinkLableSetLedBehaviour_LinkClicked, so the LED
        /// behaviour checkboxes are applied along with the buzzer checkboxes.
        /// </summary>
        private void LinkLabelSetBuzzerBehaviour_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.controller.setLedAndBuzzerSettings();
            }
        }

        /// <summary>
        /// Reads the card types the reader detects through the controller; the matching checkboxes
        /// are exposed by SelectedPiccOperatingParameters.
        /// </summary>
        private void LinkLabelGetOperatingParameters_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.controller.getPiccOperatingParameters();
            }
        }

        private void LinkLabelSetOperatingParameters_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.controller.setPiccOperatingParameters();
            }
        }

        /// <summary>
        /// Reads automatic polling settings through the controller; the matching controls are
        /// exposed by SelectedAutomaticPiccPolling.
        /// </summary>
        private void linkLabelGetAutoPICCPolling_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.controller.getAutomaticPiccPolling();
            }
        }

        private void linkLabelSetAutoPICCPolling_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.controller.setAutomaticPiccPolling();
            }
        }

        /// <summary>
        /// Write-only property: it stores the controller reference and offers no getter.
        /// </summary>
        public CDeviceSettings Controller
        {
            set
            {
                this.controller = value;
            }
        }

        /// <summary>
        /// The getter and setter only read and write the field; assigning here does not change the
        /// visible tab page.
        /// </summary>
        public DEVICE_SETTINGS_TABS SelectedTab
        {
            get
            {
                return this._selectedTab;
            }
            set
            {
                this._selectedTab = value;
            }
        }

        /// <summary>
        /// Maps the two pairs of ON/OFF radio buttons to a LedStates value and back.
        /// </summary>
        public LedStates SelectedLedStates
        {
            get
            {
                LedStates states = new LedStates();
                // Only an explicit OFF selection gives OFF; if neither Green radio is checked, the
                // getter still reports Green as ON. Red works the same way.
                if (this.RadioButtonGreenLedOFF.Checked)
                {
                    states.Green = LED_STATE.OFF;
                }
                else
                {
                    states.Green = LED_STATE.ON;
                }
                if (this.RadioButtonRedLedOFF.Checked)
                {
                    states.Red = LED_STATE.OFF;
                }
                else
                {
                    states.Red = LED_STATE.ON;
                }
                return states;
            }
            set
            {
                // Any state other than OFF checks the ON radio, so a value that is neither OFF nor
                // ON appears as ON.
                if (value.Green == LED_STATE.OFF)
                {
                    this.RadioButtonGreenLedOFF.Checked = true;
                    // Refresh forces the OFF radio to repaint right away instead of waiting for
                    // the next paint cycle.
                    this.RadioButtonGreenLedOFF.Refresh();
                }
                else
                {
                    this.RadioButtonGreenLedON.Checked = true;
                }
                if (value.Red == LED_STATE.OFF)
                {
                    this.RadioButtonRedLedOFF.Checked = true;
                }
                else
                {
                    this.RadioButtonRedLedON.Checked = true;
                }
            }
        }

        /// <summary>
        /// Maps seven behaviour checkboxes one-to-one onto LedAndBuzzerBehavior flags and back,
        /// with no check for conflicting combinations; for example, both colour-select boxes can be
        /// true at the same time.
        /// </summary>
        public LedAndBuzzerBehavior SelectedLedBuzzerBehavior
        {
            get
            {
                LedAndBuzzerBehavior behavior = new LedAndBuzzerBehavior {
                    EnableCardOperatingBlinkingLED = this.checkBoxCardOperationBlinkingLed.Checked,
                    EnablePICCPollingStatusLED = this.CheckBoxPiccPollingStatusLed.Checked,
                    EnablePICCActivationStatusLED = this.CheckBoxPiccActivationStatusLed.Checked,
                    EnableCardInsertionAndRemovalEventsBuzzer = this.CheckBoxCardInsertRemoveBuzzer.Checked,
                    EnablePN512ResetIndicationBuzzer = this.CheckBoxPn512ResetIndicationBuzzer.Checked,
                    EnableColorSelectRed = this.CheckBoxColorSelectRed.Checked,
                    EnableColorSelectGreen = this.CheckBoxColorSelectGreen.Checked
                };
                return behavior;
            }
            set
            {
                this.checkBoxCardOperationBlinkingLed.Checked = value.EnableCardOperatingBlinkingLED;
                this.CheckBoxPiccPollingStatusLed.Checked = value.EnablePICCPollingStatusLED;
                this.CheckBoxPiccActivationStatusLed.Checked = value.EnablePICCActivationStatusLED;
                this.CheckBoxCardInsertRemoveBuzzer.Checked = value.EnableCardInsertionAndRemovalEventsBuzzer;
                this.CheckBoxPn512ResetIndicationBuzzer.Checked = value.EnablePN512ResetIndicationBuzzer;
                this.CheckBoxColorSelectRed.Checked = value.EnableColorSelectRed;
                this.CheckBoxColorSelectGreen.Checked = value.EnableColorSelectGreen;
            }
        }

        public byte SelectedBuzzerDuration
        {
            get
            {
                // Convert.ToByte on a decimal rounds to the nearest whole number, with ties going
                // to the even number, so 2.5 becomes 2 and 3.5 becomes 4. A value above 255 throws
                // OverflowException.
                return Convert.ToByte(this.NumericDuration.Value);
            }
            set
            {
                // The byte widens to decimal implicitly, and NumericUpDown throws
                // ArgumentOutOfRangeException if the value lies outside the control's Minimum and
                // Maximum.
                this.NumericDuration.Value = value;
            }
        }

        /// <summary>
        /// Maps the five card-type detection checkboxes onto PiccParameters flags and back; each
        /// flag follows one checkbox.
        /// </summary>
        public PiccParameters SelectedPiccOperatingParameters
        {
            get
            {
                PiccParameters parameters = new PiccParameters {
                    DetectIso14443TypeA = this.CheckBoxIso14443TypeA.Checked,
                    DetectIso14443TypeB = this.CheckBoxIso14443TypeB.Checked,
                    DetectFeliCa212K = this.CheckBoxFeliCa212Kbps.Checked,
                    DetectFeliCa424K = this.CheckBoxFeliCa424Kbps.Checked,
                    DetectTopaz = this.CheckBoxTopaz.Checked
                };
                return parameters;
            }
            set
            {
                this.CheckBoxIso14443TypeA.Checked = value.DetectIso14443TypeA;
                this.CheckBoxIso14443TypeB.Checked = value.DetectIso14443TypeB;
                this.CheckBoxFeliCa212Kbps.Checked = value.DetectFeliCa212K;
                this.CheckBoxFeliCa424Kbps.Checked = value.DetectFeliCa424K;
                this.CheckBoxTopaz.Checked = value.DetectTopaz;
            }
        }

        /// <summary>
        /// Combines four polling checkboxes and one of four interval radio buttons into a
        /// PiccPolling value and back.
        /// </summary>
        public PiccPolling SelectedAutomaticPiccPolling
        {
            get
            {
                PiccPolling polling = new PiccPolling {
                    automaticPiccPolling = this.CheckBoxAutoPICCPolling.Checked,
                    turnOffAntennaIfNoPicc = this.CheckBoxTurnOffIfNoPicc.Checked,
                    turnOffAntennaIfPiccInactive = this.CheckBoxTurnOffIfPiccInactive.Checked,
                    activatePiccWhenDetected = this.CheckBoxActivateThePiccWhenDetected.Checked,
                    enforceIso14443A = this.CheckBoxEnforceISO14443A.Checked
                };
                // The interval checks run in order and each later match overwrites the earlier
                // one. If no interval radio is checked, pollingInterval keeps whatever value the
                // PiccPolling initializer gave it.
                if (this.RadioButton250ms.Checked)
                {
                    polling.pollingInterval = POLLING_INTERVAL.Interval250ms;
                }
                if (this.RadioButton500ms.Checked)
                {
                    polling.pollingInterval = POLLING_INTERVAL.Interval500ms;
                }
                if (this.RadioButton1sec.Checked)
                {
                    polling.pollingInterval = POLLING_INTERVAL.Interval1sec;
                }
                if (this.RadioButton25sec.Checked)
                {
                    polling.pollingInterval = POLLING_INTERVAL.Interval25sec;
                }
                return polling;
            }
            set
            {
                // The checkboxes are updated before the switch, so they always take the new values
                // even when the interval does not match any case.
                this.CheckBoxAutoPICCPolling.Checked = value.automaticPiccPolling;
                this.CheckBoxTurnOffIfNoPicc.Checked = value.turnOffAntennaIfNoPicc;
                this.CheckBoxTurnOffIfPiccInactive.Checked = value.turnOffAntennaIfPiccInactive;
                this.CheckBoxActivateThePiccWhenDetected.Checked = value.activatePiccWhenDetected;
                this.CheckBoxEnforceISO14443A.Checked = value.enforceIso14443A;
                // An interval that matches none of the four cases leaves the radio buttons as they
                // were. Each case returns right away because nothing follows the switch.
                switch (value.pollingInterval)
                {
                    case POLLING_INTERVAL.Interval250ms:
                        this.RadioButton250ms.Checked = true;
                        return;

                    case POLLING_INTERVAL.Interval500ms:
                        this.RadioButton500ms.Checked = true;
                        return;

                    case POLLING_INTERVAL.Interval1sec:
                        this.RadioButton1sec.Checked = true;
                        return;

                    case POLLING_INTERVAL.Interval25sec:
                        this.RadioButton25sec.Checked = true;
                        return;
                }
            }
        }

        /// <summary>
        /// Write-only property: the version bytes go through Utilities.hexToAscii and the result
        /// becomes the label text.
        /// </summary>
        public byte[] SelectedFirmwareVersion
        {
            set
            {
                this.LabelFirmwareVersion.Text = Utilities.hexToAscii(value);
            }
        }

        /// <summary>
        /// Checking the reader/writer radio restores card reader/writer as the NFC mode.
        /// </summary>
        public void ResetNfcMode()
        {
            this.RadioButtonCardReaderWriter.Checked = true;
        }

        /// <summary>
        /// Restores defaults: the Information tab, both LEDs ON, buzzer duration 0, a 250 ms
        /// polling interval, and the listed checkboxes cleared, then resets the NFC peer-to-peer
        /// controls. The colour-select, blinking LED, activate PICC, FeliCa and Topaz checkboxes
        /// are not touched and keep their current values.
        /// </summary>
        public void Reset()
        {
            this.LabelFirmwareVersion.Text = string.Empty;
            this._selectedTab = DEVICE_SETTINGS_TABS.Information;
            // Uses the same enum-to-index cast as the constructor, so it depends on the same enum
            // order matching the tab order.
            this.TabControlSettings.SelectTab((int) this._selectedTab);
            this.RadioButtonGreenLedON.Checked = true;
            this.RadioButtonRedLedON.Checked = true;
            this.CheckBoxPn512ResetIndicationBuzzer.Checked = false;
            this.CheckBoxPiccPollingStatusLed.Checked = false;
            this.CheckBoxPiccActivationStatusLed.Checked = false;
            // The M suffix makes 0 a decimal literal, the type that NumericUpDown.Value expects.
            this.NumericDuration.Value = 0M;
            this.CheckBoxCardInsertRemoveBuzzer.Checked = false;
            this.RadioButton250ms.Checked = true;
            this.CheckBoxAutoPICCPolling.Checked = false;
            this.CheckBoxTurnOffIfNoPicc.Checked = false;
            this.CheckBoxTurnOffIfPiccInactive.Checked = false;
            this.CheckBoxEnforceISO14443A.Checked = false;
            this.CheckBoxIso14443TypeA.Checked = false;
            this.CheckBoxIso14443TypeB.Checked = false;
            // The NFC reset runs last and also rewires the tooltips.
            this.resetP2pControls();
        }

        /// <summary>
        /// Returns the peer-to-peer controls to a no-role state with 212 kbps and passive mode
        /// selected, and disables their editing.
        /// </summary>
        private void resetP2pControls()
        {
            // Setting Checked to false on both role radios leaves neither Initiator nor Target
            // selected.
            this.RadioButtonInitiator.Checked = false;
            this.RadioButtonTarget.Checked = false;
            // The timeout label shows "0" after a reset.
            this.LabelTimeoutValue.Text = "0";
            this.RadioButton106kbps.Checked = false;
            // Each radio in the speed group and the mode group is set explicitly, so exactly one
            // speed (212 kbps) and one mode (Passive) end up checked.
            this.RadioButton212kbps.Checked = true;
            this.RadioButton424kbps.Checked = false;
            this.RadioButtonActive.Checked = false;
            this.RadioButtonPassive.Checked = true;
            // The speed panel, mode panel and Set link stay disabled until some code sets Enabled
            // back to true, so the defaults cannot be edited or applied in the meantime.
            this.PanelConnectionSpeed.Enabled = false;
            this.PanelOperationMode.Enabled = false;
            this.LinkLabelSetConnectionMode.Enabled = false;
            // Restores the timeout tooltip text, then wires the tooltip handler again so it runs
            // with the current tags.
            this.LabelTimeoutValue.Tag = "Timeout|Waiting time for the peer to respond";
            ToolTipsHandler.wireToolTipHandler(this.ToolTipInfo, this);
        }

        /// <summary>
        /// Turns the NFC mode group on or off.
        /// </summary>
        public void enableNfcTab(bool enable)
        {
            this.GroupBoxMode.Enabled = enable;
            // Enabling changes only the mode group and leaves the peer-to-peer group's Enabled
            // state as it was; disabling turns off both groups.
            if (!enable)
            {
                this.GroupBoxPeerToPeer.Enabled = enable;
            }
        }
    }
}
