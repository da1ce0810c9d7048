/*
 * Queries an ACOS6-SAM card through its Acos6Sam object for its serial number, ID number, EEPROM
 * size and version, keeps the raw response bytes, and formats them as text on request. getCardInfo
 * runs the four set methods in a fixed order. Each set method sends one card command and throws
 * CardExplorerException when the status word is not a success, so a failure partway through leaves
 * the earlier fields filled and the later ones unchanged. The string methods only format what is
 * already stored, so the matching set method must have run first.
 */
using System;
using RALNONO.Utilities;

namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// This class represents information that provides common information
	/// about an ACOS6-SAM card, e.g. Serial Number, Card ID, card version,
	/// EEPROM size.
	/// </summary>
	public class Acos6SamCardInformation
	{
		#region Private Members

		private byte[] _serialNumber;
		private byte[] _idNumber;
		private int _eepromSize;
		private byte[] _versionNumber;
		private Acos6Sam _acos6Sam;

		#endregion

		public Acos6SamCardInformation(Acos6Sam acos6Sam)
		{
			this.Acos6Sam = acos6Sam;
		}

		#region Public Method

		/// <summary>
		/// The order matters only in deciding which fields are already set when a failing command
		/// throws.
		/// </summary>
		public void getCardInfo()
		{
			setSerialNumber();
			setIdNumber();
			setEepromSize();
			setVersionNumber();
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Acos6Sam object
		/// </summary>
		public Acos6Sam Acos6Sam
		{
			get { return _acos6Sam; }
			set { _acos6Sam = value; }
		}

		public byte[] VersionNumber
		{
			get { return _versionNumber; }
			set { _versionNumber = value; }
		}

		public int EepromSize
		{
			get { return _eepromSize; }
			set { _eepromSize = value; }
		}

		public byte[] IdNumber
		{
			get { return _idNumber; }
			set { _idNumber = value; }
		}

		public byte[] SerialNumber
		{
			get { return _serialNumber; }
			set { _serialNumber = value; }
		}
		#endregion

		public void setVersionNumber()
		{
			// The out argument is always assigned by the called method, so this buffer is
			// discarded and VersionNumber takes whatever array getCardVersion returns.
			byte[] response = new byte[8];
			Apdu apdu = Acos6Sam.getCardVersion(out response);
			if (!apdu.Response.SW.Success)
				throw new CardExplorerException("Get Card Version failed");
			VersionNumber = response;
		}

		public void setEepromSize()
		{
			byte[] response = new byte[2];
			Apdu apdu = Acos6Sam.getCardEepromSize(out response);

			if (!apdu.Response.SW.Success)
				throw new CardExplorerException("Get Card EEPROM Size failed");

			// Combines the two response bytes high byte first, so bytes 0x00 and 0x40 give 64.
			EepromSize = (response[0] << 8) + response[1];
		}

		public void setIdNumber()
		{
			byte[] response = new byte[2];
			Apdu apdu = Acos6Sam.getCardIdNumber(out response);
			if (!apdu.Response.SW.Success)
				throw new CardExplorerException("Get Card ID Number failed");
			IdNumber = response;
		}

		public void setSerialNumber()
		{

			byte[] response = new byte[2];
			Apdu apdu = Acos6Sam.getCardSerialNumber(out response);
			if (!apdu.Response.SW.Success)
				throw new CardExplorerException("Get Card Serial Number failed");
			SerialNumber = response;
		}

		#region GET AS STRING
		/// <summary>
		/// Needs at least seven bytes in VersionNumber. Bytes 0 to 3 pass through hexToAscii, byte
		/// 4 is appended as a decimal number, and bytes 5 and 6 become two-digit hex parts, so 0x01
		/// and 0x0A give "01.0A".
		/// </summary>
		public string getVersionNumberAsString()
		{
			byte[] hwChar = new byte[4];
			string hardwareVersion = String.Empty;
			string firmwareVersion = String.Empty;

			System.Array.Copy(VersionNumber, hwChar, 4);
			hardwareVersion = RALNONO.Utilities.Utilities.hexToAscii(hwChar) + VersionNumber[4].ToString();
			firmwareVersion = String.Format("{0:X2}.{1:X2}", VersionNumber[5], VersionNumber[6]);
			return hardwareVersion + " v" + firmwareVersion;
		}

		public string getEepromSizeAsString()
		{
			// Prints the value built in setEepromSize unscaled and only adds a unit suffix.
			return EepromSize.ToString() + " KBytes";
		}

		public string getIdNumberAsString()
		{
			return RALNONO.Utilities.Utilities.hexToString(IdNumber);
		}

		public string getSerialNumberAsString()
		{
			return RALNONO.Utilities.Utilities.hexToString(SerialNumber);
        } 
        #endregion
    }
}
