/*
 * Session holds the PC/SC driver, a fresh Connection and one controller per UI panel, all built in
 * its constructor and each given the session itself. ContactlessCardInformation reads the ATR
 * through the connection's reader and guesses a CARD_TYPE from its length and bytes. For some
 * cards it sends extra commands to learn the type, and then it asks for the ATS. The Notifier
 * starts null and is set from outside.
 */
using System;

using RALNONO;
using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;

using Acr1251uReaderToolWidget.Custom_Controls;

namespace Acr1251uReaderToolWidget
{
    public class Session
	{
		private PcscDriver _driver;
		private Connection _connection;
		/// <summary>
		/// Null until the Notifier setter is called; the constructor does not assign it.
		/// </summary>
		private FormNotifier _notifier;

		private UiControllers _controllers;

		public Session(PcscDriver driver)
		{
            _driver = driver;
            _connection = new Connection();
            // Built last, so each controller's constructor sees the driver and connection already
            // set, though Notifier is still null.
            _controllers = new UiControllers(this);
		}

		public PcscDriver PcscDriver
		{
			get { return _driver; }
		}

		public Connection ActiveConnection
		{
			get { return _connection; }
		}

        public UiControllers Controllers
        {
            get
            {
                return _controllers;
            }
        }

        public FormNotifier Notifier
		{
            get { return _notifier; }
            set { _notifier = value; }
		}

        /// <summary>
        /// Creates every panel controller once for a session; the properties let them be replaced
        /// later.
        /// </summary>
        public class UiControllers
        {
            public UiControllers(Session session)
            {
                Connection =  new CConnection(session);
                ControlTransmit = new CControlTransmit(session);
                DirectTransmit = new CDirectTransmit(session);
                ApduTransmit = new CApduTransmit(session);
                DeviceSettings = new CDeviceSettings(session);
                CardPolling = new CardPolling(session);
                NdefTool = new CNdefTool(session);

                // Links the NDEF tool to the device settings controller, so it must come after
                // both are constructed.
                NdefTool.nfcController = DeviceSettings;
                
            }

            public CConnection Connection { get; set; }

            public CDeviceSettings DeviceSettings { get; set; }

            public CDirectTransmit DirectTransmit { get; set; }

            public CControlTransmit ControlTransmit { get; set; }

            public CApduTransmit ApduTransmit { get; set; }

            public CardPolling CardPolling { get; set; }

            public CNdefTool NdefTool { get; set; }
            
        }
	}

	public enum CARD_TYPE : byte
	{
		Mifare1K = 0x01,
		Mifare4K = 0x02,
		MifareUltralight = 0x03,
		MifareMini = 0x26,
		MifareDesfire = 0x80,

		TopazJewel = 0x04,

		FeliCa212K = 0x11,
		FeliCa424K = 0x12,

		JCOP30 = 0x28,
		JCOP31 = 0x7A,

		ACOS3 = 0xA3,
		ACOS6 = 0xA6,
		ACOS5 = 0xA5,
		ACOS7 = 0xA7,
		ACOS9 = 0xA9,
		ACOS10 = 0x10,
		Unknown = 0x99,
	}

	/// <summary>
	/// Instances come only from getCardInformation, since the constructor is private.
	/// </summary>
	public class ContactlessCardInformation
	{
		private CARD_TYPE _cardType;
		private Byte[] _atr;
		private Byte[] _ats;
		private Boolean _cardDetected;

		private StatusInfo _statusInfo;

		private ContactlessCardInformation(Boolean cardDetected, CARD_TYPE cardType, Byte[] atr, Byte[] ats)
		{
			_cardType = cardType;
			_atr = atr;
			_ats = ats;
			_cardDetected = cardDetected;
		}

		public Boolean CardDetected
		{
			get { return _cardDetected; }
		}

		public Byte[] Atr
		{
			get { return _atr; }
		}

		public Byte[] Ats
		{
			get { return _ats; }
		}

		public CARD_TYPE CardType
		{
			get { return _cardType; }
		}

