/*
 * Converts the polling settings byte into flags plus a polling interval, and back. Bits 0x10 and
 * 0x20 together form a two-bit interval code, and the other five used bits are single flags. Bit
 * 0x40 is dropped.
 */
using System;

namespace RALNONO.SmartCardReader.Pcsc.Acr1251u
{
    /// <summary>
    /// Controls the PICC polling of the Nfc Reader.
    /// </summary>
    public struct PiccPolling
    {
        public bool automaticPiccPolling;
        public bool turnOffAntennaIfNoPicc;
        public bool turnOffAntennaIfPiccInactive;
        public bool activatePiccWhenDetected;
        public bool enforceIso14443A;
        public POLLING_INTERVAL pollingInterval;

        /// <summary>
        /// Constructor of PICC Polling.
        /// </summary>
        public PiccPolling(byte setting)
        {
            // Zeroes every field first, because the tests below only ever set fields to true and a
            // struct constructor must leave all fields assigned.
            this = new PiccPolling();
            if ((setting & 0x01) != 0)
                automaticPiccPolling = true;
            if ((setting & 0x02) != 0)
                turnOffAntennaIfNoPicc = true;
            if ((setting & 0x04) != 0)
                turnOffAntennaIfPiccInactive = true;
            if ((setting & 0x08) != 0)
                activatePiccWhenDetected = true;
            if ((setting & 0x80) != 0)
                enforceIso14443A = true;
            // Exactly one of these four tests matches. Example: 0x3B sets the 0x01, 0x02 and 0x08
            // flags and, with both interval bits on, picks Interval25sec.
            if ((setting & 0x10) == 0 && (setting & 0x20) == 0)
                pollingInterval = POLLING_INTERVAL.Interval250ms;
            if ((setting & 0x10) != 0 && (setting & 0x20) == 0)
                pollingInterval = POLLING_INTERVAL.Interval500ms;
            if ((setting & 0x10) == 0 && (setting & 0x20) != 0)
                pollingInterval = POLLING_INTERVAL.Interval1sec;
            if ((setting & 0x10) != 0 && (setting & 0x20) != 0)
                pollingInterval = POLLING_INTERVAL.Interval25sec;
        }

        /// <summary>
        /// Gets the current state of PiccPolling.
        /// </summary>
        public byte getByte()
        {
            // Each OR stays within a byte, so Convert.ToByte never overflows here.
            byte value = 0x00;

            if (automaticPiccPolling)
                value = Convert.ToByte((value | 0x01));
            if (turnOffAntennaIfNoPicc)
                value = Convert.ToByte((value | 0x02));
            if (turnOffAntennaIfPiccInactive)
                value = Convert.ToByte((value | 0x04));
            if (activatePiccWhenDetected)
                value = Convert.ToByte((value | 0x08));
            if (enforceIso14443A)
                value = Convert.ToByte((value | 0x80));
            // Interval250ms adds no bits, and neither does any interval not tested here.
            // Interval25sec sets both bits, so 0x3B round-trips unchanged.
            if (pollingInterval == POLLING_INTERVAL.Interval500ms)
            {
                value = Convert.ToByte((value | 0x10));
            }
            if (pollingInterval == POLLING_INTERVAL.Interval1sec)
            {
                value = Convert.ToByte((value | 0x20));
            }
            if (pollingInterval == POLLING_INTERVAL.Interval25sec)
            {
                value = Convert.ToByte((value | 0x10));
                value = Convert.ToByte((value | 0x20));
            }

            return value;
        }
    }
}
