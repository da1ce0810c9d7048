/*
 * Wraps one PC/SC card connection. connect and reconnect store the card handle, share mode and
 * negotiated protocol, and set the protocol headers that the transmit methods reuse. A successful
 * connect has to come before transmit, getAtr, reconnect or disconnect, because each of those
 * passes _hCard straight to ModWinScard. getStatusChange works from the driver's context and the
 * reader name instead. Each native integer result becomes a StatusInfo through the driver's
 * ErrorCodes, and the two command overloads of transmit also report each exchange to their event's
 * subscribers.
 */
using System;

namespace RALNONO.SmartCardReader.Pcsc
{
    /// <summary>
    /// A reader reached through PC/SC; every native call goes through ModWinScard and hands back
    /// the StatusInfo of its result code.
    /// </summary>
    public class PcscReader : ISmartCardReader
    {
        /// <summary>
        /// Signature for EventOnScardControlTransmit handlers, which receive an escape command
        /// paired with its response.
        /// </summary>
        public delegate void delSCardControlTransmit(ControlData data);

        /// <summary>
        /// Floor for the receive buffers that the two command overloads of transmit allocate. A
        /// command expecting fewer bytes still gets 262 bytes of room, and one expecting 300 bytes
        /// gets 302 in the APDU overload.
        /// </summary>
        private const int MAX_RECEIVE_LENGTH = 262;

        /// <summary>
        /// Supplies the context handle that connect and getStatusChange need, and the ErrorCodes
        /// table used for every result.
        /// </summary>
        protected PcscDriver _driver;
        protected string _readerName = string.Empty;
        /// <summary>
        /// Zero before connecting and again after a successful disconnect; it is passed unchecked
        /// to every handle-based call.
        /// </summary>
        protected int _hCard = 0;
        protected SCARD_SHARE_MODE _shareMode = SCARD_SHARE_MODE.Shared;
        /// <summary>
        /// After a successful connect or reconnect this holds the protocol the card actually agreed
        /// to, not the one requested.
        /// </summary>
        protected SCARD_PROTOCOL _protocol = SCARD_PROTOCOL.Undefined;
        /// <summary>
        /// Stays null until the first TransmitCommand goes through transmit.
        /// </summary>
        protected TransmitData _lastTransmitData = null;
        /// <summary>
        /// Headers passed by ref to SCardTransmit. connect and reconnect set the send header's
        /// protocol and then assign it to the receive header.
        /// </summary>
        protected ScardIoRequest pioSendRequest;
        protected ScardIoRequest pioRecvRequest;

        public event delSmartCardReaderTransmit EventOnTransmit;
        public event delSCardControlTransmit EventOnScardControlTransmit;

        /// <summary>
        /// connect reads HContext from this new driver, so its context has to be established first.
        /// </summary>
        public PcscReader()
            : this(new PcscDriver())
        {
        }

        public PcscReader(PcscDriver driver)
            : this(driver, string.Empty)
        {
        }

        /// <summary>
        /// readerName may be empty here; connect(string, ...) can set it later.
        /// </summary>
        public PcscReader(PcscDriver driver, string readerName)
        {
            _driver = driver;
            _readerName = readerName;
        }

        #region Properties

        public string ReaderName
        {
            get { return _readerName; }
        }

        public ISmartCardDriver Driver
        {
            get { return _driver; }
        }

        public int Handle
        {
            get { return _hCard; }
        }

        public SCARD_SHARE_MODE ShareMode
        {
            get { return _shareMode; }
        }

        public SCARD_PROTOCOL Protocol
        {
            get { return _protocol; }
        }

        /// <summary>
        /// PC/SC tells the slot kind only through the reader name.
        /// </summary>
        public virtual READER_TYPE ReaderType
        {
            get
            {
                // The name is checked in upper case and PICC comes first, so a name containing
                // both PICC and SAM counts as contactless. A name with neither, such as an empty
                // one, falls through to Contact.
                if (_readerName.ToUpper().Contains("PICC"))
                    return READER_TYPE.Contactless;
                if (_readerName.ToUpper().Contains("SAM"))
                    return READER_TYPE.Sam;
                return READER_TYPE.Contact;
            }
        }