		/// <summary>
		/// Returns CardDetected false with type Unknown and null ATR/ATS when there is no reader,
		/// getAtr fails, or the ATR is 2 bytes or shorter.
		/// </summary>
		public static ContactlessCardInformation getCardInformation(Connection connection)
		{
			Boolean cardDetected = false;

			if (connection.Reader == null)
				return new ContactlessCardInformation(cardDetected, CARD_TYPE.Unknown, null, null);

			int Code;
			ISmartCardReader Reader = connection.Reader;

			Int32 atrLength = 0;
			Byte[] atr = null;
			StatusInfo StatusInfo = Reader.getAtr(out atr, out atrLength);
			Code = StatusInfo.ReturnCode;
			// A return code of 0 with atrLength 2 still counts as no card.
			if (Code != 0 || atrLength <= 2)
			{
				return new ContactlessCardInformation(cardDetected, CARD_TYPE.Unknown, null, null);
			}

			cardDetected = true;

			CARD_TYPE cardType = CARD_TYPE.Unknown;

			// The type comes from ATR bytes 13 and 14. For example, 00 01 gives Mifare1K, 00 30
			// gives TopazJewel and 32 7A gives JCOP31. Any other pair gives Unknown.
			if (atr.Length >= 15)
			{
				if (atr[13] == 0x00 && atr[14] == 0x01)
					cardType = CARD_TYPE.Mifare1K;
				else if (atr[13] == 0x00 && atr[14] == 0x02)
					cardType = CARD_TYPE.Mifare4K;
				else if (atr[13] == 0x00 && atr[14] == 0x03)
					cardType = CARD_TYPE.MifareUltralight;
				else if (atr[13] == 0x00 && atr[14] == 0x26)
					cardType = CARD_TYPE.MifareMini;
				else if (atr[13] == 0x00 && atr[14] == 0x30)
					cardType = CARD_TYPE.TopazJewel;
				else if (atr[13] == 0xF0 && atr[14] == 0x11)
					cardType = CARD_TYPE.FeliCa212K;
				else if (atr[13] == 0xF0 && atr[14] == 0x12)
					cardType = CARD_TYPE.FeliCa424K;
				else if (atr[13] == 0xFF && atr[14] == 0x28)
					cardType = CARD_TYPE.JCOP30;
				else if (atr[13] == 0x32 && atr[14] == 0x7A)
					cardType = CARD_TYPE.JCOP31;
				else
					cardType = CARD_TYPE.Unknown;
			}
			else
			{
				// An 8-byte ATR with byte 4 equal to 0x41 gets two probes, 80 14 P1 00 08. P1 is
				// 00 for the serial number and 06 for the version, and each expects 10 reply
				// bytes.
				if (atr.Length == 8)
				{
					if (atr[4] == 0x41)
					{
						Byte[] cardSN = null;
						TransmitCommand transmitCommand = new TransmitCommand(new Byte[] { 0x80, 0x14, 0x00, 0x00, 0x08 }, 5, 10);
						transmitCommand.Description = "Get Serial Number";
						TransmitData transmitData = Reader.transmit(transmitCommand);
						TransmitResponse transmitResponse = transmitData.Response;
						Code = transmitResponse.StatusInfo.ReturnCode;
						// Success means a reply of at least 10 bytes with byte 8 equal to 0x90;
						// the first 8 bytes are then copied.
						if (Code == 0 && transmitResponse.Length >= 10)
						{
							if (transmitResponse.Data[8] == 0x90) // return success
							{
								cardSN = new Byte[8];
								Array.Copy(transmitResponse.Data, 0, cardSN, 0, 8);
							}
						}

						Byte[] cardVersion = null;
						transmitCommand = new TransmitCommand(new Byte[] { 0x80, 0x14, 0x06, 0x00, 0x08 }, 5, 10);
						transmitCommand.Description = "Get Card Version";
						transmitData = Reader.transmit(transmitCommand);
						transmitResponse = transmitData.Response;
						Code = transmitResponse.StatusInfo.ReturnCode;
						if (Code == 0 && transmitResponse.Length >= 10)
						{
							if (transmitResponse.Data[8] == 0x90) // return success
							{
								cardVersion = new Byte[8];
								Array.Copy(transmitResponse.Data, 0, cardVersion, 0, 8);

								// Version byte 4 picks the ACOS type (0x03, 0x05, 0x07, 0x09,
								// 0x10). Values 0x04, 0x06, 0x08 and all others, or a failed
								// probe, leave Unknown.
								switch (cardVersion[4])
								{
									case 0x03:
										cardType = CARD_TYPE.ACOS3;
										break;
									case 0x10:
										cardType = CARD_TYPE.ACOS10;
										break;
									case 0x05:
										cardType = CARD_TYPE.ACOS5;
										break;
									case 0x07:
										cardType = CARD_TYPE.ACOS7;
										break;
									case 0x09:
										cardType = CARD_TYPE.ACOS9;
										break;
									case 0x04:
									case 0x06:
									case 0x08:
									default:
										break;
								}
							}
						}
					}
					else
					{
						cardType = CARD_TYPE.Unknown;
					}
				}
				else
				{
					// A 6-byte ATR whose bytes 2 to 5 are 80 01 80 80 is MifareDesfire. Lengths
					// other than 6, 8 or at least 15 stay Unknown.
					if (atr.Length == 6)
					{
						if (atr[2] == 0x80 && atr[3] == 0x01 && atr[4] == 0x80 && atr[5] == 0x80)
							cardType = CARD_TYPE.MifareDesfire;
						else
							cardType = CARD_TYPE.Unknown;
					}
				}
			}

			// Get ATS if Available
			TransmitCommand transmitCommandATS = new TransmitCommand(new Byte[] { 0xFF, 0xCA, 0x01, 0x00, 0x00 }, 5, 255);
			// Sent for every detected card, whatever its type, allowing up to 255 reply bytes.
			transmitCommandATS.Description = "Get Data / Get ATS";
			TransmitData transmitDataATS = Reader.transmit(transmitCommandATS);
			TransmitResponse transmitResponseATS = transmitDataATS.Response;


			Byte[] cardATS;
			// A failed transmit, or a reply starting 6A 81, yields a null ATS. Otherwise all
			// Length bytes of the reply are copied.
			if (transmitResponseATS.StatusInfo.ReturnCode != 0 ||
				(transmitResponseATS.Data[0] == 0x6A && transmitResponseATS.Data[1] == 0x81))
			{
				cardATS = null;
			}
			else
			{
				cardATS = new Byte[transmitResponseATS.Length];
				Array.Copy(transmitResponseATS.Data, cardATS, transmitResponseATS.Length);
			}

			// The ATR returned is the same array that getAtr produced.
			return new ContactlessCardInformation(cardDetected, cardType, atr, cardATS);
		}

	}


}
