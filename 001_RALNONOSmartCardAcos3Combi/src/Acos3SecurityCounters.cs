using System;
using RALNONO.SmartCard;

namespace RALNONO.SmartCard.Acos3Combi
{
    /// <summary>
    /// Represents various security counter of the ACOS3 and ACOS3 Combi Cards.
    /// </summary>
    public struct Acos3SecurityCounters
    {
        /// <summary>
        /// Right is the low four bits and Left the high four bits of a byte.
        /// </summary>
        private enum NibblePosition { Right = 0, Left = 1 };
        /// <summary>
        /// Issuer Code try count
        /// </summary>
        public int IC;
        /// <summary>
        /// Application Code 1 try count
        /// </summary>
        public int AC1;
        /// <summary>
        /// Application Code 2 try count
        /// </summary>
        public int AC2;
        /// <summary>
        /// Application Code 3 try count
        /// </summary>
        public int AC3;
        /// <summary>
        /// Application Code 4 try count
        /// </summary>
        public int AC4;
        /// <summary>
        /// Application Code 5 try count
        /// </summary>
        public int AC5;
        /// <summary>
        /// Pin Code try count
        /// </summary>
        public int PIN;
        /// <summary>
        /// Terminal Key try count
        /// </summary>
        public int TerminalKey;
        /// <summary>
        /// Card Key for crediting
        /// </summary>
        public int CreditKey;
        /// <summary>
        /// Card Key for Revokation
        /// </summary>
        public int RevokeDebitKey;
        /// <summary>
        /// Card Key for debiting
        /// </summary>
        public int DebitKey;
        /// <summary>
        /// Constructor for the Security Counter structure.
        /// </summary>
        /// <param name="data">Array of eight bytes containing the value of secutiry counters
        /// in the appropriate position. Follow the same format as the security counter stored
        /// in the card.</param>
        public Acos3SecurityCounters(byte[] data)
        {
            this.IC = 0;
            this.AC1 = 0;
            this.AC2 = 0;
            this.AC3 = 0;
            this.AC4 = 0;
            this.AC5 = 0;
            this.PIN = 0;
            this.TerminalKey = 0;
            this.RevokeDebitKey = 0;
            this.DebitKey = 0;
            this.CreditKey = 0;

            // The layout needs at least eight bytes, or the indexing throws. Bytes 5 and the
            // unused nibbles of 0, 4 and 7 are ignored. For example, 0x35 in byte 1 gives AC3=3
            // and AC2=5.
            this.AC1 = getNibbleValue(data[0], NibblePosition.Left);
            this.AC3 = getNibbleValue(data[1], NibblePosition.Left);
            this.AC2 = getNibbleValue(data[1], NibblePosition.Right);
            this.AC5 = getNibbleValue(data[2], NibblePosition.Left);
            this.AC4 = getNibbleValue(data[2], NibblePosition.Right);
            this.IC = getNibbleValue(data[3], NibblePosition.Left);
            this.PIN = getNibbleValue(data[3], NibblePosition.Right);
            this.TerminalKey = getNibbleValue(data[4], NibblePosition.Right);
            this.RevokeDebitKey = getNibbleValue(data[6], NibblePosition.Left);
            this.DebitKey = getNibbleValue(data[6], NibblePosition.Right);
            this.CreditKey = getNibbleValue(data[7], NibblePosition.Right);
        }
        /// <summary>
        /// Retrieves the security counter structure as an array of bytes.
        /// </summary>
        /// <returns>Security counters as an array of bytes.</returns>
        public byte[] getBytes()
        {
            // This mirrors the constructor layout; ignored nibbles and byte 5 are written as zero.
            byte[] retVal = new byte[8];
            retVal[0] = this.getByte(this.AC1,0);
            retVal[1] = this.getByte(this.AC3, this.AC2);
            retVal[2] = this.getByte(this.AC5, this.AC4);
            retVal[3] = this.getByte(this.IC, this.PIN);
            retVal[4] = this.getByte(0, this.TerminalKey);
            retVal[5] = 0;
            retVal[6] = this.getByte(this.RevokeDebitKey, this.DebitKey);
            retVal[7] = this.getByte(0, this.CreditKey);
            return retVal;
        }
        private int getNibbleValue(byte data, NibblePosition position)
        {
            int retVal = 0;
            if (position == NibblePosition.Right)
                retVal = Convert.ToInt32(data & 0x0F);
            else
                retVal = Convert.ToInt32((data >> 4) & 0x0F);
            return retVal;
        }
        private byte getByte(int leftNibble, int rightNibble)
        { 
            byte retVal = 0;
            // Values above 15 are truncated to their low four bits; for example, a count of 18 is
            // stored as 2.
            retVal = Convert.ToByte(retVal | ((leftNibble << 4) & 0xF0));
            retVal = Convert.ToByte(retVal | (rightNibble & 0x0F));
            return retVal;
        }
    }
}
