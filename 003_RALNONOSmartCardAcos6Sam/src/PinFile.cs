using System;

namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// This class represents ACOS6-SAM PIN File.  The PIN File is an elementary
	/// file that uses short file identifier 0x1.  The PIN File contains at least
	/// one record.  The first two bytes of the PIN file indicate the current
	/// and remaining number of PIN trials, and the remaining bytes specify the
	/// PIN value.  The Acos SAM supports a maximum of 8 PIN records.
	/// </summary>
	public class PinFile : InternalElementaryFile
	{
		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="fileId"></param>
		public PinFile(FileId fileId)
			: base(fileId)
		{
			// Field initializers run before this body, so _pinLength is already 16 and the record
			// length starts at 18: two trial bytes plus the PIN.
			_fileType = FILE_TYPE.Internal_Linear_Variable_EF;
			_shortFileId = 0x1;
			base.MaximumRecordLength = System.Convert.ToByte(2 + _pinLength);
		}

		#endregion

		#region Inherited Variables

		public override byte ShortFileId
		{
			get { return base.ShortFileId; }
			set { } //the short file id will always be 1 in the PIN file.
		}

		public override byte MaximumRecordLength
		{
			get { return base.MaximumRecordLength; }
			set { }  //since we can only support PIN of one length, this property will not be set.
		}
		#endregion

		#region Public Properties

		byte _pinLength = 16;

		public byte PINLength
		{
			get { return _pinLength; }
			set
			{
				_pinLength = value;
				// Writes through base to get past the no-op override. Above 253, 2 + length no
				// longer fits a byte and Convert.ToByte throws OverflowException.
				base.MaximumRecordLength = System.Convert.ToByte(2 + _pinLength);
			}
		}
		#endregion
	}
}
