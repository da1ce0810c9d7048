using System;
using RALNONO.SmartCard;
using RALNONO.SmartCard.Acos3Combi;

namespace RALNONO.SmartCard.Acos3Combi
{
    /// <summary>
    /// Defines the different security attributes.
    /// </summary>
    public struct Acos3SecurityAttributes
    {
        /// <summary>
        /// Issuer Code
        /// </summary>
        public bool IC;
        /// <summary>
        /// Pin Code
        /// </summary>
        public bool PIN;
        /// <summary>
        /// Application Code 1
        /// </summary>
        public bool AC1;
        /// <summary>
        /// Application Code 2
        /// </summary>
        public bool AC2;
        /// <summary>
        /// Application Code 3
        /// </summary>
        public bool AC3;
        /// <summary>
        /// Application Code 4
        /// </summary>
        public bool AC4;
        /// <summary>
        /// Application Code 5
        /// </summary>
        public bool AC5;
        /// <summary>
        /// Bit 0 is unused; the issuer code holds the top bit, followed by PIN, then AC5 down to
        /// AC1 at bit 1.
        /// </summary>
        private const byte ISSUER_CODE_ATTR_BITMASK = 0x80;
        private const byte PIN_ATTR_BITMASK = 0x40;
        private const byte APP_CODE_5_ATTR_BITMASK = 0x20;
        private const byte APP_CODE_4_ATTR_BITMASK = 0x10;
        private const byte APP_CODE_3_ATTR_BITMASK = 0x08;
        private const byte APP_CODE_2_ATTR_BITMASK = 0x04;
        private const byte APP_CODE_1_ATTR_BITMASK = 0x02;
        /// <summary>
        /// Constructor for the Security Attributes structure.
        /// </summary>
        /// <param name="data">Value of the security attribute.</param>
        public Acos3SecurityAttributes(byte data)
        {
            this.IC = false;
            this.PIN = false;
            this.AC1 = false;
            this.AC2 = false;
            this.AC3 = false;
            this.AC4 = false;
            this.AC5 = false;
            

            // Each flag starts false and is set only when its bit is present. For example, 0xC2
            // gives IC, PIN and AC1.
            if ((data & APP_CODE_1_ATTR_BITMASK) == APP_CODE_1_ATTR_BITMASK)
                this.AC1 = true;
            if ((data & APP_CODE_2_ATTR_BITMASK) == APP_CODE_2_ATTR_BITMASK)
                this.AC2 = true;
            if ((data & APP_CODE_3_ATTR_BITMASK) == APP_CODE_3_ATTR_BITMASK)
                this.AC3 = true;
            if ((data & APP_CODE_4_ATTR_BITMASK) == APP_CODE_4_ATTR_BITMASK)
                this.AC4 = true;
            if ((data & APP_CODE_5_ATTR_BITMASK) == APP_CODE_5_ATTR_BITMASK)
                this.AC5 = true;
            if ((data & PIN_ATTR_BITMASK) == PIN_ATTR_BITMASK)
                this.PIN = true;
            if ((data & ISSUER_CODE_ATTR_BITMASK) == ISSUER_CODE_ATTR_BITMASK)
                this.IC = true;
        }
        /// <summary>
        /// Retrieves the security attribute as a byte.
        /// </summary>
        /// <returns>Value of the security attributes.</returns>
        public byte getByte()
        {
            // This is the inverse of the constructor for bits 1 to 7; bit 0 of the source byte is
            // lost on a round trip.
            byte retVal = 0;
            //Set bits accordingly
            if (this.AC1 == true)
                retVal = Convert.ToByte(retVal | 0x02);
            if (this.AC2 == true)
                retVal = Convert.ToByte(retVal | 0x04);
            if (this.AC3 == true)
                retVal = Convert.ToByte(retVal | 0x08);
            if (this.AC4 == true)
                retVal = Convert.ToByte(retVal | 0x10);
            if (this.AC5 == true)
                retVal = Convert.ToByte(retVal | 0x20);
            if (this.PIN == true)
                retVal = Convert.ToByte(retVal | 0x40);
            if (this.IC == true)
                retVal = Convert.ToByte(retVal | 0x80);
            return retVal;
        }
    }
}
