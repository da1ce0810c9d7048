namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// The two-byte size of a transparent EF, most significant byte first.
	/// </summary>
	public class FileSize
	{
		public byte Msb;
		public byte Lsb;

		public FileSize(byte hi, byte lo)
		{
			Msb = hi;
			Lsb = lo;
		}

		public FileSize(byte[] fileSize)
		{
			Msb = fileSize[0];
			Lsb = fileSize[1];
		}
	}
}