        public ErrorCodes ErrorCodes
        {
            get { return _driver.ErrorCodes; }
        }

        public TransmitData LastTransmitData
        {
            get { return _lastTransmitData; }
        }

        #endregion

        #region Connection

        /// <summary>
        /// The stored name is replaced before connecting, so it stays changed even when the connect
        /// fails.
        /// </summary>
        public StatusInfo connect(string readerName, SCARD_SHARE_MODE shareMode, SCARD_PROTOCOL protocol)
        {
            _readerName = readerName;
            return connect(shareMode, protocol);
        }

        public StatusInfo connect(SCARD_SHARE_MODE shareMode, SCARD_PROTOCOL protocol)
        {
            int activeProtocol = 0;
            // protocol is the requested protocol mask; activeProtocol receives the one the card
            // chose.
            int status = ModWinScard.SCardConnect(_driver.HContext, _readerName, (int)shareMode, (int)protocol, ref _hCard, ref activeProtocol);
            // State is updated only when the result is 0; on failure the share mode and protocol
            // keep their earlier values.
            if (status == 0)
            {
                _shareMode = shareMode;
                _protocol = (SCARD_PROTOCOL)activeProtocol;
                pioSendRequest.dwProtocol = activeProtocol;
                // reconnect does not set this length, so it relies on an earlier successful
                // connect having set it.
                pioSendRequest.cbPciLength = 8;
                pioRecvRequest = pioSendRequest;
            }
            return ErrorCodes.interpretStatusInfo(status);
        }

        /// <summary>
        /// _hCard is cleared only on success, so after a failed disconnect the handle is still
        /// held.
        /// </summary>
        public StatusInfo disconnect(SCARD_DISPOSITION disposition)
        {
            int status = ModWinScard.SCardDisconnect(_hCard, (int)disposition);
            if (status == 0)
                _hCard = 0;
            return ErrorCodes.interpretStatusInfo(status);
        }

        public StatusInfo reconnect()
        {
            // Passes the current share mode and active protocol again, and resets the card.
            return reconnect(_shareMode, _protocol, SCARD_DISPOSITION.Reset);
        }

        public StatusInfo reconnect(SCARD_SHARE_MODE shareMode, SCARD_PROTOCOL protocol, SCARD_DISPOSITION disposition)
        {
            int activeProtocol = 0;
            int status = ModWinScard.SCardReconnect(_hCard, (int)shareMode, (int)protocol, (int)disposition, ref activeProtocol);
            if (status == 0)
            {
                _shareMode = shareMode;
                _protocol = (SCARD_PROTOCOL)activeProtocol;
                pioSendRequest.dwProtocol = activeProtocol;
                pioRecvRequest = pioSendRequest;
            }
            return ErrorCodes.interpretStatusInfo(status);
        }

        /// <summary>
        /// Reads this reader's state and the ATR (or ATS) of its card.
        /// </summary>
        public StatusInfo getStatusChange(ref byte[] atr, ref int atrLength, ref SCARD_STATE readerState)
        {
            // Queries this reader alone (count 1) with a zero timeout, so the call reports the
            // present state at once instead of waiting.
            ScardReaderState state = new ScardReaderState();
            state.RdrName = _readerName;
            // UNAWARE as the known state makes the call return the actual state instead of waiting
            // for a change from it.
            state.RdrCurrState = (int)SCARD_STATE.SCARD_STATE_UNAWARE;
            // The ATR buffer has 37 bytes of room, and atr is cut to the length the call reports.
            state.ATRValue = new byte[37];
            int status = ModWinScard.SCardGetStatusChange(_driver.HContext, 0, ref state, 1);
            // On failure, atr, atrLength and readerState keep whatever the caller passed in.
            if (status == 0)
            {
                atrLength = state.ATRLength;
                atr = new byte[atrLength];
                Array.Copy(state.ATRValue, atr, atrLength);
                readerState = (SCARD_STATE)state.RdrEventState;
            }
            return ErrorCodes.interpretStatusInfo(status);
        }

