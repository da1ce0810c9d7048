/*
 * Drives the device settings panel against the reader of the session's active connection. Read
 * methods ask the connection or reader to query the device, then copy the reader's cached property
 * into the panel. Write methods send the panel's current selection to the device. When the
 * connection comes up, the handler creates an Nfc helper, refreshes every setting into the panel
 * with the notifier silenced, and decides whether the NFC tab is offered; on disconnection the
 * panel is reset and disabled. The NFC mode methods use that helper and record the outcome in
 * nfcModeSet, so a connection event or resetSetting must have created it first.
 */
using System;
using System.Linq;
using RALNONO.SmartCardReader.Pcsc;
using RALNONO.SmartCardReader.Pcsc.Acr1251u;

namespace Acr1251uReaderToolWidget
{
    public class CDeviceSettings
    {
        private UICustomDeviceSettings _uiPanel;
        private Session _session;
        private DEVICE_SETTINGS_TABS selectedTab;
        private UICustomConnectionPanel uiConnection;
        private Nfc _nfc;
        private OPERATION_MODE _operationMode;
        private CONNECTION_SPEED _connectionSpeed;
        private NFC_MODE _nfcMode;
        /// <summary>
        /// Set by enableInitiatorMode and both enableTargetMode overloads: true only when the mode
        /// change response passes the status and Data[5] checks. It is also writable through
        /// nfcModeSet.
        /// </summary>
        private bool _nfcModeSet = false;
        private Boolean _stopProcess = false;
        private Boolean _sendMessage = false;

        public CDeviceSettings(Session session)
        {
            _session = session;
            // Removing before adding leaves this instance subscribed at most once.
            _session.ActiveConnection.EventConnectionStateChanged -= new Connection.delConnectionStateChanged(ConnectionStateChanged);
            _session.ActiveConnection.EventConnectionStateChanged += new Connection.delConnectionStateChanged(ConnectionStateChanged);
            selectedTab = DEVICE_SETTINGS_TABS.Information;            
        }

        public UICustomDeviceSettings UiPanel
        {
            get
            {
                return _uiPanel;
            }
            set
            {
                _uiPanel = value;
                _uiPanel.Controller = this;
            }
        }

        public Session session
        {
            get { return _session; }
        }

        public Nfc nfc
        {
            get { return _nfc; }
        }

        public OPERATION_MODE operationMode
        {
            get { return _operationMode; }
            set { _operationMode = value; }
        }

        public CONNECTION_SPEED connectionSpeed
        {
            get { return _connectionSpeed; }
            set { _connectionSpeed = value; }
        }

        public NFC_MODE nfcMode
        {
            get { return _nfcMode; }
            set { _nfcMode = value; }
        }

        public bool nfcModeSet
        {
            get { return _nfcModeSet; }
            set { _nfcModeSet = value; }
        }

        public bool stopProcess
        {
            get { return _stopProcess; }
            set { _stopProcess = value; }
        }

        public bool sendMessage
        {
            get { return _sendMessage; }
            set { _sendMessage = value; }
        }

        /// <summary>
        /// Like every get method here, it takes two steps: the connection queries the device, then
        /// the panel is loaded from the reader's property.
        /// </summary>
        public void getFirmwareVersion()
        {
            _session.ActiveConnection.getFirmwareVersion();
            _uiPanel.SelectedFirmwareVersion = _session.ActiveConnection.Reader.FirmwareVersion;
        }

        public void getLedStates()
        {
            _session.ActiveConnection.getLedSettings();
            _uiPanel.SelectedLedStates = _session.ActiveConnection.Reader.LedStates;
        }        

        public void setLedStates()
        {
            // After writing, the panel is reloaded from the reader, so it shows the reader's
            // LedStates rather than what the user selected.
            _session.ActiveConnection.setLedStates(_uiPanel.SelectedLedStates);
            _uiPanel.SelectedLedStates = _session.ActiveConnection.Reader.LedStates;
        }

        public void getLedAndBuzzerSettings()
        {
            _session.ActiveConnection.getLedAndBuzzerSettings();
            _uiPanel.SelectedLedBuzzerBehavior = _session.ActiveConnection.Reader.LedBuzzerBehavior;
        }

        public void setLedAndBuzzerSettings()
        {
            // Unlike setLedStates, the panel is not reloaded after writing.
            _session.ActiveConnection.setLedAndBuzzerSettings(_uiPanel.SelectedLedBuzzerBehavior);            
        }

        public void setBuzzerDuration()
        {
            _session.ActiveConnection.Reader.buzzerControl(_uiPanel.SelectedBuzzerDuration);
        }

