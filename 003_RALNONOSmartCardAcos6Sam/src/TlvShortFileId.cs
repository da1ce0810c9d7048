namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// The Short File Id TLV: one byte.
	/// </summary>
	public class TlvShortFileId : TagLengthValue
	{
		public TlvShortFileId(byte shortFileId)
			: base((byte)FCP_TAGS.SHORT_FILE_ID, 1, new byte[] { shortFileId })
		{ }
	}
}
