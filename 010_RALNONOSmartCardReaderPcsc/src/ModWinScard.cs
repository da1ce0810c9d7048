/*
 * Declares the PC/SC interop surface over winscard.dll: structs and enums that mirror the native
 * constants, and static extern methods that callers reach through ModWinScard. Each method returns
 * the native status as an int, which PcscDriver treats as success when it is 0 and otherwise
 * passes to its error-code table. Handles are carried as int: SCardEstablishContext fills a
 * context handle that the reader-listing and connect calls take, SCardConnect fills a card handle
 * that the transmit, control, status and disconnect calls take, and SCardReleaseContext ends the
 * context. Enum arguments are cast to int where the call is made.
 */
using System;
using System.Runtime.InteropServices;

namespace RALNONO.SmartCardReader.Pcsc
{
    #region Defines
    ///////////////////////////////////
    //Defines values and enumerated types 
    ///////////////////////////////////
    [StructLayoutAttribute(LayoutKind.Sequential)]
    public struct ScardIoRequest
    {
        /// <summary>
        /// Protocol the request follows; SCardTransmit takes this struct by ref for both the send
        /// and the receive side.
        /// </summary>
        public int dwProtocol;
        /// <summary>
        /// Length field of the header, kept after dwProtocol by the sequential layout so the field
        /// order matches the native struct.
        /// </summary>
        public int cbPciLength;
    }

    /// <summary>
    /// Passed by ref to SCardGetStatusChange: the caller fills RdrName and RdrCurrState, and the
    /// call writes back RdrEventState, ATRLength and ATRValue.
    /// </summary>
    public struct ScardReaderState //SCARD_READERSTATE
    {
        public string RdrName;
        public int UserData;
        public int RdrCurrState;
        public int RdrEventState;
        public int ATRLength;
        /// <summary>
        /// ByValArray copies exactly 37 bytes inline into the native struct, so the layout depends
        /// on this count; only the first ATRLength bytes hold the answer-to-reset.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 37)]
        public byte[] ATRValue;
    }
   
    /// <summary>
    /// Cast to int and passed as dwScope to SCardEstablishContext; PcscDriver stores the chosen
    /// scope only when that call returns 0.
    /// </summary>
    public enum SCARD_SCOPE
    { 
        User = 0,	// /* Scope is user */
        Terminal = 1,	// /* Scope is terminal */ 
        System = 2,	// /* Scope is system */
    }

    /// <summary>
    /// Cast to int for the dwShareMode argument of SCardConnect and SCardReconnect.
    /// </summary>
    public enum SCARD_SHARE_MODE
    {
        Exclusive = 1,
        Shared = 2,
        Direct = 3
    }

    /// <summary>
    /// Each value is a separate bit, so preferred protocols combine with OR: T0 | T1 gives 0x0001 |
    /// 0x0002 = 3 as dwPrefProtocol, while the active protocol comes back as one of these ints.
    /// </summary>
    public enum SCARD_PROTOCOL
    {
        Undefined = 0x0000,
        T0 = 0x0001,
        T1 = 0x0002,
        Raw = 0x10000
    }

    /// <summary>
    /// Cast to int for the Disposition of SCardDisconnect and SCardEndTransaction and for the
    /// dwInitialization of SCardReconnect.
    /// </summary>
    public enum SCARD_DISPOSITION
    {
        Leave = 0,
        Reset = 1,
        Unpower = 2,
        Eject = 3
    }

    /// <summary>
    /// Consecutive codes rather than bits (Swallowed is 3, the same as Absent | Present), so
    /// compare them with equality, not with a mask.
    /// </summary>
    public enum SCARD_READER_STATE
    {
        Unknown = 0x0000,
        Absent = 0x0001, // /* Card is absent */
        Present = 0x0002, // /* Card is present */
        Swallowed = 0x0003, // /* Card not powered */
        Powered = 0x0004, // /* Card is powered */
        Negotiable = 0x0005, // /* Ready for PTS */
        Specific = 0x0006	// /* PTS has been set */
    }

    /// <summary>
    /// Bit flags for RdrCurrState and RdrEventState; test them with a mask, e.g. an event state of
    /// 0x22 has SCARD_STATE_CHANGED (0x02) and SCARD_STATE_PRESENT (0x20) set.
    /// </summary>
    public enum SCARD_STATE
    {
        SCARD_STATE_UNAWARE = 0x00000000,
        SCARD_STATE_IGNORE = 0x00000001,
        SCARD_STATE_CHANGED = 0x00000002,
        SCARD_STATE_UNKNOWN = 0x00000004,
        SCARD_STATE_UNAVAILABLE = 0x00000008,
        SCARD_STATE_EMPTY = 0x00000010,
        SCARD_STATE_PRESENT = 0x00000020,
        SCARD_STATE_ATRMATCH = 0x00000040,
        SCARD_STATE_EXCLUSIVE = 0x00000080,
        SCARD_STATE_INUSE = 0x00000100,
        SCARD_STATE_MUTE = 0x00000200,
        SCARD_STATE_UNPOWERED = 0x00000400
    }

    #endregion Defines

    public static class ModWinScard
    {
        #region Private Member Variables
        private const String DLL = "winscard.dll";
        #endregion

        #region Static Methodss

