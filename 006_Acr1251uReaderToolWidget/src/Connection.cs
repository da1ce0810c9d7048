using RALNONO;
using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;
using RALNONO.SmartCardReader.Pcsc.Acr1251u;

namespace Acr1251uReaderToolWidget
{
    /// <summary>
    /// Manage connection to smart card using the smart card reader.
    /// </summary>
    public class Connection
    {
        /// <summary>
        /// Called then the connection state has changed.
        /// </summary>
        /// <param name="connection">a Connection object</param>
        public delegate void delConnectionInformationChanged(Connection connection);
        /// <summary>
        /// Called then the connection state has changed.
        /// </summary>
        /// <param name="connection">a Connection object</param>
        /// <param name="state">new connection state</param>
        public delegate void delConnectionStateChanged(Connection connection, CONNECTION_STATE state);
        /// <summary>
        /// Called then the connection state has changed.
        /// </summary>
        public event delConnectionStateChanged EventConnectionStateChanged;
        public event delConnectionStateChanged ConnectionStateChanged;
        /// <summary>
        /// Called then the connection information has changed.
        /// </summary>
        public event delConnectionInformationChanged EventConnectionInformationChanged;

        private Acr1251u _reader;
        private CONNECTION_STATE _state;
        private bool _cardDetected;
        private ContactCardInformation _contactCardInfo;
        private ContactlessCardInformation _contactlessCardInfo;

        /// <summary>
        /// Constructor of Connection.
        /// </summary>
        public Connection()
        {
            _reader = null;
            _state = CONNECTION_STATE.Disconnected;
            _cardDetected = false;
        }

        /// <summary>
        /// Returns a RALNONO.SmartCardReader.Pcsc.Acr1251u.Acr1251u object.
        /// </summary>
        public Acr1251u Reader
        {
            get
            {
                return _reader;
            }
        }

        /// <summary>
        /// Returns connection state.
        /// </summary>
        public CONNECTION_STATE State
        {
            get
            {
                return _state;
            }
        }

        /// <summary>
        /// Returns card detection state.
        /// </summary>
        public bool CardDetected
        {
            get
            {
                return _cardDetected;
            }
        }

        /// <summary>
        /// Returns contact card information.
        /// </summary>
        public ContactCardInformation ContactCardInformation
        {
            get
            {
                return _contactCardInfo;
            }
        }

        /// <summary>
        /// Returns contact-less card information.
        /// </summary>
        public ContactlessCardInformation ContactlessCardInformation
        {
            get
            {
                return _contactlessCardInfo;
            }
        }

        /// <summary>
        /// Connects to a smart card reader. State becomes Connected if success.
        /// </summary>
        /// <param name="driver">PcscDriver</param>
        /// <param name="readerName">reader name</param>
        /// <param name="shareMode">share mode for card connection</param>
        /// <param name="protocol">protocol for card connection</param>
        /// <returns>returns a StatusInfo object</returns>
        public StatusInfo connect(PcscDriver driver, string readerName,
            SCARD_SHARE_MODE shareMode, SCARD_PROTOCOL protocol)
        {
            // The new reader is kept even if connecting fails. State then stays as it was and no
            // event is raised. getAts and getAtr pass this object to the card information readers,
            // so Reader must already be assigned before they run.
            _reader = new Acr1251u(driver, readerName);
            StatusInfo rv = _reader.connect(shareMode, protocol);
            if (rv.IsSuccess)
            {
                // Contactless readers report card details through ATS, the contact slot through
                // ATR. Only the matching information object is refreshed; the other keeps its
                // previous value.
                if (_reader.ReaderType == READER_TYPE.Contactless)
                    getAts();
                else
                    getAtr();

                // Card information and CardDetected are updated before the state change is
                // announced, so listeners see details that match the new connection.
                _state = CONNECTION_STATE.Connected;
                notifyConnectionStateChanged(_state);
            }
            return rv;
        }

