namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// The File Id TLV: two bytes, most significant byte first.
	/// </summary>
	public class TlvFileId : TagLengthValue
	{
		public TlvFileId(byte msb, byte lsb)
			: base((byte)FCP_TAGS.FILE_ID, 2, new byte[] { msb, lsb })
		{ }
	}
}
