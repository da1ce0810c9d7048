/*
 * Turns one control command and its response into a log entry, with each part rendered as hex or
 * text for display. The constructor takes the command and response from a ControlData and stamps
 * the entry with an id from a counter shared by all instances. Each property formats its part on
 * demand. ToString joins them into two outgoing lines and one incoming line, choosing between the
 * status and the data by the return code.
 */
using System;
using System.Linq;
using System.Text;
using RALNONO.SmartCardReader.Pcsc;
using RALNONO.Utilities;

namespace Acr1251uReaderToolWidget
{
    public class ControlTransmitLog
    {
        /// <summary>
        /// Next id to hand out. It is shared by every instance and goes back to 0 only through
        /// resetLogsCount.
        /// </summary>
        private static int LOG_COUNT = 0;
        
        private ControlCommand command;
        private ControlResponse response;
        private int logId = 0;

        public ControlTransmitLog(ControlData cpdu)
        {
            command = cpdu.Command;
            response = cpdu.Response;
            // The id is read before the increment, so the first entry after a reset gets 0 and the
            // next gets 1.
            logId = LOG_COUNT;
            // An empty description is replaced so the information line is not blank. The
            // assignment goes to the Description of the command taken from cpdu.
            if(command.Description.Length == 0)
                command.Description = "Control Command";
            LOG_COUNT++;
        }

        public int LogId
        {
            get { return logId; }
        }

        public string ControlCode
        {
            get 
            {             
                string strControlCode = string.Empty;
                byte[] byteControlCode = BitConverter.GetBytes(command.ControlCode);                
                // BitConverter returns the bytes in the host's order. On a little-endian host,
                // reversing them puts the most significant byte first, so a four-byte 0x12345678
                // shows as 12 34 56 78 rather than 78 56 34 12.
                Array.Reverse(byteControlCode);

                strControlCode = Utilities.hexToString(byteControlCode);                

                return strControlCode; 
            }
        }

        public string CommandBytes
        {
            get
            {
                return Utilities.hexToString(command.Command);
            }
        }

        public string CommandData
        {
            get
            {
                if(command.Parameters != null)
                    return Utilities.hexToString(command.Parameters);
                else
                    return string.Empty;
            }
        }

        public string ResponseData
        {
            get 
            {
                // A non-zero return code means failure, and the data is then left out. ToString
                // shows StatusInfo in its place.
                if (response.Status.ReturnCode != (uint)0)
                    return string.Empty;
                else
                    return Utilities.hexToString(response.Data);
            }
        }

        public string StatusInfo
        {
            get 
            {
                string strStatusInfo = string.Format("{0} - {1}", response.Status.ReturnCode, response.Status.Description);
                return strStatusInfo; 
            }
        }

        public string Information
        {
            get 
            { 
                return command.Description; 
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(string.Format("> {0}", Information));
            sb.AppendLine(string.Format("> {0} {1}", CommandBytes, CommandData));

            if (response.Status.ReturnCode != (uint)0)
            {
                sb.AppendLine(string.Format("< {0}", StatusInfo));
            }
            else
            {
                sb.AppendLine(string.Format("< {0}", ResponseData));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Only the counter is reset. Entries already created keep their ids, so ids can repeat
        /// across a reset.
        /// </summary>
        public static void resetLogsCount()
        {
            LOG_COUNT = 0;
        }
    }
}
