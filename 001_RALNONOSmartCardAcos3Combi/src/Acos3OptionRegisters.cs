using System;
using RALNONO.SmartCard;

namespace RALNONO.SmartCard.Acos3Combi
{
    /// <summary>
    /// Defines the Option Register structure of ACOS3 and ACOS3 Combi Cards.
    /// </summary>
    public struct Acos3OptionRegisters
    {
        /// <summary>
        /// Account Enabled if True, false otherwise.
        /// </summary>
        public bool Account;
        /// <summary>
        /// Triple Des is enabled if true, false otherwise.
        /// </summary>
        public bool TriDes;
        /// <summary>
        /// Pin logic is opposite if true, straight if false.
        /// </summary>
        public bool PinAlt;
        /// <summary>
        /// Verification of the debit MAC is requried if true, false otherwise.
        /// </summary>
        public bool DebMac;
        /// <summary>
        /// Verification of pin transaction is required if true, false otherwise.
        /// </summary>
        public bool DebPin;
        /// <summary>
        /// Verification of revocation  is required if true, false otherwise.
        /// </summary>
        public bool RevDeb;
        /// <summary>
        /// Verification of transactions authentication is required if true, false otherwise.
        /// </summary>
        public bool TrnsAuth;
        /// <summary>
        /// Verification of inquiry authentication required if true, false otherwise.
        /// </summary>
        public bool InqAut;
        /// <summary>
        /// Option register class constructor.
        /// </summary>
        /// <param name="data">1 byte value of the option register to be converted to a structure.</param>
        public Acos3OptionRegisters(byte data)
        {
            this.Account = false;
            this.TriDes = false;
            this.PinAlt = false;
            this.DebMac = false;
            this.DebPin = false;
            this.RevDeb = false;
            this.TrnsAuth = false;
            this.InqAut = false;

            // Bit 0 is Account and bit 7 is InqAut. For example, 0x09 gives Account and DebMac.
            if ((data & 0x01) == 0x01)
                this.Account = true;
            if ((data & 0x02) == 0x02)
                this.TriDes = true;
            if ((data & 0x04) == 0x04)
                this.PinAlt = true;
            if ((data & 0x08) == 0x08)
                this.DebMac = true;
            if ((data & 0x10) == 0x10)
                this.DebPin = true;
            if ((data & 0x20) == 0x20)
                this.RevDeb = true;
            if ((data & 0x40) == 0x40)
                this.TrnsAuth = true;
            if ((data & 0x80) == 0x80)
                this.InqAut = true;
        }
        /// <summary>
        /// Returns 1 byte value of the structure.
        /// </summary>
        /// <returns>Option register value as 1 byte equivalent .</returns>
        public byte getByte()
        {
            // Exact inverse of the constructor; all eight bits round-trip.
            byte retVal = 0;
            if (this.Account == true)
                retVal = Convert.ToByte(retVal | 0x01);
            if (this.TriDes == true)
                retVal = Convert.ToByte(retVal | 0x02);
            if (this.PinAlt == true)
                retVal = Convert.ToByte(retVal | 0x04);
            if (this.DebMac == true)
                retVal = Convert.ToByte(retVal | 0x08);
            if (this.DebPin == true)
                retVal = Convert.ToByte(retVal | 0x10);
            if (this.RevDeb == true)
                retVal = Convert.ToByte(retVal | 0x20);
            if (this.TrnsAuth == true)
                retVal = Convert.ToByte(retVal | 0x40);
            if (this.InqAut == true)
                retVal = Convert.ToByte(retVal | 0x80);
            return retVal;
        }
        
    }
}
