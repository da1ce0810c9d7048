using System;

namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// One Tag-Length-Value entry of a file's FCP: a one-byte tag, a one-byte length and the value.
	/// </summary>
	public class TagLengthValue
	{
		protected byte _tag;
		protected byte _length;
		protected byte[] _value;

		public TagLengthValue(byte tag, byte length, byte[] value)
		{
			_tag = tag;
			_length = length;
			_value = value;
		}

		public byte Tag
		{
			get { return _tag; }
		}

		public byte[] Value
		{
			get { return _value; }
		}

		/// <summary>
		/// The tag, the length, then the first length bytes of the value.
		/// </summary>
		public byte[] toBytes()
		{
			byte[] tlv = new byte[2 + _length];
			tlv[0] = _tag;
			tlv[1] = _length;
			Array.Copy(_value, 0, tlv, 2, _length);
			return tlv;
		}
	}
}
