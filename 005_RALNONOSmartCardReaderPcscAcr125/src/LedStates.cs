using System;

namespace RALNONO.SmartCardReader.Pcsc.Acr1251u
{
    /// <summary>
    /// Controls the state of the red and green lights.
    /// </summary>
    public struct LedStates
    {
        public LED_STATE Green;
        public LED_STATE Red;

        /// <summary>
        /// Gets the byte value of the LED states.
        /// </summary>
        /// <returns></returns>
        public byte getByte()
        {
            // Red is bit 0x01 and Green 0x02. Any state other than ON leaves its bit clear, so the
            // result is always 0 to 3.
            byte result = 0x00;
            if (Red == LED_STATE.ON)
                result = Convert.ToByte(result | 0x01);
            if (Green == LED_STATE.ON)
                result = Convert.ToByte(result | 0x02);
            return result;
        }
    }
}
