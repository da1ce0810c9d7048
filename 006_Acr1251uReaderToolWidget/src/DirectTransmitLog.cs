/*
 * Wraps one command/response pair for display and export, numbering each instance from a counter
 * shared by all instances. The properties render the hex text and status, and ToString joins them
 * into the exported block.
 */
using System.Text;
using RALNONO.SmartCardReader;
using RALNONO.Utilities;

namespace Acr1251uReaderToolWidget
{
    /// <summary>
    /// One row of the direct transmit log: raw command bytes, the response and a running index.
    /// Same members as ControlTransmitLog.
    /// </summary>
    public class DirectTransmitLog
    {
        /// <summary>
        /// The counter is static, so numbering runs across every log until resetLogCount sets it
        /// back to 0; the first entry after a reset gets id 0.
        /// </summary>
        private static int LOG_COUNT = 0;

        private TransmitCommand command;
        private TransmitResponse response;
        private int logId = 0;

        public DirectTransmitLog(TransmitData data)
        {
            command = data.Command;
            response = data.Response;
            logId = LOG_COUNT;
            // An empty description is filled in on the command object itself, so it stays changed
            // for anyone else holding that object.
            if (string.IsNullOrEmpty(command.Description))
                command.Description = "Direct Command";
            LOG_COUNT++;
        }

        public int LogId
        {
            get { return logId; }
        }

        public string CommandBytes
        {
            get { return Utilities.hexToString(command.CommandBytes, 0, command.Length); }
        }

        public string ResponseData
        {
            get
            {
                // A failed transmit has no data to show; StatusInfo carries the code and
                // description instead.
                if (response.StatusInfo.ReturnCode != 0)
                    return string.Empty;
                return Utilities.hexToString(response.Data, 0, response.Length);
            }
        }

        public string StatusInfo
        {
            get { return string.Format("{0} - {1}", response.StatusInfo.ReturnCode, response.StatusInfo.Description); }
        }

        public string Information
        {
            get { return command.Description; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("> {0}", Information));
            sb.AppendLine(string.Format("> {0}", CommandBytes));
            // The exported text has three lines: the description, the command hex, then either the
            // status on failure or the response hex.
            if (response.StatusInfo.ReturnCode != 0)
                sb.AppendLine(string.Format("< {0}", StatusInfo));
            else
                sb.AppendLine(string.Format("< {0}", ResponseData));
            return sb.ToString();
        }

        public static void resetLogCount()
        {
            LOG_COUNT = 0;
        }
    }
}