        /// <summary>
        /// Disconnect from the smart card reader. State becomes Disconnected.
        /// </summary>
        /// <returns>returns a StatusInfo object</returns>
        public StatusInfo disconnect()
        {
            // Returns null rather than a StatusInfo when no connect has been made or after a
            // previous disconnect. Callers must check for null before reading IsSuccess.
            if (_reader == null)
                return null;

            // The card is unpowered on disconnect. State becomes Disconnected and listeners are
            // told even when the returned status reports a failure.
            StatusInfo rv = _reader.disconnect(SCARD_DISPOSITION.Unpower);
            _state = CONNECTION_STATE.Disconnected;
            notifyConnectionStateChanged(_state);
            // The reader is cleared only after listeners have run, so handlers can still read
            // Reader during the notification. Afterwards reset, statusChange and the settings
            // methods need a new connect before use.
            _reader = null;
            return rv;
        }

        /// <summary>
        /// Resets the smart card reader. Connection state remains Connected if success.
        /// </summary>
        /// <returns>returns a StatusInfo object</returns>
        public StatusInfo reset()
        {
            // Requires a prior successful connect; with no reader this throws. The existing share
            // mode and protocol are reused.
            StatusInfo rv = _reader.reconnect();
            if (rv.IsSuccess)
            {
                if (_reader.ReaderType == READER_TYPE.Contactless)
                    getAts();
                else
                    getAtr();

                _state = CONNECTION_STATE.Connected;
                // A reset keeps the same state, so only the information event is raised, never
                // EventConnectionStateChanged.
                notifyConnectionInformationChanged();
            }
            return rv;
        }

        /// <summary>
        /// Resets the smart card reader. Connection state remains Connected if success.
        /// </summary>
        /// <param name="shareMode">share mode</param>
        /// <param name="protocol">protocol</param>
        /// <returns></returns>
        public StatusInfo reset(SCARD_SHARE_MODE shareMode, SCARD_PROTOCOL protocol)
        {
            // The card is left powered while reconnecting with the new share mode and protocol.
            StatusInfo rv = _reader.reconnect(shareMode, protocol, SCARD_DISPOSITION.Leave);
            if (rv.IsSuccess)
            {
                if (_reader.ReaderType == READER_TYPE.Contactless)
                    getAts();
                else
                    getAtr();

                _state = CONNECTION_STATE.Connected;
                notifyConnectionInformationChanged();
                // This overload raises ConnectionStateChanged directly, whether or not
                // EventConnectionStateChanged has subscribers. EventConnectionStateChanged itself
                // is not raised here. The parameterless reset raises neither of the two.
                if (ConnectionStateChanged != null)
                    ConnectionStateChanged(this, _state);
            }
            return rv;
        }

        /// <summary>
        /// Get status change of the reader. Detects if there is a card.
        /// </summary>
        /// <param name="session">session</param>
        /// <returns>return a StatusInfo object</returns>
        public StatusInfo statusChange(Session session)
        {
            StatusInfo rv;
            byte[] atrOrAts = null;
            int atrOrAtsLength = 0;
            SCARD_STATE readerState = default(SCARD_STATE);
            PcscDriver driver = session.PcscDriver;

            // The reader fills in the ATR or ATS bytes, their length and the reader state.
            rv = _reader.getStatusChange(ref atrOrAts, ref atrOrAtsLength, ref readerState);
            if (rv.IsSuccess)
            {
                // A successful call with a non-empty ATR or ATS sets CardDetected to true. An
                // empty or null result sets CardDetected to false, so removal is detected here.
                if (atrOrAts != null && atrOrAts.Length != 0)
                {
                    _cardDetected = true;
                }
                else
                {
                    _cardDetected = false;
                }
            }
            return rv;
        }

