namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// The DF Name TLV: the name bytes of a DF.
	/// </summary>
	public class TlvDFLongName : TagLengthValue
	{
		public TlvDFLongName(byte[] dfName, int length)
			: base((byte)FCP_TAGS.DF_LONG_NAME, (byte)length, dfName)
		{ }
	}
}
