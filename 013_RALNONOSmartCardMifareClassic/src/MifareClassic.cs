/*
 * Drives MIFARE Classic card operations through a smart card reader by building APDU commands with
 * class byte 0xFF and sending each through protectedTransmit. Every public operation follows the
 * same path: build the command, transmit it, copy any response data out when SW1 is 0x90, then
 * pass the result through interpretSWStatus and notifyEventApduTransmit before returning it.
 * interpretSWStatus fills in the Success flag and a readable description on the response's status
 * word. The caller chooses the order of calls: loadKey puts a key into a reader slot, and
 * authenticateBlock then refers to that slot by its number.
 */
using System;
using RALNONO.SmartCard;
using RALNONO.SmartCardReader;

namespace RALNONO.SmartCard.MifareClassic
{
	/// <summary>
	/// For example, the arguments (0, 15) produce the message ending "between 0 - 15".
	/// </summary>
	public class RalnonoMifareInvalidSectorNumber : RalnonoMifareException
	{
		public RalnonoMifareInvalidSectorNumber(int startRange, int endRange)
			: base(string.Format("Invalid Sector Number. It should be between {0} - {1}", startRange, endRange))
		{
		}
	}

	public class MifareClassic : SmartCard
	{
		/// <summary>
		/// This class never assigns this field, so SupportsLoadKey reads false unless a derived
		/// class sets it.
		/// </summary>
		protected bool _supportsLoadKey;

		public MifareClassic()
			: base(CARD_TYPE.Contactless)
		{
		}

		public MifareClassic(ISmartCardReader reader)
			: base(CARD_TYPE.Contactless, reader)
		{
		}

		public bool SupportsLoadKey
		{
			get { return _supportsLoadKey; }
		}

		public virtual Apdu getUID(out byte[] uid)
		{
			ApduCommand acmd = new ApduCommand(0xFF, 0xCA, 0, 0, 0, 0xFF);
			acmd.Description = "Get UID";
			Apdu apdu = protectedTransmit(acmd);
			ApduResponse resp = apdu.Response;
			// The buffer is sized as the response length minus the two status bytes, so a 4-byte
			// UID followed by 90 00 gives 4. It is filled only when SW1 is 0x90 and otherwise
			// stays all zeros.
			uid = new Byte[resp.Length - 2];
			if (resp.StatusInfo.IsSuccess)
			{
				if (resp.SW.SW1 == 0x90)
					Array.Copy(resp.Data, uid, resp.Length - 2);
			}

			apdu = interpretSWStatus(apdu);
			notifyEventApduTransmit(apdu);
			return apdu;
		}

		public virtual Apdu loadKey(byte keyStructure, byte keyNumber, byte[] key)
		{
			// Only the first six bytes of key are sent, and the reader stores them in the slot
			// given by keyNumber.
			ApduCommand acmd = new ApduCommand(0xFF, 0x82, keyStructure, keyNumber, 0x06, key, 6);
				acmd.Description = "Load Key";
			Apdu apdu = protectedTransmit(acmd);
			apdu = interpretSWStatus(apdu);
			notifyEventApduTransmit(apdu);
			return apdu;
		}

		public virtual Apdu authenticateBlock(byte blockNumber, byte[] key, KEY_TYPES keyType, byte[] uid)
		{
			throw new RalnonoFunctionNotSupported("Authenticate Block (blockNumber, key, keyType, uid)");
		}

		public virtual Apdu authenticateBlock(byte blockNumber, KEY_TYPES keyType, byte keyNumber)
		{
			// The five data bytes are version 0x01, 0x00, block number, key type code and key
			// slot. For example, block 4 with Key A in slot 0 gives 01 00 04 60 00.
			byte[] data = new byte[5];
			data[0] = 0x01;
			data[1] = 0x00;
			data[2] = blockNumber;
			// 0x60 and 0x61 are the MIFARE authentication codes for Key A and Key B. No other enum
			// member exists, so data[3] is always set.
			switch (keyType)
			{
				case KEY_TYPES.KeyA:
					data[3] = 0x60;
					break;
				case KEY_TYPES.KeyB:
					data[3] = 0x61;
					break;
			}
			data[4] = keyNumber;
			ApduCommand acmd = new ApduCommand(0xFF, 0x86, 0x00, 0x00, 0x05, data, 5);
			acmd.Description = "Authenticate Block";
			Apdu apdu = protectedTransmit(acmd);
			apdu = interpretSWStatus(apdu);
			notifyEventApduTransmit(apdu);
			return apdu;
		}

