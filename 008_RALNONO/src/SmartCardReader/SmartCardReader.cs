/*
 * Declares the reader kinds and the delegate used for transmit notifications.
 */
namespace RALNONO.SmartCardReader
{
    public enum READER_TYPE
    {
        Unknown,
        Contact,
        Contactless,
        Sam
    }

    public delegate void delSmartCardReaderTransmit(TransmitData data);
}
