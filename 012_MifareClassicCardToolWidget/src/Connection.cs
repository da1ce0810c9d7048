/*
 * Wraps the MIFARE Classic command set so every card operation is logged. Each override runs the
 * base command, sets a readable description on the returned Apdu's command, writes the Apdu to the
 * connection's logger and returns it. Concrete subclasses supply connect, disconnect and reconnect
 * and report them through the protected Notify helpers, which raise the matching events. The name
 * comes from the reader and is what CMain compares to tell connections apart. Logger must be set
 * before any command runs, because every override writes to it without a null check.
 */
using RALNONO;
using RALNONO.SmartCard;
using RALNONO.SmartCardReader;
using RALNONO.Utilities;
using RALNONO.SmartCard.MifareClassic;

namespace MifareClassicCardToolWidget
{
    public abstract class Connection : MifareClassic
    {
        /// <summary>
        /// Stays empty with the parameterless constructor; only the reader constructor fills it.
        /// </summary>
        protected string _connectionName = string.Empty;
        /// <summary>
        /// Supplied from outside through Logger; CMain assigns the form's logger for this
        /// connection.
        /// </summary>
        protected ILogger _logger;

        public Connection()
        {
            _connectionName = string.Empty;
        }

        public Connection(ISmartCardReader reader)
            : base(reader)
        {
            // The reader's name becomes the connection name, so two connections on one reader
            // share a name.
            _connectionName = reader.ReaderName;
        }

        public string ConnectionName
        {
            get 
            {
                return _connectionName;
            }
        }

        public ILogger Logger
        {
            get
            {
                return _logger;
            }
            set
            {
                _logger = value;
            }
        }

        /// <summary>
        /// CMain calls disconnect and reconnect on the active connection and acts on the returned
        /// flag.
        /// </summary>
        public abstract bool connect(params object[] connectionParameters);
        public abstract bool disconnect();
        public abstract bool reconnect();

        public event delConnectionEvent EventConnect = null; 
        public event delConnectionEvent EventDisconnect = null;
        public event delConnectionEvent EventReconnect = null;

        #region IMifareClassic Members

        /// <summary>
        /// Every override below follows this pattern: the base call comes first, so the Apdu
        /// already holds the card's response when it is described and logged.
        /// </summary>
        public override Apdu getUID(out byte[] uid)
        {
            Apdu getUidApdu = base.getUID(out uid);
            getUidApdu.Command.Description = "Get UID";

            _logger.write(getUidApdu);            

            return getUidApdu;
        }

        public override Apdu loadKey(byte keyStructure, byte keyNumber, byte[] key)
        {
            Apdu loadKeyApdu = base.loadKey(keyStructure, keyNumber, key);
            loadKeyApdu.Command.Description = "Load Key";

            _logger.write(loadKeyApdu);

            return loadKeyApdu;
        }

        public override Apdu authenticateBlock(byte blockNumber, KEY_TYPES keyType, byte keyNumber)
        {
            Apdu authApdu = base.authenticateBlock(blockNumber, keyType, keyNumber);
            authApdu.Command.Description = "Authenticate Block";

            _logger.write(authApdu);

            return authApdu;
        }

        /// <summary>
        /// data is filled by base.readBlock; the override only labels and logs, without inspecting
        /// the status.
        /// </summary>
        public override Apdu readBlock(byte blockNumber, byte length, out byte[] data)
        {
            Apdu readBlockApdu = base.readBlock(blockNumber, length, out data);
            readBlockApdu.Command.Description = "Read Block";

            _logger.write(readBlockApdu);

            return readBlockApdu;
        }

        public override Apdu writeBlock(byte blockNumber, byte length, byte[] dataToWrite)
        {
            Apdu writeBlockApdu = base.writeBlock(blockNumber, length, dataToWrite);
            writeBlockApdu.Command.Description = "Write Block";

            _logger.write(writeBlockApdu);

            return writeBlockApdu;
        }

        public override Apdu storeValue(byte blockNumber, byte[] value)
        {
            Apdu storeValueApdu = base.storeValue(blockNumber, value);
            storeValueApdu.Command.Description = "Store Value";

            _logger.write(storeValueApdu);

            return storeValueApdu;
        }

        public override Apdu readValue(byte blockNumber, out byte[] value)
        {
            Apdu readValueApdu = base.readValue(blockNumber, out value);
            readValueApdu.Command.Description = "Read Value";

            _logger.write(readValueApdu);

            return readValueApdu;
        }

        /// <summary>
        /// Increment and decrement are labelled as value-block operations so the log tells them
        /// apart from plain block writes.
        /// </summary>
        public override Apdu increment(byte blockNumber, byte[] valueToIncrement)
        {
            Apdu incValueApdu = base.increment(blockNumber, valueToIncrement);
            incValueApdu.Command.Description = "Increment Value Block";

            _logger.write(incValueApdu);

            return incValueApdu;
        }

        public override Apdu decrement(byte blockNumber, byte[] valueToDecrement)
        {
            Apdu decValueApdu = base.decrement(blockNumber, valueToDecrement);
            decValueApdu.Command.Description = "Decrement Value Block";

            _logger.write(decValueApdu);

            return decValueApdu;
        }

        public override Apdu copyValueBlock(byte sourceBlockNumber, byte targetBlockNumber)
        {
            Apdu cpyValueApdu = base.copyValueBlock(sourceBlockNumber, targetBlockNumber);
            cpyValueApdu.Command.Description = "Copy Value Block";

            _logger.write(cpyValueApdu);

            return cpyValueApdu;
        }

        /// <summary>
        /// Sends through protectedTransmit and labels the exchange with the generic APDU
        /// description.
        /// </summary>
        public override Apdu transmit(ApduCommand command)
        {
            Apdu apduTransmitted = base.protectedTransmit(command);
            apduTransmitted.Command.Description = "APDU";

            _logger.write(apduTransmitted);

            return apduTransmitted;
        }

        /// <summary>
        /// The raw byte overload has no Apdu to log, so one is assembled after the exchange from
        /// the sent buffer, the received buffer and the status; only the StatusInfo is returned.
        /// </summary>
        public override StatusInfo transmit(byte[] dataSend, int dataSendLength, ref byte[] dataReceived, ref int dataReceivedLength)
        {
            StatusInfo info = base.protectedTransmit(dataSend, dataSendLength, ref dataReceived, ref dataReceivedLength);

            Apdu sentApdu = new Apdu(new ApduCommand(dataSend, dataSendLength, dataReceivedLength), new ApduResponse(info, dataReceived, dataReceivedLength));
            sentApdu.Command.Description = "APDU";

            _logger.write(sentApdu);

            return info;
        }
        
        
        #endregion

        /// <summary>
        /// Raised by subclasses after a connect attempt; nothing happens when no handler is
        /// attached.
        /// </summary>
        protected void NotifyEventConnect(StatusInfo info)
        {
            if (EventConnect != null)
                EventConnect(this, info);
        }

        protected void NotifyEventReconnect(StatusInfo info)
        {
            if (EventReconnect != null)
                EventReconnect(this, info);
        }

        protected void NotifyEventDisconnect(StatusInfo info)
        {
            if (EventDisconnect != null)
                EventDisconnect(this, info);
        }
    }
}