		public virtual Apdu readBlock(byte blockNumber, byte length, out byte[] data)
		{
			ApduCommand acmd = new ApduCommand(0xFF, 0xB0, 0x00, blockNumber, length);
			acmd.Description = "Read Block";
			Apdu apdu = protectedTransmit(acmd);
			ApduResponse resp = apdu.Response;
			// data stays null unless the transmit succeeds with SW1 0x90. It then holds exactly
			// what the card returned, which may differ from length.
			data = null;
			if (resp.StatusInfo.IsSuccess)
			{
				if (resp.SW.SW1 == 0x90)
				{
					data = new Byte[resp.Data.Length];
					Array.Copy(resp.Data, data, resp.Data.Length);
				}
			}

			apdu = interpretSWStatus(apdu);
			notifyEventApduTransmit(apdu);
			return apdu;
		}

		public virtual Apdu writeBlock(byte blockNumber, byte length, byte[] dataToWrite)
		{
			// Create a buffer of the given length which is filled with zeroes
			byte[] data = new byte[(UInt16)Convert.ToUInt16(length)];
			// Both branches make the payload exactly length bytes: longer input is cut, shorter
			// input is padded with zeros. For example, length 16 with 10 input bytes leaves 6
			// trailing zeros.
			if (data.Length > dataToWrite.Length)
			{
				Array.Copy(dataToWrite, data, dataToWrite.Length);
			}
			else if (data.Length <= dataToWrite.Length)
			{
				Array.Copy(dataToWrite, data, data.Length);
			}
			ApduCommand acmd = new ApduCommand(0xFF, 0xD6, 0x00, blockNumber, length, data, (int)length);
			acmd.Description = "Write Block";
			Apdu apdu = protectedTransmit(acmd);
			apdu = interpretSWStatus(apdu);
			notifyEventApduTransmit(apdu);
			return apdu;
		}

		public virtual Apdu storeValue(byte blockNumber, byte[] value)
		{
			byte[] data = new byte[5];
			// The first data byte selects the value operation under INS 0xD7: 0x00 store, 0x01
			// increment, 0x02 decrement, 0x03 copy. The next four bytes come from value, which
			// must hold at least four bytes or Array.Copy throws.
			data[0] = 0x00;
			Array.Copy(value, 0, data, 1, 4);
			ApduCommand acmd = new ApduCommand(0xFF, 0xD7, 0x00, blockNumber, 0x05, data, 5);
			acmd.Description = "Store Value";
			Apdu apdu = protectedTransmit(acmd);
			apdu = interpretSWStatus(apdu);
			notifyEventApduTransmit(apdu);
			return apdu;
		}

		public virtual Apdu readValue(byte blockNumber, out Byte[] value)
		{
			ApduCommand acmd = new ApduCommand(0xFF, 0xB1, 0x00, blockNumber, 0x04);
			acmd.Description = "Read Value";
			Apdu apdu = protectedTransmit(acmd);
			ApduResponse resp = apdu.Response;

			value = null;
			if (resp.StatusInfo.IsSuccess)
			{
				if (resp.SW.SW1 == 0x90)
				{
					value = new Byte[4];
					Array.Copy(resp.Data, value, 4);
				}
			}

			apdu = interpretSWStatus(apdu);
			notifyEventApduTransmit(apdu);
			return apdu;
		}

