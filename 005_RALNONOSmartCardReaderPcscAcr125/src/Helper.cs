/*
 * Concatenates byte arrays into a new array and leaves both inputs untouched; the one-byte
 * overload wraps the byte in an array and reuses the array version.
 */
using System;

namespace RALNONO.SmartCardReader.Pcsc.Acr1251u
{
    public static class Helper
    {
        /// <summary>
        /// Returns a new array holding first, then second.
        /// </summary>
        public static byte[] appendArrays(byte[] first, byte[] second)
        {
            byte[] result = new byte[first.Length + second.Length];
            // For example, {0x01, 0x02} and {0x03} give a 3-byte result, with second copied in
            // from index 2.
            Array.Copy(first, result, first.Length);
            Array.Copy(second, 0, result, first.Length, second.Length);
            return result;
        }

        public static byte[] appendArrays(byte[] first, byte second)
        {
            return appendArrays(first, new byte[] { second });
        }
    }
}