        public StatusInfo getAtr(out byte[] atr, out int atrLength)
        {
            int readerLength = 0, state = 0, protocol = 0;
            byte[] buffer = new byte[37];
            // atrLength goes in as the buffer capacity (37) and comes back as the real ATR length.
            atrLength = buffer.Length;
            // No reader-name buffer is given, and the state and protocol read here are discarded.
            int status = ModWinScard.SCardStatus(_hCard, null, ref readerLength, ref state, ref protocol, ref buffer[0], ref atrLength);
            // On failure atr comes back as an empty array, not null.
            if (status != 0)
                atrLength = 0;
            atr = new byte[atrLength];
            Array.Copy(buffer, atr, atrLength);
            return ErrorCodes.interpretStatusInfo(status);
        }

        #endregion

        #region Transmit

        public StatusInfo transmit(byte[] dataSend, int dataSendLength, ref byte[] dataReceived, ref int dataReceivedLength)
        {
            // dataReceivedLength is the capacity going in and the received count coming out. A
            // null or too-short buffer is replaced: null with 10 gives a new 10-byte array.
            if (dataReceived == null || dataReceived.Length < dataReceivedLength)
                dataReceived = new byte[dataReceivedLength];
            // Element 0 of each buffer is passed by ref as its start, so dataSend and dataReceived
            // each need at least one element.
            int status = ModWinScard.SCardTransmit(_hCard, ref pioSendRequest, ref dataSend[0], dataSendLength,
                ref pioRecvRequest, ref dataReceived[0], ref dataReceivedLength);
            // A failed call reports zero bytes received.
            if (status != 0)
                dataReceivedLength = 0;
            return ErrorCodes.interpretStatusInfo(status);
        }

        public TransmitData transmit(TransmitCommand command)
        {
            // The buffer is sized for the expected response plus the 2 status-word bytes, but
            // never smaller than MAX_RECEIVE_LENGTH.
            byte[] received = new byte[Math.Max(command.ExpectedResponseLength + 2, MAX_RECEIVE_LENGTH)];
            int length = received.Length;
            StatusInfo status = transmit(command.CommandBytes, command.Length, ref received, ref length);
            // Trims the buffer to the received length, so a failed exchange carries an empty
            // array.
            Array.Resize(ref received, length);
            // This is stored before the event fires, so handlers reading LastTransmitData see this
            // exchange.
            _lastTransmitData = new TransmitData(command, new TransmitResponse(status, received, length));
            if (EventOnTransmit != null)
                EventOnTransmit(_lastTransmitData);
            return _lastTransmitData;
        }

        /// <summary>
        /// Sends an escape command to the reader with SCardControl.
        /// </summary>
        public ControlResponse transmit(ControlCommand command)
        {
            byte[] send = command.getCommandBytes();
            // Unlike the APDU overload, nothing is added to ExpectedResponseLength here.
            byte[] received = new byte[Math.Max(command.ExpectedResponseLength, MAX_RECEIVE_LENGTH)];
            // The capacity goes in separately as received.Length; SCardControl writes only the
            // returned count into length.
            int length = 0;
            int status = ModWinScard.SCardControl(_hCard, command.ControlCode, ref send[0], send.Length,
                ref received[0], received.Length, ref length);
            if (status != 0)
                length = 0;
            // received is not trimmed, and length tells how many of its bytes are valid.
            ControlResponse response = new ControlResponse(ErrorCodes.interpretStatusInfo(status), received, length);
            // Unlike the APDU overload, this result is not kept in LastTransmitData.
            if (EventOnScardControlTransmit != null)
                EventOnScardControlTransmit(new ControlData(command, response));
            return response;
        }

        #endregion
    }
}
