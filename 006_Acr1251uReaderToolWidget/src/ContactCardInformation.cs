using System;
using RALNONO;
using RALNONO.SmartCardReader;

namespace Acr1251uReaderToolWidget
{
	/// <summary>
	/// Card details read through the contact (SAM) slot: the ATR, and for an ACOS card its serial
	/// number and version, whose byte 4 gives the card type. Sibling of ContactlessCardInformation.
	/// </summary>
	public class ContactCardInformation
	{
		private CARD_TYPE _cardType;
		private Byte[] _atr;
		private Byte[] _serialNumber;
		private Byte[] _cardVersion;
		private Boolean _cardDetected;

		private ContactCardInformation(Boolean cardDetected, CARD_TYPE cardType, Byte[] atr, Byte[] serialNumber, Byte[] cardVersion)
		{
			_cardDetected = cardDetected;
			_cardType = cardType;
			_atr = atr;
			_serialNumber = serialNumber;
			_cardVersion = cardVersion;
		}

		public Boolean CardDetected { get { return _cardDetected; } }

		public Byte[] Atr { get { return _atr; } }

		public CARD_TYPE CardType { get { return _cardType; } }

		public Byte[] SerialNumber { get { return _serialNumber; } }

		public Byte[] CardVersion { get { return _cardVersion; } }

		/// <summary>
		/// Returns CardDetected false with type Unknown when there is no reader, getAtr fails or
		/// the ATR is 2 bytes or shorter.
		/// </summary>
		public static ContactCardInformation getCardInformation(Connection connection)
		{
			if (connection.Reader == null)
				return new ContactCardInformation(false, CARD_TYPE.Unknown, null, null, null);

			ISmartCardReader Reader = connection.Reader;
			Int32 atrLength = 0;
			Byte[] atr = null;
			StatusInfo statusInfo = Reader.getAtr(out atr, out atrLength);
			if (statusInfo.ReturnCode != 0 || atrLength <= 2)
				return new ContactCardInformation(false, CARD_TYPE.Unknown, null, null, null);

			Byte[] cardSN = getCardInfo(Reader, 0x00, "Get Serial Number");
			Byte[] cardVersion = getCardInfo(Reader, 0x06, "Get Card Version");

			CARD_TYPE cardType = CARD_TYPE.Unknown;
			if (cardVersion != null)
			{
				switch (cardVersion[4])
				{
					case 0x03: cardType = CARD_TYPE.ACOS3; break;
					case 0x05: cardType = CARD_TYPE.ACOS5; break;
					case 0x06: cardType = CARD_TYPE.ACOS6; break;
					case 0x07: cardType = CARD_TYPE.ACOS7; break;
					case 0x09: cardType = CARD_TYPE.ACOS9; break;
					case 0x10: cardType = CARD_TYPE.ACOS10; break;
				}
			}

			return new ContactCardInformation(true, cardType, atr, cardSN, cardVersion);
		}

		/// <summary>
		/// ACOS Get Card Information (80 14 P1 00 08): the 8 data bytes, or null unless the reply
		/// holds 8 bytes and 90 00.
		/// </summary>
		private static Byte[] getCardInfo(ISmartCardReader reader, byte p1, string description)
		{
			TransmitCommand transmitCommand = new TransmitCommand(new Byte[] { 0x80, 0x14, p1, 0x00, 0x08 }, 5, 10);
			transmitCommand.Description = description;
			TransmitResponse transmitResponse = reader.transmit(transmitCommand).Response;
			if (transmitResponse.StatusInfo.ReturnCode != 0 || transmitResponse.Length < 10 || transmitResponse.Data[8] != 0x90)
				return null;
			Byte[] data = new Byte[8];
			Array.Copy(transmitResponse.Data, 0, data, 0, 8);
			return data;
		}
	}
}
