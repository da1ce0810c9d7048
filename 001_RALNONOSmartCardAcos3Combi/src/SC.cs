/*
 * Groups the Acos3 command class byte and instruction bytes as byte-backed enums, so a member
 * casts directly to the single byte a command header needs.
 */
namespace RALNONO.SmartCard.Acos3Combi
{
    /// <summary>
    /// Class and instruction bytes of the Acos3 card's commands.
    /// </summary>
    public static class SC
    {
        public enum CLA : byte
        {
            ACOS3 = 0x80
        }

        /// <summary>
        /// Each instruction has a distinct value, so a byte cast back to INS matches at most one
        /// member.
        /// </summary>
        public enum INS : byte
        {
            ACOS3_GET_CARD_ATR = 0x14,
            ACOS3_SUBMIT_CODE = 0x20,
            ACOS3_CHANGE_PIN = 0x24,
            ACOS3_CLEAR_CARD = 0x30,
            ACOS3_AUTHENTICATE = 0x82,
            ACOS3_START_SESSION = 0x84,
            ACOS3_SELECT = 0xA4,
            ACOS3_READ_BINARY = 0xB0,
            ACOS3_READ_RECORD = 0xB2,
            ACOS3_GET_RESPONSE = 0xC0,
            ACOS3_WRITE_BINARY = 0xD0,
            ACOS3_WRITE_RECORD = 0xD2,
            ACOS3_CREDIT = 0xE2,
            ACOS3_INQUIRE_ACCOUNT = 0xE4,
            ACOS3_DEBIT = 0xE6,
            ACOS3_REVOKE_DEBIT = 0xE8
        }
    }
}