        /// <summary>
        /// Returns card information for contact-less.
        /// </summary>
        public void getAts()
        {
            _contactlessCardInfo = ContactlessCardInformation.getCardInformation(this);
            // CardDetected follows the most recently read information, contactless or contact,
            // whichever was read last.
            _cardDetected = _contactlessCardInfo.CardDetected;
        }

        /// <summary>
        /// Returns card information for contact (SAM).
        /// </summary>
        public void getAtr()
        {
            _contactCardInfo = ContactCardInformation.getCardInformation(this);
            _cardDetected = _contactCardInfo.CardDetected;
        }

        /// <summary>
        /// Retrieve the device information.
        /// </summary>
        public void getFirmwareVersion()
        {
            byte[] cmdResponse;
            ControlResponse ctrlResponse = _reader.getFirmwareVersion(out cmdResponse);
            // Listeners are told only when the firmware query returns the reader's success code.
            // The response bytes are not kept by this class.
            if (ctrlResponse.Status.ReturnCode == _reader.ErrorCodes.SUCCESS_CODE)
                notifyConnectionInformationChanged();
        }

        /// <summary>
        /// Get the state settings of the LEDs.
        /// </summary>
        public void getLedSettings()
        {
            // The LED states read here stay local to the method and are not stored in this class.
            LedStates currentLedStates = default(LedStates);
            ControlResponse ctrlResponse = _reader.ledStatus(out currentLedStates);
        }

        /// <summary>
        /// Set the state of the LEDs.
        /// </summary>
        /// <param name="states">LEDs states</param>
        public void setLedStates(LedStates states)
        {
            ControlResponse ctrlResponse = _reader.ledControl(states);
        }

        /// <summary>
        /// Get values controlling the blinking pattern and the status code when the device is waiting for a proximity card.
        /// </summary>
        public void getLedAndBuzzerSettings()
        {
            LedAndBuzzerBehavior ledBuzzerBehavior = default(LedAndBuzzerBehavior);
            ControlResponse ctrlResponse = _reader.readDefaultLedAndBuzzerBehaviors(out ledBuzzerBehavior);
        }

        /// <summary>
        /// Set values controlling the blinking pattern and the status code when the device is waiting for a proximity card.
        /// </summary>
        /// <param name="ledBuzzer">values</param>
        public void setLedAndBuzzerSettings(LedAndBuzzerBehavior ledBuzzer)
        {
            ControlResponse ctrlResponse = _reader.setDefaultLedAndBuzzerBehaviors(ledBuzzer);
        }

        /// <summary>
        /// Get values of parameters for the operation with a proximity card.
        /// </summary>
        public void getPiccOperatingParameters()
        {
            PiccParameters operatingParameters = default(PiccParameters);
            ControlResponse ctrlResponse = _reader.readPiccOperatingParameters(out operatingParameters);
        }

        /// <summary>
        /// Set values of parameters for the operation with a proximity card.
        /// </summary>
        /// <param name="operatingParameters">values</param>
        public void setPiccOperatingParameters(PiccParameters operatingParameters)
        {
            ControlResponse ctrlResponse = _reader.setPiccOperatingParameters(operatingParameters);
        }

        /// <summary>
        /// Send event EventConnectionStateChanged.
        /// </summary>
        /// <param name="state">new state</param>
        private void notifyConnectionStateChanged(CONNECTION_STATE state)
        {
            // EventConnectionStateChanged and ConnectionStateChanged are each raised when they
            // have at least one subscriber.
            if (EventConnectionStateChanged != null)
            {
                EventConnectionStateChanged(this, state);
            }
            if (ConnectionStateChanged != null)
                ConnectionStateChanged(this, state);
        }

        /// <summary>
        /// Send event EventConnectionInformationChanged.
        /// </summary>
        private void notifyConnectionInformationChanged()
        {
            // EventConnectionInformationChanged carries only this object; listeners read the new
            // details through its properties.
            if (EventConnectionInformationChanged != null)
                EventConnectionInformationChanged(this);
        }
    }
}
