/*
 * Maps one settings byte to named light and buzzer flags and back: the constructor reads each flag
 * from its own bit, and getByte ORs the same bits together again, so a byte built from the struct
 * can be passed back to the reader. Bit 0x10 is neither read nor written, so it always comes back
 * as zero.
 */
namespace RALNONO.SmartCardReader.Pcsc.Acr1251u
{
    /// <summary>
    /// Controls the state of the reader's lights and buzzer.
    /// </summary>
    public struct LedAndBuzzerBehavior
    {
        public bool EnableCardOperatingBlinkingLED;
        public bool EnablePICCPollingStatusLED;
        public bool EnablePICCActivationStatusLED;
        public bool EnableCardInsertionAndRemovalEventsBuzzer;
        public bool EnablePN512ResetIndicationBuzzer;
        /// <summary>
        /// Red is declared before green here, but red owns the top bit 0x80 and green owns 0x40.
        /// </summary>
        public bool EnableColorSelectRed;
        public bool EnableColorSelectGreen;

        /// <summary>
        /// Constructor for LedAndBuzzerBehavior object.
        /// </summary>
        public LedAndBuzzerBehavior(byte settings)
        {
            // Every field is assigned on both branches, which a struct constructor needs. Example:
            // 0x8B sets the blinking LED (0x01), polling LED (0x02), insertion buzzer (0x08) and
            // red (0x80), and all other fields are false.
            if ((settings & 0x01) == 0x01)
                EnableCardOperatingBlinkingLED = true;
            else
                EnableCardOperatingBlinkingLED = false;

            if ((settings & 0x02) == 0x02)
                EnablePICCPollingStatusLED = true;
            else
                EnablePICCPollingStatusLED = false;

            if ((settings & 0x04) == 0x04)
                EnablePICCActivationStatusLED = true;
            else
                EnablePICCActivationStatusLED = false;

            if ((settings & 0x08) == 0x08)
                EnableCardInsertionAndRemovalEventsBuzzer = true;
            else
                EnableCardInsertionAndRemovalEventsBuzzer = false;

            if ((settings & 0x20) == 0x20)
                EnablePN512ResetIndicationBuzzer = true;
            else
                EnablePN512ResetIndicationBuzzer = false;

            if ((settings & 0x40) == 0x40)
                EnableColorSelectGreen = true;
            else
                EnableColorSelectGreen = false;

            if ((settings & 0x80) == 0x80)
                EnableColorSelectRed = true;
            else
                EnableColorSelectRed = false;
        }

        /// <summary>
        /// Gets the input for Led And BuzzerControl.
        /// </summary>
        public byte getByte()
        {
            // Starting at zero means a struct with no flags set yields 0x00. Reversing the example
            // above gives 0x01|0x02|0x08|0x80 = 0x8B again.
            byte result = 0x00;

            if (EnableCardOperatingBlinkingLED)
            {
                result |= 0x01;
            }
            if (EnablePICCPollingStatusLED)
            {
                result |= 0x02;
            }
            if (EnablePICCActivationStatusLED)
            {
                result |= 0x04;
            }
            if (EnableCardInsertionAndRemovalEventsBuzzer)
            {
                result |= 0x08;
            }
            if (EnablePN512ResetIndicationBuzzer)
            {
                result |= 0x20;
            }
            if (EnableColorSelectGreen)
            {
                result |= 0x40;
            }
            if (EnableColorSelectRed)
            {
                result |= 0x80;
            }

            return result;
        }
    }
}
