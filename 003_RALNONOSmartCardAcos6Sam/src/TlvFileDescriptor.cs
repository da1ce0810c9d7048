/*
 * Builds the 0x82 file descriptor TLV, either holding only the file type or five bytes adding
 * record length and count.
 */
namespace RALNONO.SmartCard.Acos6Sam
{
	public class TlvFileDescriptor : TagLengthValue
	{
		public TlvFileDescriptor(FILE_TYPE fileType)
			: base(0x82, 0x01, new byte[]{(byte)fileType})
		{
		}

		public TlvFileDescriptor(FILE_TYPE fileType, byte maximumRecordLength, byte numberOfRecords)
			: base(0x82, 0x05, new byte[]{(byte)fileType, 0x00, 0x00, maximumRecordLength, numberOfRecords})
		{
		}
	}
}
