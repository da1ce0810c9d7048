/*
 * Shows the active reader connection in a status strip and serves as an ILogger that appends
 * colored entries to a read-only rich text box. Setting ActiveConnection fills the status labels
 * according to the reader's driver type, and changeLanguage repeats that fill after relocalizing
 * the strip, so it needs ActiveConnection to have been set first. Every log write appends at the
 * end of the text box, and the APDU overloads build their output from write and writeLine.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;

using RALNONO;
using RALNONO.SmartCard;
using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;
using RALNONO.Utilities;
using RALNONO.Gui;

namespace Acos6SamCardToolWidget
{
    public partial class TabPageReaderConnection : UserControl, ILogger, RALNONO.Gui.Interfaces.ILocalizable
    {
        /// <summary>
        /// Shared by the ActiveConnection setter and changeLanguage; it stays null until the setter
        /// runs, and changeLanguage throws a NullReferenceException if called before then.
        /// </summary>
        private Connection connection = null;

        public Connection ActiveConnection
        {
            // The value must be non-null because its reader is read at once; a driver type other
            // than Pcsc or Proprietary leaves every label as it was.
            set {
                // assign the new value.
                connection = value;

                // adjust the display values based on the connection type.
                switch (connection.SmartCardReader.Driver.DriverType)
                {
                    case DRIVER_TYPE.Pcsc:
                        {
                            PcscReader reader = ((PcscReader)connection.SmartCardReader);
                            ToolStripLabelReaderDisplay.Text = locRM.GetString("Reader");
                            ToolStripLabelReaderValue.Text = connection.SmartCardReader.ReaderName;
                            ToolStripLabelShareModeDisplay.Text = locRM.GetString("ShareMode");
                            // The share mode's enum name is the resource key here, and
                            // ResourceManager.GetString returns null for a missing key, which
                            // leaves the label empty.
                            ToolStripLabelShareModeValue.Text = locRM.GetString(((PcscReader)reader).ShareMode.ToString());
                            ToolStripLabelProtocolDisplay.Text = locRM.GetString("Protocol");
                            string protocol = string.Empty;
                            // T0 and T1 are shown literally, while Raw and Undefined are looked up
                            // in the resources; any other protocol value leaves the empty string.
                            switch (reader.Protocol)
                            {
                                case SCARD_PROTOCOL.T0: protocol = "T0"; break;
                                case SCARD_PROTOCOL.T1: protocol = "T1"; break;
                                case SCARD_PROTOCOL.Raw: protocol = locRM.GetString("Raw"); break;
                                case SCARD_PROTOCOL.Undefined: protocol = locRM.GetString("Undefined"); break;
                            }
                            ToolStripLabelProtocolValue.Text = protocol;
                            break;
                        }
                    // Uses fixed English captions and a fixed port text, then hides the protocol
                    // labels; nothing in this class shows them again after construction.
                    case DRIVER_TYPE.Proprietary:
                        {
                            ToolStripLabelReaderDisplay.Text = "Reader";
                            ToolStripLabelReaderValue.Text = connection.SmartCardReader.ReaderName;
                            ToolStripLabelShareModeDisplay.Text = "Port";
                            ToolStripLabelShareModeValue.Text = "COM1";
                            ToolStripLabelProtocolDisplay.Visible = false;
                            ToolStripLabelProtocolValue.Visible = false;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Reapplies the designer resources to statusStrip1, then rewrites the label texts from the
        /// stored connection in the same way as the ActiveConnection setter.
        /// </summary>
        public void changeLanguage()
        {
            ComponentResourceManager res = new ComponentResourceManager(typeof(TabPageReaderConnection));
            this.statusStrip1.localize(res);
            switch (connection.SmartCardReader.Driver.DriverType)
            {
                case DRIVER_TYPE.Pcsc:
                    {
                        PcscReader reader = ((PcscReader)connection.SmartCardReader);
                        ToolStripLabelReaderDisplay.Text = locRM.GetString("Reader");
                        ToolStripLabelReaderValue.Text = connection.SmartCardReader.ReaderName;
                        ToolStripLabelShareModeDisplay.Text = locRM.GetString("ShareMode");
                        ToolStripLabelShareModeValue.Text = locRM.GetString(reader.ShareMode.ToString());
                        ToolStripLabelProtocolDisplay.Text = locRM.GetString("Protocol");
                        string protocol = string.Empty;
                        switch (reader.Protocol)
                        {
                            case SCARD_PROTOCOL.T0: protocol = "T0"; break;
                            case SCARD_PROTOCOL.T1: protocol = "T1"; break;
                            case SCARD_PROTOCOL.Raw: protocol = locRM.GetString("Raw"); break;
                            case SCARD_PROTOCOL.Undefined: protocol = locRM.GetString("Undefined"); break;
                        }
                        ToolStripLabelProtocolValue.Text = protocol;
                        break;
                    }
                case DRIVER_TYPE.Proprietary:
                    {
                        ToolStripLabelReaderDisplay.Text = "Reader";
                        ToolStripLabelReaderValue.Text = connection.SmartCardReader.ReaderName;
                        ToolStripLabelShareModeDisplay.Text = "Port";
                        ToolStripLabelShareModeValue.Text = "COM1";
                        ToolStripLabelProtocolDisplay.Visible = false;
                        ToolStripLabelProtocolValue.Visible = false;
                        break;
                    }
            }
        }

        public void write(string logEntry, LOG_MESSAGE_TYPE messageType)
        {
            // Moving the caret to the end first makes the color and the inserted text apply after
            // the existing log, not wherever the user last clicked.
            RichTextBoxLogs.SelectionStart = RichTextBoxLogs.Text.Length;
            RichTextBoxLogs.ScrollToCaret();
            int currPos = RichTextBoxLogs.Text.Length;

            // Command and Information are blue, Data black, Error red; any other type keeps the
            // current selection color.
            switch (messageType)
            {
                case LOG_MESSAGE_TYPE.Command: RichTextBoxLogs.SelectionColor = System.Drawing.Color.Blue; break;
                case LOG_MESSAGE_TYPE.Data: RichTextBoxLogs.SelectionColor = System.Drawing.Color.Black; break;
                case LOG_MESSAGE_TYPE.Error: RichTextBoxLogs.SelectionColor = System.Drawing.Color.Red; break;
                case LOG_MESSAGE_TYPE.Information: RichTextBoxLogs.SelectionColor = System.Drawing.Color.Blue; break;
            }

            // Assigning SelectedText over the empty selection at the end appends the text in the
            // chosen color; a null entry still produces its newline.
            if (logEntry != null) RichTextBoxLogs.SelectedText = logEntry;
            RichTextBoxLogs.SelectedText = Environment.NewLine;
            RichTextBoxLogs.SelectionStart = RichTextBoxLogs.Text.Length;
            RichTextBoxLogs.ScrollToCaret();
        }

        /// <summary>
        /// write already ends each entry with a newline, so this adds an empty line rather than
        /// ending the current one.
        /// </summary>
        public void writeLine()
        {
            RichTextBoxLogs.SelectionStart = RichTextBoxLogs.Text.Length;
            RichTextBoxLogs.ScrollToCaret();
            int currPos = RichTextBoxLogs.Text.Length;

            RichTextBoxLogs.SelectedText = Environment.NewLine;
            RichTextBoxLogs.SelectionStart = RichTextBoxLogs.Text.Length;
            RichTextBoxLogs.ScrollToCaret();
        }

        /// <summary>
        /// Add a log entry and finish with a newline
        /// Changes color of log text based on message type
        /// </summary>
        /// <param name="logEntry"></param>
        /// <param name="logMessageType"></param>
        public void writeLine(string logEntry, LOG_MESSAGE_TYPE logMessageType)
        {
            // Because write ends with a newline, this leaves a blank line after the entry.
            write(logEntry, logMessageType);
            writeLine();
        }

        /// <summary>
        /// Clears the logs
        /// </summary>
        public void clear()
        {
            RichTextBoxLogs.Clear();
        }

        public string logs
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(RichTextBoxLogs.Text);
                // The rich text box separates lines with "\n"; each is replaced by
                // Environment.NewLine so the returned text uses the platform line ending.
                sb.Replace("\n", Environment.NewLine.ToString());
                return sb.ToString();
            }
        }

        /// <summary>
        /// Write an APDU to the log, including the response.
        /// </summary>
        /// <param name="apdu"></param>
        public void write(Apdu apdu)
        {
            string swDesc = string.Empty;

            write("> " + apdu.Command.Description, LOG_MESSAGE_TYPE.Command);
            write("> " + Utilities.hexToString(apdu.Command.CommandBytes), LOG_MESSAGE_TYPE.Data);
            // Transport failure is checked before the status word: on failure only the return code
            // and its description are written, in red.
            if (!apdu.Response.StatusInfo.IsSuccess)
            {
                write(string.Format("< [{0}] - {1}", apdu.Response.StatusInfo.ReturnCode, apdu.Response.StatusInfo.Description), LOG_MESSAGE_TYPE.Error);
            }
            else
            {
                if (!apdu.Response.SW.Success) swDesc = apdu.Response.SW.Description;
                // Length counts the two status bytes, so data is printed only when the card
                // returned more than SW1 SW2; a bare 6A 82 response prints just the status line.
                if (apdu.Response.Length > 2)
                {
                    write("< " + Utilities.hexToString(apdu.Response.Data), LOG_MESSAGE_TYPE.Data);
                }
                // X2 gives each status byte two uppercase hex digits, e.g. SW1 0x90 and SW2 0x00
                // become "< 90 00".
                write(string.Format("< {0:X2} {1:X2}", apdu.Response.SW.SW1, apdu.Response.SW.SW2), LOG_MESSAGE_TYPE.Data);
                // A failing status word adds an empty line and then its description in red, before
                // the closing empty line.
                if (swDesc != string.Empty)
                {
                    writeLine();
                    write(swDesc, LOG_MESSAGE_TYPE.Error);
                }
            }
            writeLine();
        }

        /// <summary>
        /// Write an APDU to the log, including the response.
        /// </summary>
        /// <param name="apdu"></param>
        public void write(Apdu apdu, string description)
        {
            string swDesc = string.Empty;
            // Here any SW1 other than 0x90 counts as a failure; for SW1 0x6A the status word's
            // description is written in red after the status line.
            if (apdu.Response.SW.SW1 != 0x90) swDesc = apdu.Response.SW.Description;

            // The caller's description replaces apdu.Command.Description, and transport failure is
            // judged by a nonzero ReturnCode instead of IsSuccess.
            write("> " + description, LOG_MESSAGE_TYPE.Command);
            write("> " + Utilities.hexToString(apdu.Command.CommandBytes), LOG_MESSAGE_TYPE.Data);
            if (apdu.Response.StatusInfo.ReturnCode != 0)
            {
                write(string.Format("< [{0}] - {1}", apdu.Response.StatusInfo.ReturnCode, apdu.Response.StatusInfo.Description), LOG_MESSAGE_TYPE.Error);
                writeLine();
            }
            else
            {
                if (apdu.Response.Length > 2)
                {
                    write("< " + Utilities.hexToString(apdu.Response.Data), LOG_MESSAGE_TYPE.Data);
                }
                write(string.Format("< {0:X2} {1:X2}", apdu.Response.SW.SW1, apdu.Response.SW.SW2), LOG_MESSAGE_TYPE.Data);
                writeLine();

                if (swDesc != string.Empty)
                {
                    write(swDesc, LOG_MESSAGE_TYPE.Error);
                    writeLine();
                }
            }
        }

        public void write(int rc, ErrorCodes errorCodes)
        {
            // Formats the code and its looked-up text as "[rc] - description", e.g. rc 5 gives
            // "[5] - " followed by the text getDescription returns, written in red.
            string rc_desc = string.Format("[{0}] - {1}", rc, errorCodes.getDescription(rc));
            write(rc_desc, LOG_MESSAGE_TYPE.Error);
        }
    }
}