        public void readBuzzerDuration()
        {
            _session.ActiveConnection.Reader.buzzerStatus();
            // The panel's duration field is set to 0 after the status request, not filled from a
            // reply.
            _uiPanel.SelectedBuzzerDuration = 0;
        }

        public void getPiccOperatingParameters()
        {
            _session.ActiveConnection.getPiccOperatingParameters();
            _uiPanel.SelectedPiccOperatingParameters = _session.ActiveConnection.Reader.PiccOperatingParameters;
        }

        public void setPiccOperatingParameters()
        {
            _session.ActiveConnection.setPiccOperatingParameters(_uiPanel.SelectedPiccOperatingParameters);
        }

        public void setAutomaticPiccPolling()
        {
            // The panel is reloaded from the reader's PollingSetting after the write.
            _session.ActiveConnection.Reader.setAutomaticPiccPolling(_uiPanel.SelectedAutomaticPiccPolling);
            _uiPanel.SelectedAutomaticPiccPolling = _session.ActiveConnection.Reader.PollingSetting;
        }

        public void getAutomaticPiccPolling()
        {
            PiccPolling polling = new PiccPolling();
            // The out argument receives the reply, but the panel is filled from the reader's
            // PollingSetting property.
            _session.ActiveConnection.Reader.readAutomaticPiccPolling(out polling);
            _uiPanel.SelectedAutomaticPiccPolling = _session.ActiveConnection.Reader.PollingSetting;
        }

        /// <summary>
        /// Only resets the NFC section of the panel; nothing is sent to the reader.
        /// </summary>
        public void resetNfc()
        {
            _uiPanel.ResetNfcMode();
        }

        /// <summary>
        /// Writes a fixed default configuration in five steps, each followed by reloading the panel
        /// from the reader: both LEDs on; buzzer duration 0; LED and buzzer behaviour with green as
        /// the selected colour; automatic polling every 250 ms with antenna power-off and ISO
        /// 14443-A enforced; detection of all five listed card types.
        /// </summary>
        public void resetSetting()
        {
            LedStates ledStates = new LedStates();
            ledStates.Green = LED_STATE.ON;
            ledStates.Red = LED_STATE.ON;
            _session.ActiveConnection.Reader.ledControl(ledStates);
            _uiPanel.SelectedLedStates = _session.ActiveConnection.Reader.LedStates;

            _session.ActiveConnection.Reader.buzzerControl((byte)0);
            _uiPanel.SelectedBuzzerDuration = 0;

            LedAndBuzzerBehavior ledBuzzerSettings = new LedAndBuzzerBehavior();
            ledBuzzerSettings.EnableCardOperatingBlinkingLED = true;
            ledBuzzerSettings.EnablePICCPollingStatusLED = true;
            ledBuzzerSettings.EnablePICCActivationStatusLED = true;
            ledBuzzerSettings.EnableCardInsertionAndRemovalEventsBuzzer = true;
            ledBuzzerSettings.EnablePN512ResetIndicationBuzzer = true;
            ledBuzzerSettings.EnableColorSelectRed = false;
            ledBuzzerSettings.EnableColorSelectGreen = true;
            _session.ActiveConnection.Reader.setDefaultLedAndBuzzerBehaviors(ledBuzzerSettings);
            _uiPanel.SelectedLedBuzzerBehavior = _session.ActiveConnection.Reader.LedBuzzerBehavior;

            PiccPolling piccPolling = new PiccPolling();
            piccPolling.automaticPiccPolling = true;
            piccPolling.turnOffAntennaIfNoPicc = true;
            piccPolling.turnOffAntennaIfPiccInactive = true;
            piccPolling.activatePiccWhenDetected = true;
            piccPolling.pollingInterval = POLLING_INTERVAL.Interval250ms;
            piccPolling.enforceIso14443A = true;
            _session.ActiveConnection.Reader.setAutomaticPiccPolling(piccPolling);
            _uiPanel.SelectedAutomaticPiccPolling = _session.ActiveConnection.Reader.PollingSetting;

            PiccParameters param = new PiccParameters();
            param.DetectIso14443TypeA = true;
            param.DetectIso14443TypeB = true;
            param.DetectFeliCa212K = true;
            param.DetectFeliCa424K = true;
            param.DetectTopaz = true;
            _session.ActiveConnection.Reader.setPiccOperatingParameters(param);
            _uiPanel.SelectedPiccOperatingParameters = _session.ActiveConnection.Reader.PiccOperatingParameters;

            // The Nfc helper is created only if none exists, so one made on connection is kept.
            if (_nfc == null)
                _nfc = new Nfc(_session.ActiveConnection.Reader);
        }