        //-----------------------------
        // SCardEstablishContext()
        //-----------------------------
        [DllImport("winscard.dll", EntryPoint = "SCardEstablishContext")]
        public static extern int SCardEstablishContext(
            int dwScope,
            int pvReserved1,
            int pvReserved2,
            ref int phContext);

        /// <summary>
        /// After a 0 result the handle can no longer be used; PcscDriver then resets its stored
        /// context to 0.
        /// </summary>
        [DllImport("winscard.dll", EntryPoint = "SCardReleaseContext")]
        public static extern int SCardReleaseContext(int phContext);

        [DllImport("winscard.dll", EntryPoint = "SCardIsValidContext")]
        public static extern int SCardIsValidContext(int phContext);

        /// <summary>
        /// Each ref byte passes the address of one byte, so callers pass the first element of an
        /// array and the matching length must not exceed that array; pcbBytesReturned receives how
        /// many bytes were written to RecvBuff.
        /// </summary>
        [DllImport("winscard.dll", EntryPoint = "SCardControl")]
        public static extern int SCardControl(
                        int hCard,
                        uint dwControlCode,
                        ref byte SendBuff,
                        int SendBuffLen,
                        ref byte RecvBuff,
                        int RecvBuffLen,
                        ref int pcbBytesReturned);

        // UTILITY FUNCTIONS for connecting, transmitting and disconnecting

        //-----------------------------
        // SCardConnect()
        //-----------------------------
        [DllImport("winscard.dll", EntryPoint = "SCardConnect")]
        public static extern int SCardConnect(
            int hContext,
            string szReaderName,
            int dwShareMode,
            int dwPrefProtocol,
            ref int hCard,
            ref int ActiveProtocol);

        //-----------------------------
        // SCardBeginTransaction()
        //-----------------------------
        [DllImport("winscard.dll", EntryPoint = "SCardBeginTransaction")]
        public static extern int SCardBeginTransaction(int hCard);

        //-----------------------------
        // SCardDisconnect()
        //-----------------------------
        [DllImport("winscard.dll", EntryPoint = "SCardDisconnect")]
        public static extern int SCardDisconnect(
            int hCard,
            int Disposition);

        /// <summary>
        /// Re-establishes the connection on an existing card handle; dwInitialization takes a
        /// SCARD_DISPOSITION value and ActiveProtocol receives the protocol now in use.
        /// </summary>
        [DllImport("winscard.dll", EntryPoint = "SCardReconnect")]
        public static extern int SCardReconnect(
            int hCard,
            int dwShareMode,
            int dwPrefProtocol,
            int dwInitialization,
            ref int ActiveProtocol);

        /// <summary>
        /// pcchGroups carries the buffer length in and the length reported by the library out.
        /// </summary>
        [DllImport("winscard.dll", EntryPoint = "SCardListReaderGroups")]
        public static extern int SCardListReaderGroups(
            int hContext,
            ref string mzGroups,
            ref int pcchGroups);

        //-----------------------------
        // SCardListReaders()
        //-----------------------------
        [DllImport("winscard.dll", EntryPoint = "SCardListReaders")]
        public static extern int SCardListReaders(
            int hContext,
            string mzGroup,
            ref string ReaderList,
            ref int pcchReaders);

        //-----------------------------
        // SCardListReaders()
        //-----------------------------
        [DllImport("winscard.dll", EntryPoint = "SCardListReadersA", CharSet = CharSet.Ansi)]
        public static extern int SCardListReaders(
            int hContext,
            byte[] Groups,
            byte[] Readers,
            ref int pcchReaders);

        //-----------------------------
        // SCardStatus()
        //-----------------------------
        [DllImport("winscard.dll", EntryPoint = "SCardStatus")]
        public static extern int SCardStatus(
            int hCard,
            string szReaderName,
            ref int pcchReaderLen,
            ref int State,
            ref int Protocol,
            ref byte ATR,
            ref int ATRLen);

        //-----------------------------
        // SCardEndTransaction()
        //-----------------------------
        [DllImport("winscard.dll", EntryPoint = "SCardEndTransaction")]
        public static extern int SCardEndTransaction(
            int hCard,
            int Disposition);

        //-----------------------------
        // SCardState()
        //-----------------------------
        [DllImport("winscard.dll", EntryPoint = "SCardState")]
        public static extern int SCardState(
            int hCard,
            ref uint State,
            ref uint Protocol,
            ref byte ATR,
            ref uint ATRLen);

        //-----------------------------
        // SCardTransmit()
        //-----------------------------
        [DllImport("winscard.dll", EntryPoint = "SCardTransmit")]
        public static extern int SCardTransmit(
            int hCard,
            ref ScardIoRequest pioSendRequest,
            ref byte SendBuff,
            int SendBuffLen,
            ref ScardIoRequest pioRecvRequest,
            ref byte RecvBuff,
            ref int RecvBuffLen);

        //-----------------------------
        // SCardGetStatusChange()
        //-----------------------------
        [DllImport("winscard.dll", EntryPoint = "SCardGetStatusChange")]
        public static extern int SCardGetStatusChange(
            int hContext,
            int TimeOut,
            ref ScardReaderState readerState,
            int ReaderCount);
        #endregion
    }
}
