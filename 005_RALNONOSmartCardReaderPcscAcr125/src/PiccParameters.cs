/*
 * Turns a byte of five detection flags into named booleans and back, using bits 0x01 to 0x10. Bits
 * 0x20, 0x40 and 0x80 are ignored on read and always zero in getByte.
 */
namespace RALNONO.SmartCardReader.Pcsc.Acr1251u
{
    /// <summary>
    /// Contains the 5 flag parameters for determining the PICC operating behavior.
    /// </summary>
    public struct PiccParameters
    {

        public bool DetectIso14443TypeA;
        public bool DetectIso14443TypeB;
        /// <summary>
        /// Topaz is declared third but owns the highest bit, 0x10, which comes after both FeliCa
        /// bits.
        /// </summary>
        public bool DetectTopaz;
        public bool DetectFeliCa212K;
        public bool DetectFeliCa424K;

        /// <summary>
        /// Constructor for PiccParameters object.
        /// </summary>
        public PiccParameters(byte settings)
        {
            // Each field is set on both branches, as a struct constructor requires. Example: 0x13
            // turns on ISO 14443 type A, type B and Topaz.
            if ((settings & 0x01) == 0x01)
                DetectIso14443TypeA = true;
            else
                DetectIso14443TypeA = false;

            if ((settings & 0x02) == 0x02)
                DetectIso14443TypeB = true;
            else
                DetectIso14443TypeB = false;

            if ((settings & 0x04) == 0x04)
                DetectFeliCa212K = true;
            else
                DetectFeliCa212K = false;

            if ((settings & 0x08) == 0x08)
                DetectFeliCa424K = true;
            else
                DetectFeliCa424K = false;

            if ((settings & 0x10) == 0x10)
                DetectTopaz = true;
            else
                DetectTopaz = false;
        }

        /// <summary>
        /// Gets the value of the byte with flag settings represented by the object.
        /// </summary>
        public byte getByte()
        {
            // The ORs mirror the constructor's masks, so 0x13 comes back as 0x13.
            byte result = 0x00;

            if (DetectIso14443TypeA)
                result |= 0x01;
            if (DetectIso14443TypeB)
                result |= 0x02;
            if (DetectFeliCa212K)
                result |= 0x04;
            if (DetectFeliCa424K)
                result |= 0x08;
            if (DetectTopaz)
                result |= 0x10;

            return result;
        }
    }
}
