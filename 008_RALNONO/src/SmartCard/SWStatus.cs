using System;

namespace RALNONO.SmartCard
{
    /// <summary>
    /// A public class that holds the resulting SW1 and SW2 bytes of a given operation
    /// </summary>
    public class SWStatus
    {
        /// <summary>
        /// Public fields. The constructors never set Description or Success from SW1 and SW2, so
        /// callers fill those in.
        /// </summary>
        public byte SW1;
        public byte SW2;
        public string Description;
        public bool Success;

        /// <summary>
        /// A constructor
        /// </summary>
        public SWStatus()
        {
            SW1 = 0;
            SW2 = 0;
            Description = String.Empty;
            Success = false;
        }

        /// <summary>
        /// A constructor that initializes the SW1 and SW2 values
        /// </summary>
        /// <param name="SW1"></param>
        /// <param name="SW2"></param>
        public SWStatus(byte SW1, byte SW2)
        {
            this.SW1 = SW1;
            this.SW2 = SW2;
            Description = String.Empty;
            Success = false;
        }

      
        /// <summary>
        /// A function that returns the bytes for this class
        /// </summary>
        /// <returns></returns>
        public byte[] getBytes()
        {
            // Returns a new two-byte array {SW1, SW2}, so changing it leaves this status
            // unchanged.
            byte[] tmp = new byte[2];
            byte[] hex = new byte[2];
            hex[0] = SW1;
            hex[1] = SW2;
            Array.Copy(hex, tmp, 2);
            return tmp;
        }
    }
}
