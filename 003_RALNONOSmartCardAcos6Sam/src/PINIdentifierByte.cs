using System;

namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// The PIN Identifier Byte is a field defined in the Security Environment
	/// File Creation.  The PIN Identifier Byte specifies the PIN
	/// file to use as well as various specifications about the PIN.
	/// </summary>
	public struct PINIdentifierByte
	{
		#region Public
		/// <summary>
		/// If true, the host may change the PIN after it obtains 
		/// the correct PIN.
		/// </summary>
		public bool EnableAlterPIN;

		/// <summary>
		/// If true, the Security Environment PIN is encrypted.  The 
		/// option in which the PIN is encrypted is specified in 
		/// EncryptionAlgorithm property.
		/// </summary>
		public bool PINIsEncrypted;

		/// <summary>
		/// This property is valid if PINIsEncrypted is true.  This
		/// specifies the encryption algorithm used to encrypt the 
		/// PIN.  If this property is set to DES, the PIN being verified
		/// is encrypted through DES.  If it is set to OneWay, the 
		/// PIN is encrypted using DES, then mod 10'd, offset, and
		/// nibble swapped.
		/// </summary>
		public ENCRYPTION_ALGORITHM EncryptionAlgorithm;

		/// <summary>
		/// This property is used to specify the PIN File to use
		/// when this Security Environment is activated.  If this
		/// value is set to 1, the PIN with a short file identifier
		/// of 1 is used.  
		/// </summary>
		public byte PINIdentifier;
		#endregion

		/// <summary>
		/// Convert the structure to the byte value that will be 
		/// placed in the SE file.
		/// </summary>
		/// <returns></returns>
		public byte toByte()
		{
			// Bit 0x80 allows a PIN change, 0x40 marks the PIN as encrypted, and the low five bits
			// hold the PIN file's short id. Example: alter allowed, encrypted, identifier 1 gives
			// 0xC1.
			byte pinIdentifierByte = 0;

			if (EnableAlterPIN)
				pinIdentifierByte = System.Convert.ToByte(System.Convert.ToInt32(pinIdentifierByte) | 0x80);

			if (PINIsEncrypted)
			{
				pinIdentifierByte = System.Convert.ToByte(System.Convert.ToInt16(pinIdentifierByte) | 0x40);
				if (EncryptionAlgorithm == ENCRYPTION_ALGORITHM.DES)
					pinIdentifierByte = System.Convert.ToByte(System.Convert.ToInt32(pinIdentifierByte) | 0x20);
			}

			// Identifiers above 31 lose their high bits to the 0x1F mask.
			pinIdentifierByte = System.Convert.ToByte(System.Convert.ToInt32(pinIdentifierByte) | System.Convert.ToInt16(PINIdentifier) & 0x1F);
			return pinIdentifierByte;
		}
	}
}
