/*
 * Holds the settings of one ATR_REQ; both byte arrays start empty rather than null, so their
 * Length can be read before they are filled.
 */
namespace RALNONO.SmartCardReader.Pcsc.Acr1251u
{
    /// <summary>
    /// Parameters of an ATR_REQ (Nfc.atrRequest).
    /// </summary>
    public class AtrRequestParameter
    {
        public NFC_MODE nfcMode;
        public CONNECTION_SPEED connectionSpeed;
        public byte[] nfcId = new byte[0];
        public byte deviceId;
        public byte sendBitRate;
        public byte bitRate;
        public byte optionalParameter;
        public byte[] generalBytes = new byte[0];
    }
}
