/*
 * Enums for security attributes: condition codes, action indices and the bit positions used in the
 * Security Attribute Compact byte that the SAC classes build for MF, DF and EF files.
 */
using System;

namespace RALNONO.SmartCard.Acos6Sam
{
    public enum ACCESS_MODE_CONDITION_TYPE : byte
    {
        AtLeastOneCondition = 0x00,
        AllConditions = 0x80
    }

    public enum SAC_CONDITION : byte
    {
        ALWAYS = 00,
        NEVER = 255,
        SE = 1,
        NOT_APPLICABLE = 238
    }

    public enum SAC_ACTION : byte
    {
        DELETE_SELF = 0,
        TERMINATE = 1,
        ACTIVATE = 2,
        DEACTIVATE = 3,
        CREATE_DF = 4,
        CREATE_EF = 5,
        DELETE_CHILD = 6,
        UPDATE = 7,
        READ = 8,
        SET_KEY = 9,
        GET_KEY = 10
    }

    public enum ACCESS_MODE_CONDITION : byte
    {
        Always = 0x00,
        Never = 0xFF,
        SecurityEnvironmentId = 0x01,
        AtLeastOneCondition = 0x02,
        AllConditions = 0x03,
        SecureMessagingMAC = 0x04,
        ISOSecureMessaging = 0x05
    }

    /// <summary>
    ///  Defines values indicating the type of operations that can be described in the Security Attribute Compact Byte (SAC Byte in short).
    /// </summary>
    public enum ACCESS_MODE_TYPE
    {
        /// <summary>
        /// Bits 6 down to 0 give DeleteSelf = 0x40 through DeleteChild = 0x01. Update/Read and
        /// SetKey/GetKey reuse 0x02 and 0x01, so they equal CreateEF and DeleteChild, and only
        /// context tells them apart.
        /// </summary>
        DeleteSelf = 1 << 0x06,
        Terminate = 1 << 0x05,
        Activate = 1 << 0x04,
        Deactivate = 1 << 0x03,
        CreateDF = 1 << 0x02,
        CreateEF = 1 << 0x01,
        DeleteChild = 1 << 0x00,
        Update = 0x02,
        Read = 0x01,
        SetKey = 0x02,
        GetKey = 0x01
    }
}
