using System;
using System.Linq;
using RALNONO.SmartCardReader;

namespace RALNONO.SmartCard
{
    public enum CARD_TYPE : int
    {
        Contact = 0, 
        Contactless = 1, 
        Combi = 2, 
        MemoryCard = 3
    };

    /// <summary>
    /// Called with the last command and response pair after each public transmit.
    /// </summary>
    public delegate void delEventOnApduTransmit(Apdu apdu);

    /// <summary>
    /// This class represents a base smart card for use with a smart card reader.
    /// </summary>
    public abstract class SmartCard
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cardType">Smart card type: CARD_TYPE</param>
        public SmartCard(CARD_TYPE cardType)
        {
            _cardType = cardType;
            _reader = null;
            _lastApdu = null;
            _cardName = string.Empty;
        }

        /// <summary>
        /// The reader must be set here or through SmartCardReader before any transmit, since both
        /// paths call it directly.
        /// </summary>
        public SmartCard(CARD_TYPE cardType, ISmartCardReader reader)
        {
            _cardType = cardType;
            _reader = reader;
            _lastApdu = null;
            _cardName = string.Empty;
        }

        /// <summary>
        /// Defines an event called when an APDU is transmitted.
        /// </summary>
        public event delEventOnApduTransmit EventOnApduTransmit;

        /// <summary>
        /// Gets or sets the associated smart card reader.
        /// </summary>
        public ISmartCardReader SmartCardReader
        {
            get{return _reader;}
            set{ _reader = value;}
        }

        /// <summary>
        /// Gets smart card type
        /// </summary>
        public CARD_TYPE CardType
        {
            get {return _cardType;}
        }

        /// <summary>
        /// Gets the last APDU of the communication with the smart card
        /// </summary>
        public Apdu LastApdu
        {
            get { return _lastApdu; }
        }

        /// <summary>
        /// Gets or sets the Smart Card's name
        /// </summary>
        public string CardName
        {
            get { return _cardName; }
            set { _cardName = value; }
        }

        /// <summary>
        /// Transmits raw data to/from the card.
        /// </summary>
        /// <param name="dataSend">Bytes send to the card</param>
        /// <param name="dataSendLength">Length of the bytes send</param>
        /// <param name="dataReceived">Bytes received from the card</param>
        /// <param name="dataReceivedLength">Length of the bytes received</param>
        /// <returns>
        /// Get the StatusInfo of the transmit data.
        /// </returns>
        public virtual StatusInfo transmit(byte[] dataSend, int dataSendLength, ref byte[] dataReceived, ref int dataReceivedLength)
        {
            // Exchanges raw bytes, records them as LastApdu, then tells listeners; the event fires
            // after LastApdu is updated.
            StatusInfo result;
            result = protectedTransmit(dataSend, dataSendLength, ref dataReceived, ref dataReceivedLength);
            notifyEventApduTransmit(_lastApdu);
            return result;
        }

        /// <summary>
        /// Records the exchange without raising the event, so derived cards can chain several
        /// exchanges and notify once.
        /// </summary>
        protected StatusInfo protectedTransmit(byte[] dataSend, int dataSendLength, ref byte[] dataReceived, ref int dataReceivedLength)
        {
            StatusInfo result;
            result = _reader.transmit(dataSend, dataSendLength, ref dataReceived, ref dataReceivedLength);

            // Gets the APDU
            ApduCommand command = new ApduCommand(dataSend, dataSendLength, dataReceivedLength);
            ApduResponse response = new ApduResponse(result, dataReceived, dataReceivedLength);
            _lastApdu = new Apdu(command, response);

            return result;
        }

        /// <summary>
        /// Transmits an APDU command to/from the card.
        /// </summary>
        /// <param name="command">command to send</param>
        /// <returns>
        /// Get the APDU of the command and its response.
        /// </returns>
        public virtual Apdu transmit(ApduCommand command)
        {
            Apdu result;
            result = protectedTransmit(command);
            notifyEventApduTransmit(_lastApdu);
            return result;
        }

        /// <summary>
        /// Buffers are sized from the command, so the reader can return at most
        /// ExpectedResponseLength bytes, which must include the two status bytes.
        /// </summary>
        protected Apdu protectedTransmit(ApduCommand command)
        {
            // Sends data to the card and receives response from the card
            // NOTE: Both shall be fixed length buffers
            byte[] dataSend = new byte[command.Length];
            byte[] dataReceived = new byte[command.ExpectedResponseLength];
            int dataSendLength = command.Length;
            int dataReceivedLength = command.ExpectedResponseLength;
           
            // Copies the bytes so the reader never writes into the command's own array.
            Array.Copy(command.CommandBytes, dataSend, dataSendLength);

            StatusInfo info = _reader.transmit(dataSend, dataSendLength, ref dataReceived, ref dataReceivedLength);
            ApduResponse response = new ApduResponse(info, dataReceived, dataReceivedLength);

            _lastApdu = new Apdu(command, response);

            return _lastApdu;
        }

        protected virtual void notifyEventApduTransmit(Apdu apdu)
        {
            // No listeners means nothing is raised.
            if (EventOnApduTransmit != null) EventOnApduTransmit(apdu);
        }

        protected ISmartCardReader _reader;
		protected CARD_TYPE _cardType;
		protected Apdu _lastApdu;
        protected string _cardName;
    }
}
