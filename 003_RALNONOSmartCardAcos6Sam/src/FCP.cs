/*
 * Byte-valued enums for the codes this library puts into card commands and file control
 * parameters: key, crypto mode, challenge length, secure messaging, file type, record reference
 * and target selectors. FCP_TAGS supplies the tag bytes of the Tag-Length-Value entries that file
 * classes build in constructTlvs, and FILE_TYPE is stored as each file's type and passed to
 * TlvFileDescriptor.
 */
using System;

namespace RALNONO.SmartCard.Acos6Sam
{
    public enum CRYPTO_KEY : byte
    {
        ReturnSecretCodeSessionKey = 0x00,
        SessionKey = 0x01,
        DiversifiedSecretCode = 0x02,
        BulkEncryptionKey = 0x03
    }

    public enum CHALLENGE_LENGTH : byte
    {
        /// <summary>
        /// Values equal the challenge length in bytes, so a cast to byte gives the count directly.
        /// </summary>
        Four = 4,
        Eight = 8
    }

    public enum CRYPTO_MODE : byte
    {
        ECB = 0x00,
        CBC = 0x02,
        RetailMAC = 0x04,
        MAC = 0x06,
        SecureMessaging = 0x80
    }

    public enum SECURE_MESSAGING_TYPE : byte
    {
        None = 0x00,
        MACOnly = 0x40,
        ISOEncryptionAndMAC = 0x50
    }

    public enum CARD_MODE : byte
    {
        ClearMode = 0x00,
        SecureMessaging = 0x04
    }

    /// <summary>
    /// Unlike the other enums here, this one keeps the default int underlying type.
    /// </summary>
    public enum ENCRYPTION_ALGORITHM
    {
        TriDES = 0,
        DES = 1
    }

    public enum FCP_TAGS : byte
    {
        FCP_TEMPLATE_HEADER = 0x6F,
        FILE_SIZE_TRANSPARENT_EF = 0x80,
        FILE_DESCRIPTOR_BYTE = 0x82,
        FILE_ID = 0x83,
        DF_LONG_NAME = 0x84,
        SHORT_FILE_ID = 0x88,
        /// <summary>
        /// TlvLifeCycleInteger writes this tag with a one-byte LIFE_CYCLE_STATUS value.
        /// </summary>
        LIFE_CYCLE_STATUS_INTEGER = 0x8A,
        SECURITY_ATTRIBUTE_COMPACT = 0x8C,
        SECURITY_ATTRIBUTE_EXPANDED = 0xAB,
        /// <summary>
        /// TlvSeFileId writes this tag with two value bytes, the FileId's Msb then Lsb.
        /// </summary>
        SE_FILE_ID = 0x8D,
        FCI_FILE_ID = 0x87
    }

    public enum FILE_TYPE : byte
    {
        MF = 0x3F,
        DF = 0x38,
        Transparent_EF = 0x01,
        Linear_Fixed_EF = 0x02,
        Linear_Variable_EF = 0x04,
        Cyclic_EF = 0x06,
        Internal_Linear_Variable_EF = 0x0C,
        Internal_Cyclic_EF = 0x0E,
        PIN_File = 0xF0,
        Key_File = 0xF1
    }

    public enum RECORD_REFERENCE : byte
    {
        First = 0x00,
        Last = 0x01,
        Next = 0x02,
        Previous = 0x03,
        Index = 0x04
    }

    public enum TARGET_CARD : byte
    {
        ACOS = 0x00,
        UltralightC = 0x01
    }

    public enum TARGET_KEY : byte
    {
        SecretCode = 0x01,
        AccountKey = 0x02,
        TerminalKey = 0x03,
        CardKey = 0x04,
        BulkEncryption = 0x05,
        InitialVector = 0x06
    }
}
