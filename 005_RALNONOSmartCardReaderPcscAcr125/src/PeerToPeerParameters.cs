namespace RALNONO.SmartCardReader.Pcsc.Acr1251u
{
    /// <summary>
    /// Peer-to-peer parameters of the reader.
    /// </summary>
    public class PeerToPeerParameters
    {
        /// <summary>
        /// Plain storage for peer-to-peer state. No setter validates its value or updates another
        /// field, so callers must keep counters, flags and state consistent themselves.
        /// </summary>
        private RECEIVE_STATE _receiveState;
        private byte _sendSequence;
        private byte _receiveSequence;
        private byte _dsap;
        private byte _ssap;
        private byte _pni;
        private byte[] _snepMessage;
        private int _connectRequest;
        private int _connectComplete;
        private bool _receiveComplete;
        private bool _sendMessage;
        private bool _endLoop;

        /// <summary>
        /// Receive state of the Peer to Peer Application.
        /// </summary>
        public RECEIVE_STATE receiveState
        {
            set { _receiveState = value; }
            get { return _receiveState; }
        }

        /// <summary>
        /// The send sequence of the Peer to Peer Application.
        /// </summary>
        public byte sendSequence
        {
            // Held as a byte, so a caller incrementing past 255 wraps to 0 under unchecked
            // arithmetic.
            set { _sendSequence = value; }
            get { return _sendSequence; }
        }

        /// <summary>
        /// The receive sequence of the Peer to Peer Application.
        /// </summary>
        public byte receiveSequence
        {
            // Same byte range and wrap as sendSequence.
            set { _receiveSequence = value; }
            get { return _receiveSequence; }
        }

        /// <summary>
        /// The destination service access point of the Peer to Peer Application.
        /// </summary>
        public byte dsap
        {
            set { _dsap = value; }
            get { return _dsap; }
        }

        /// <summary>
        /// The source service access point of the Peer to Peer Application.
        /// </summary>
        public byte ssap
        {
            set { _ssap = value; }
            get { return _ssap; }
        }

        /// <summary>
        /// The parameter negotiation information flag of Peer to Peer Application.
        /// </summary>
        public byte pni
        {
            set { _pni = value; }
            get { return _pni; }
        }

        /// <summary>
        /// The message that is sent to the Peer to Peer Application.
        /// </summary>
        public byte[] snepMessage
        {
            // The setter keeps the caller's array reference, not a copy, so later changes to that
            // array show through this property.
            set { _snepMessage = value; }
            get { return _snepMessage; }
        }

        /// <summary>
        /// The request sent to the Peer to Peer Application to connect.
        /// </summary>
        public int connectRequest
        {
            set { _connectRequest = value; }
            get { return _connectRequest; }
        }

        /// <summary>
        /// The request sent to the Peer to Peer Application to confirm connection.
        /// </summary>
        public int connectComplete
        {
            set { _connectComplete = value; }
            get { return _connectComplete; }
        }

        /// <summary>
        /// The flag to notify that the Peer to Peer Application has completed its receive.
        /// </summary>
        public bool receiveComplete
        {
            set { _receiveComplete = value; }
            get { return _receiveComplete; }
        }

        /// <summary>
        /// The flag that the Peer to Peer application will send a message.
        /// </summary>
        public bool sendMessage
        {
            set { _sendMessage = value; }
            get { return _sendMessage; }
        }

        /// <summary>
        /// Flag that defines if the Peer to Peer Application will end its execution.
        /// </summary>
        public bool endLoop
        {
            set { _endLoop = value; }
            get { return _endLoop; }
        }
    }
}
