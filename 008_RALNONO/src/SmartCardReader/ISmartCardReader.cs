/*
 * Defines what a reader exposes: its name, driver, handle, kind and error codes, ATR retrieval,
 * transmission either as raw buffers with in/out lengths or as a TransmitCommand, the last
 * transmitted data, and an event carrying TransmitData.
 */
namespace RALNONO.SmartCardReader
{
    public interface ISmartCardReader
    {

        /// <summary>APDU transmitted and received</summary>
        event delSmartCardReaderTransmit EventOnTransmit;

        string ReaderName { get; }
        ISmartCardDriver Driver { get; }
        int Handle { get; }
        READER_TYPE ReaderType { get; }
        ErrorCodes ErrorCodes { get; }
        StatusInfo getAtr(out byte[] atr, out int atrLength);
        StatusInfo transmit(byte[] dataSend, int dataSendLength, ref byte[] dataReceived, ref int dataReceivedLength);
        TransmitData transmit(TransmitCommand command);

        TransmitData LastTransmitData { get; }
    }
}
