namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// The Security Attribute Compact TLV: the AM byte and its SC bytes.
	/// </summary>
	public class TlvSecurityAttributeCompact : TagLengthValue
	{
		public TlvSecurityAttributeCompact(SecurityAttributeCompact sac)
			: this(sac.toBytes())
		{ }

		private TlvSecurityAttributeCompact(byte[] sac)
			: base((byte)FCP_TAGS.SECURITY_ATTRIBUTE_COMPACT, (byte)sac.Length, sac)
		{ }
	}
}
