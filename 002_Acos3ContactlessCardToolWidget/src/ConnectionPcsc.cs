using RALNONO.SmartCardReader.Pcsc;

namespace Acos3ContactlessCardToolWidget
{
    /// <summary>
    /// class to create a PC/SC-compliant smart card reader connection
    /// </summary>
    public class ConnectionPcsc :Connection
    {
        PcscDriver pcscDriver;
        PcscReader pcscReader;

        /// <summary>
        /// constructor requires an instance of the PC/SC driver
        /// </summary>
        /// <param name="driver"></param>
        public ConnectionPcsc(PcscDriver driver)
        {
            pcscDriver = driver;
            // A single reader object serves this connection for its whole life and is reused by
            // every reconnect.
            pcscReader = new PcscReader(pcscDriver);
        }

        /// <summary>
        /// connect to the given reader using the given share mode and protocol
        /// </summary>
        /// <param name="readerName"></param>
        /// <param name="shareMode"></param>
        /// <param name="protocol"></param>
        /// <returns></returns>
        public bool connect(string readerName, SCARD_SHARE_MODE shareMode, SCARD_PROTOCOL protocol)
        {
            bool operationResult = false;

            RALNONO.StatusInfo returnStatus = pcscReader.connect(readerName, shareMode, protocol);
            if (!returnStatus.IsSuccess)
            {
                // The name is set even on failure, so the connect event's error message can name
                // the reader. SmartCardReader is left unassigned.
                _connectionName = readerName;
                operationResult = false;
            }
            else
            {
                _connectionName = pcscReader.ReaderName;
                this.SmartCardReader = pcscReader;
                operationResult = true;
            }

            //
            // fire connect event regardless if PC/SC's connect was a success or not
            NotifyEventConnected(returnStatus);

            return operationResult;
        }

        /// <summary>
        /// connect using a list of parameters.
        /// Connect Paramters include 
        /// 0 - Reader Name
        /// 1 - Share Mode
        /// 2 - Protocols Flag
        /// </summary>
        /// <param name="connectionParameters"></param>
        /// <returns></returns>
        public override bool connect(params object[] connectionParameters)
        {
            // This expects three entries in the order reader name, share mode, protocol. Wrong
            // types throw InvalidCastException, and fewer entries throw IndexOutOfRangeException.
            bool operationResult = connect(
                (string) connectionParameters[0],
                (SCARD_SHARE_MODE) connectionParameters[1],
                (SCARD_PROTOCOL) connectionParameters[2]);

            return operationResult;
        }

        /// <summary>
        /// perform PC/SC disconnect procedure
        /// </summary>
        /// <returns></returns>
        public override bool disconnect()
        {
            bool operationResult = false;

            // The card is unpowered on disconnect.
            RALNONO.StatusInfo returnStatus = pcscReader.disconnect(SCARD_DISPOSITION.Unpower);
            if (!returnStatus.IsSuccess) operationResult = false;
            else operationResult = true;

            //
            // fire disconnect event regardless if PC/SC's disconnect was a success or not
            NotifyEventDisconnected(returnStatus);

            return operationResult;
        }

        /// <summary>
        /// perform PC/SC reconnect procedure to change share mode of reader
        /// </summary>
        /// <param name="shareMode"></param>
        /// <param name="protocol"></param>
        /// <returns></returns>
        public bool reset(SCARD_SHARE_MODE shareMode, SCARD_PROTOCOL protocol)
        {
            bool operationResult = false;

            RALNONO.StatusInfo reconnectStatus;

            // Unpowering resets the card, so any state held on it is lost. The connect below runs
            // whatever this disconnect returned.
            RALNONO.StatusInfo disconnectStatus = pcscReader.disconnect(SCARD_DISPOSITION.Unpower);

            reconnectStatus = pcscReader.connect(
                pcscReader.ReaderName,
                shareMode,
                protocol);

            // On failure SmartCardReader keeps its earlier value.
            if (!reconnectStatus.IsSuccess)
            {
                operationResult = false;
            }
            else
            {
                this.SmartCardReader = pcscReader;
                operationResult = true;
            }

            //
            // fire reset event regardless if PC/SC's reconnect was a success or not
            NotifyEventReset(reconnectStatus);

            return operationResult;
        }

        /// <summary>
        /// perform default reconnect procedure
        /// </summary>
        /// <returns></returns>
        public override bool reset()
        {
            // This reuses the reader's current share mode and protocol, so the card is power
            // cycled without changing any settings.
            bool operationResult = reset(pcscReader.ShareMode, pcscReader.Protocol);
            return operationResult;
        }
    }
}