		public virtual Apdu increment(byte blockNumber, byte[] valueToIncrement)
		{
			byte[] data = new byte[5];
			data[0] = 0x01;
			// This uses the same layout as storeValue, with opcode 0x01.
			Array.Copy(valueToIncrement, 0, data, 1, 4);
			ApduCommand acmd = new ApduCommand(0xFF, 0xD7, 0x00, blockNumber, 0x05, data, 5);
			acmd.Description = "Increment Value";
			Apdu apdu = protectedTransmit(acmd);
			apdu = interpretSWStatus(apdu);
			notifyEventApduTransmit(apdu);
			return apdu;
		}

		public virtual Apdu decrement(byte blockNumber, byte[] valueToDecrement)
		{
			byte[] data = new byte[5];
			data[0] = 0x02;
			Array.Copy(valueToDecrement, 0, data, 1, 4);
			ApduCommand acmd = new ApduCommand(0xFF, 0xD7, 0x00, blockNumber, 0x05, data, 5);
			acmd.Description = "Decrement Value";
			Apdu apdu = protectedTransmit(acmd);
			apdu = interpretSWStatus(apdu);
			notifyEventApduTransmit(apdu);
			return apdu;
		}

		public virtual Apdu copyValueBlock(byte sourceBlockNumber, byte targetBlockNumber)
		{
			byte[] data = new byte[2];
			// For copy, the source block goes in P2 and the target block is the second data byte.
			data[0] = 0x03;
			data[1] = targetBlockNumber;
			ApduCommand acmd = new ApduCommand(0xFF, 0xD7, 0x00, sourceBlockNumber, 0x02, data, 2);
			acmd.Description = "Copy Value Block";
			Apdu apdu = protectedTransmit(acmd);
			apdu = interpretSWStatus(apdu);
			notifyEventApduTransmit(apdu);
			return apdu;
		}

		/// <summary>
		/// Success is set only when SW1 is 0x90, whatever SW2 is. SW1 0x63 fails with any SW2, and
		/// only the listed 0x69 pairs get specific text. The same object is modified and returned.
		/// </summary>
		protected virtual Apdu interpretSWStatus(Apdu apdu)
		{
			SWStatus sw = apdu.Response.SW;
			apdu.Response.SW.Success = false;
			if (sw.SW1 == 0x90)
			{
				apdu.Response.SW.Success = true;
				apdu.Response.SW.Description = "OK";
			}
			else if (sw.SW1 == 0x63)
				apdu.Response.SW.Description = "Operation failed. No further info";
			else if (sw.SW1 == 0x69 && sw.SW2 == 0x82)
				apdu.Response.SW.Description = "Security Status not satisfied";
			else if (sw.SW1 == 0x69 && sw.SW2 == 0x83)
				apdu.Response.SW.Description = "Reader key not supported";
			else if (sw.SW1 == 0x69 && sw.SW2 == 0x84)
				apdu.Response.SW.Description = "Referenced key not usable";
			else if (sw.SW1 == 0x69 && sw.SW2 == 0x86)
				apdu.Response.SW.Description = "Key type not known";
			else if (sw.SW1 == 0x69 && sw.SW2 == 0x87)
				apdu.Response.SW.Description = "Non-volatile memory not available";
			else if (sw.SW1 == 0x69 && sw.SW2 == 0x88)
				apdu.Response.SW.Description = "Key number not valid";
			else if (sw.SW1 == 0x69 && sw.SW2 == 0x89)
				apdu.Response.SW.Description = "Key length not correct";
			else
				apdu.Response.SW.Description = "Unknown SW Status";
			return apdu;
		}
	}

	public enum MIFARE_TYPES
	{
		/// <summary>
		/// Each value equals the card's memory size in kilobytes.
		/// </summary>
		Type1K = 1,
		Type4K = 4
	}

	public enum MIFARE_BLOCK_TYPES
	{
		Manufacturer = 0,
		Data,
		Value,
		SectorTrailer
	}

	public enum KEY_TYPES
	{
		KeyA = 0,
		KeyB,
	}
}
