/*
 * Wraps one APDU exchange as a numbered log entry. It exposes the command header, Le, parameters,
 * return status, status word and received data as display strings, and ToString renders a short
 * text record of the exchange. Each new entry takes its id from a counter shared by all entries,
 * then advances that counter. resetLogCount restarts the numbering for entries created after it is
 * called.
 */
using System.Text;

using RALNONO.SmartCard;
using RALNONO.SmartCardReader;

using RALNONO.Utilities;

namespace Acr1251uReaderToolWidget
{
    public class ApduTransmitLog
    {
        /// <summary>
        /// Shared by all entries and holds the next id to hand out.
        /// </summary>
        private static int LOG_COUNT = 0;

        ApduCommand command;
        ApduResponse response;

        // index of this log entry
        int logId = 0;

        public ApduTransmitLog(Apdu apdu)
        {
            command = apdu.Command;
            response = apdu.Response;
            // The id is read before the counter is incremented, so the first entry after a reset
            // gets 0, the next gets 1, and so on.
            logId = LOG_COUNT;

            if (command.Description.Length == 0)
                command.Description = "APDU Command";

            LOG_COUNT++;
        }

        public int LogId
        {
            get { return logId; }
        }

        public string ApduCommand
        {
            get
            {
                // Only the five header bytes are included here, in the order CLA INS P1 P2 P3; the
                // body bytes are reported separately by ApduParameters.
                byte[] APDUCommandHeader = { command.CLA, command.INS, command.P1, command.P2, command.P3 };
                return Utilities.hexToString(APDUCommandHeader);
            }
        }

        public string ApduLe
        {
            get
            {
                // Formatted as at least two uppercase hex digits, e.g. 16 gives "10" and 256 gives
                // "100".
                return command.ExpectedResponseLength.ToString("X2");
            }
        }

        public string ApduParameters
        {
            get
            {
                // Without parameter bytes this is empty, so the second ToString line then ends in
                // a single trailing space.
                if (command.LengthOfParameters > 0)
                    return Utilities.hexToString(command.Parameters);
                else
                    return string.Empty;
            }
        }

        public string Status
        {
            get
            {
                return string.Format("{0} - {1}",
                	                     response.StatusInfo.ReturnCode,
                	                     response.StatusInfo.Description);
            }
        }

        public string ApduDataReceived
        {
            get
            {
                // A non-zero return code means the exchange itself failed, so no data is reported
                // even if bytes are present.
                if (response.StatusInfo.ReturnCode != 0)
                    return string.Empty;

                // Responses of length 2 or less give an empty string, so a reply made up of the
                // status word alone shows no data.
                if (response.Length > 2)
                    return Utilities.hexToString(response.Data);
                else
                    return string.Empty;
            }
        }

        public string SWCode
        {
            // Each byte is written as two uppercase hex digits separated by a space, e.g. 0x90 and
            // 0x00 give "90 00".
            get { return string.Format("{0:X2} {1:X2}", response.SW.SW1, response.SW.SW2); }
        }

        public string Information
        {
            get
            {
                return response.SW.Description;
            }
        }

        public override string ToString()
        {
            StringBuilder astrLog = new StringBuilder();
            
            // Lines starting with ">" describe what was sent, and lines starting with "<" describe
            // what came back.
            astrLog.AppendLine(string.Format("> {0}", command.Description));
            astrLog.AppendLine(string.Format("> {0} {1}", ApduCommand, ApduParameters));

            if (response.StatusInfo.ReturnCode != 0) 
            {
                // process error - No Transmitted/Received data
                astrLog.AppendLine(string.Format("< {0}", Status));
            } 
            else 
            {
                // For a successful exchange only SW1 SW2 is written; received data never appears
                // in this text.
                astrLog.AppendLine(string.Format("< {0}", SWCode));
            }
            return astrLog.ToString();
        }

        public static void resetLogCount()
        {
            // Only entries created after this call are renumbered; existing entries keep the ids
            // they already hold.
            LOG_COUNT = 0;
        }
    }
}
