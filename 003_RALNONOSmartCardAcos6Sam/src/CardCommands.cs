/*
 * Enums of instruction bytes and GET DATA P1 values for building the card's commands, grouped by
 * command family. Each enum has byte as its underlying type, so a cast yields the byte placed in
 * the command.
 */
namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// Instruction bytes of the card's global commands.
	/// </summary>
	public enum GLOBAL_COMMANDS : byte
	{
		GET_DATA = 0x14,
		/// <summary>
		/// 0xC0 is the ISO 7816-4 GET RESPONSE instruction, which fetches response data the card
		/// still holds.
		/// </summary>
		GET_RESPONSE = 0xC0
	}

	/// <summary>
	/// P1 of GET DATA (get card information).
	/// </summary>
	public enum GLOBAL_GET_DATA_P1 : byte
	{
		/// <summary>
		/// Chooses which card information GET DATA returns; values 0x03 and 0x04 have no member
		/// here.
		/// </summary>
		CARD_SERIAL_NUMBER = 0x00,
		FILE_COUNT = 0x01,
		FILE_INFORMATION = 0x02,
		CARD_EEPROM_SIZE = 0x05,
		CARD_VERSION = 0x06,
		CARD_ID_NUMBER = 0x07
	}

	public enum FILE_COMMANDS : byte
	{
		CLEAR = 0x30,
		/// <summary>
		/// SELECT, READ BINARY, UPDATE BINARY, READ RECORD, UPDATE RECORD and APPEND RECORD use the
		/// ISO 7816-4 instruction codes.
		/// </summary>
		SELECT = 0xA4,
		CREATE_FILE = 0xE0,
		READ_BINARY = 0xB0,
		UPDATE_BINARY = 0xD6,
		READ_RECORD = 0xB2,
		UPDATE_RECORD = 0xDC,
		APPEND_RECORD = 0xE2,
		ACTIVATE_FILE = 0x44,
		DEACTIVATE_FILE = 0x04,
		TERMINATE_DF = 0xE6,
		TERMINATE_EF = 0xE8,
		DELETE_FILE = 0xE4
	}

	public enum USER_AUTHENTICATION_COMMANDS : byte
	{
		VERIFY = 0x20,
		CHANGE_PIN = 0x24
	}

	public enum CRYPTOGRAPHY_COMMANDS : byte
	{
		GET_CHALLENGE = 0x84,
		MUTUAL_AUTHENTICATE = 0x82,
		GENERATE_KEY = 0x88,
		DIVERSIFY_KEY_DATA = 0x72,
		ENCRYPT = 0x74,
		DECRYPT = 0x76,
		PREPARE_AUTHENTICATION = 0x78,
		VERIFY_AUTHENTICATION = 0x7A,
		PREPARE_TRANSACTION = 0x7C,
		VERIFY_TRANSACTION = 0x7E,
		KEYIN = 0xCA,
		KEYEX = 0xC8
	}
}
