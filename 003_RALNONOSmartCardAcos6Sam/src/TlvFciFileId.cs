namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// The FCI File Id TLV that is used when creating MF and DFs.
	/// </summary>
	public class TlvFciFileId : TagLengthValue
	{
		public TlvFciFileId(FileId fciFileId)
			: base((byte)FCP_TAGS.FCI_FILE_ID, 2, new byte[] { fciFileId.Msb, fciFileId.Lsb })
		{ }
	}
}