        /// <summary>
        /// Uses only its arguments, not the operationMode and connectionSpeed properties, and
        /// always requests peer-to-peer initiator mode.
        /// </summary>
        public void enableInitiatorMode(OPERATION_MODE operationMode, CONNECTION_SPEED speed)
        {
            ControlResponse response = _nfc.enterInitiatorMode(NFC_MODE.PEER_TO_PEER_INITIATOR, operationMode, speed);
            // Status is checked before Data[5] is read, so an unsuccessful response counts as a
            // failure whatever its length. A 0x63 at that index is treated as a failed mode
            // change.
            if (!response.Status.IsSuccess || response.Data[5] == 0x63)
            {
                _nfcModeSet = false;
            }
            else
            {
                _nfcModeSet = true;
             }
        }

        public void enableTargetMode()
        {
            ControlResponse response = _nfc.enterTargetMode();
            // Same rule as the initiator case: an unsuccessful status or a 0x63 at Data[5] leaves
            // nfcModeSet false.
            if (!response.Status.IsSuccess || response.Data[5] == 0x63)
            {
                _nfcModeSet = false;
            }
            else
            {
                _nfcModeSet = true;
             }
        }

        public void enableTargetMode(OPERATION_MODE operationMode, CONNECTION_SPEED speed)
        {
            // This Nfc call takes speed before operation mode, the reverse of this method's
            // parameters.
            ControlResponse response = _nfc.enterTargetMode(speed, operationMode);

            if (!response.Status.IsSuccess || response.Data[5] == 0x63)
            {
                _nfcModeSet = false;
            }
            else
            {
                _nfcModeSet = true;
            }
        }

        /// <summary>
        /// Card emulation leaves nfcModeSet unchanged.
        /// </summary>
        public void enableCardEmulationMode(NFC_MODE mode)
        {
            _nfc.enterCardEmulationMode(mode);
        }

        /// <summary>
        /// Only the two peer-to-peer modes have a timeout; any other mode sends nothing.
        /// </summary>
        public void setTimeout(NFC_MODE mode, byte[] timeout)
        {
            if (mode == NFC_MODE.PEER_TO_PEER_INITIATOR)
                _nfc.setInitiatorModeTimeout(timeout);
            else if (mode == NFC_MODE.PEER_TO_PEER_TARGET)
                _nfc.setTargetModeTimeout(timeout);
        }

        private void ConnectionStateChanged(Connection connection, CONNECTION_STATE state)
        {
            if (_uiPanel != null)
            {
                // States other than Connected and Disconnected are ignored, as are all events
                // while no panel is assigned.
                switch (state)
                {
                    case CONNECTION_STATE.Connected:
                        // The refresh below runs with the notifier silenced; it is re-enabled only
                        // after the NFC tab has been chosen.
                        _session.Notifier.IsSilent = true;
                        // A new Nfc helper is created on each connection, so it is bound to the
                        // current Reader; resetNfc below already sends through it.
                        _nfc = new Nfc(_session.ActiveConnection.Reader);
                        _uiPanel.Enabled = true;
                        // The refresh order is firmware, LEDs, buzzer, LED and buzzer behaviour,
                        // polling, PICC parameters, then the NFC panel section.
                        getFirmwareVersion();
                        getLedStates();
                        readBuzzerDuration();
                        getLedAndBuzzerSettings();
                        getAutomaticPiccPolling();
                        getPiccOperatingParameters();
                        resetNfc();
                        // String.Contains is case-sensitive: a reader name containing "SAM"
                        // disables the NFC tab, and any other name enables it.
                        if (((PcscReader)_session.ActiveConnection.Reader).ReaderName.Contains("SAM"))
                            _uiPanel.enableNfcTab(false);
                        else
                            _uiPanel.enableNfcTab(true);
                        _session.Notifier.IsSilent = false;
                        // Added on every connection and removed on disconnection; the -= matches
                        // because delegates with the same target and method compare equal.
                        _session.ActiveConnection.EventConnectionInformationChanged += new Connection.delConnectionInformationChanged(EventConnectionInformationChanged);
                        break;
                    case CONNECTION_STATE.Disconnected:
                        // The panel is reset before it is disabled.
                        _uiPanel.Reset();
                        _uiPanel.Enabled = false;
                        _session.ActiveConnection.EventConnectionInformationChanged -= new Connection.delConnectionInformationChanged(EventConnectionInformationChanged);
                        break;
                }
            }
        }

        private void EventConnectionInformationChanged(Connection connection)
        {
        }
    }
}
