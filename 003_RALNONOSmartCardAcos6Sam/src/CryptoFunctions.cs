namespace RALNONO.SmartCard.Acos6Sam
{
	internal static class CryptoFunctions
	{
		/// <summary>
		/// Takes bitCount bits of value from bit startBit up and places them in the top bits of
		/// the result, leaving the low bits free. Example: SFI 0x01 with (0, 5) gives 0x08, the
		/// P2 form b8-b4 of a record command.
		/// </summary>
		public static byte getSubByte(byte value, int startBit, int bitCount)
		{
			int bits = (value >> startBit) & ((1 << bitCount) - 1);
			return (byte)(bits << (8 - bitCount));
		}
	}
}
