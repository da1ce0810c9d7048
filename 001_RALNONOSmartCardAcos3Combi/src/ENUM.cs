/*
 * Defines the byte codes shared by the card file classes: access conditions, security code slots,
 * file and internal file kinds, life-cycle states, record numbering, cipher choice, transaction
 * kinds and account key positions.
 */
namespace RALNONO.SmartCard.Acos3Combi
{
    public enum FILE_ACCESS : byte
    {
        Free = 0x99,
        /// <summary>
        /// Has the same value as SECURITY_CODE_TYPE.IssuerCode.
        /// </summary>
        IssuerCode = 0x07,
        Never = 0x00
    }

    public enum SECURITY_CODE_TYPE : byte
    {
        AC1 = 0x01,
        AC2 = 0x02,
        AC3 = 0x03,
        AC4 = 0x04,
        AC5 = 0x05,
        PIN = 0x06,
        IssuerCode = 0x07
    }

    public enum FILE_TYPE : byte
    {
        /// <summary>
        /// createUserDataFile uses this to choose between the record and binary file classes.
        /// </summary>
        Record = 0x00,
        Binary = 0x80
    }

    public enum INTERNAL_FILE_TYPE : byte
    {
        Mcu = 0x00,
        Manufacturer = 0x01,
        Personalization = 0x02,
        Security = 0x03,
        UserManagement = 0x04,
        Account = 0x05,
        AccountSecurity = 0x06
    }

    public enum LIFE_CYCLE_STATE : byte
    {
        Manufacturer = 0x00,
        Personalization = 0x01,
        User = 0x02
    }

    /// <summary>
    /// This value is added to zero-based positions to get the card's record numbers.
    /// </summary>
    public enum RECORD_NUMBERING : byte
    {
        Index0 = 0x00,
        Index1 = 0x01
    }

    public enum ENCRYPTION_ALGORITHM : byte
    {
        DES = 0x00,
        TriDES = 0x01
    }

    public enum TRANSACTION_TYPE : byte
    {
        NA = 0x00,
        Debit = 0x01,
        RevokeDebit = 0x02,
        Credit = 0x03
    }

    public enum ACCOUNT_KEY_NO : byte
    {
        /// <summary>
        /// Same order as the key records in Acos3AccountSecurityFile.
        /// </summary>
        DebitKey = 0,
        CreditKey = 1,
        CertifyKey = 2,
        RevokeDebitKey = 3
    }
}
