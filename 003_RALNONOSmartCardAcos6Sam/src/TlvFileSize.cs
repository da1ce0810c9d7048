namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// The File Size TLV is used to specify the amount of memory dedicated to a
	/// Directory File.  
	/// </summary>
	public class TlvFileSize : TagLengthValue
	{
		/// <summary>
		/// Tag 0x80 with two value bytes, high byte first. Example: 0x01, 0x00 means 256.
		/// </summary>
		public TlvFileSize(byte highOffset, byte lowOffset)
			: base(0x80, 2, new byte[] { highOffset, lowOffset })
		{ }
	}


}
