/*
 * A user control that shows the active reader connection in a status strip and implements ILogger
 * as a read-only, colour-coded log in a rich text box. Every log entry is appended at the end of
 * the text in a colour chosen by message type, then the box scrolls to the end. The APDU overloads
 * build on the basic write: a command description and the command bytes, then either the transmit
 * error or the response data and status words. Setting ActiveConnection fills the strip labels
 * according to the reader's driver type.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using RALNONO;
using RALNONO.Gui;
using RALNONO.SmartCard;
using RALNONO.SmartCardReader;
using RALNONO.Utilities;

using RALNONO.SmartCardReader.Pcsc;

namespace MifareClassicCardToolWidget
{
    /// <summary>
    /// Custom Tab Page for Reader Connection. Uses a group of controls to display a tab page containing
    /// the reader connection information and transaction log.
    /// </summary>
    public partial class TabPageReaderConnection : UserControl, ILogger
    {

        #region Constructors
        public TabPageReaderConnection()
        {
            InitializeComponent();

            RichTextBoxLogs.ReadOnly = true;
            RichTextBoxLogs.BackColor = SystemColors.Window;
          
            ToolStripLabelReaderDisplay.Visible = true;
            ToolStripLabelReaderValue.Visible = true;

            ToolStripLabelShareModeDisplay.Visible = true;
            ToolStripLabelShareModeValue.Visible = true;

            ToolStripLabelProtocolDisplay.Visible = true;
            ToolStripLabelProtocolValue.Visible = true;
            
            // A null value makes the setter return at once, so the labels keep their designer text
            // such as "Reader Name" and "Mode".
            this.ActiveConnection = null;
            this.Refresh();
        }

        public TabPageReaderConnection(Connection connection)
        {
            InitializeComponent();

            RichTextBoxLogs.ReadOnly = true;
            RichTextBoxLogs.BackColor = SystemColors.Window;

            ToolStripLabelReaderDisplay.Visible = true;
            ToolStripLabelReaderValue.Visible = true;

            ToolStripLabelShareModeDisplay.Visible = true;
            ToolStripLabelShareModeValue.Visible = true;

            ToolStripLabelProtocolDisplay.Visible = true;
            ToolStripLabelProtocolValue.Visible = true;
            
            this.ActiveConnection = connection;
            this.Refresh();
        }

        /// <summary>
        /// Unlike the other constructors, this one does not force the strip labels visible and sets
        /// no connection, so the labels keep their designer state.
        /// </summary>
        public TabPageReaderConnection(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();

            RichTextBoxLogs.ReadOnly = true;
            RichTextBoxLogs.BackColor = SystemColors.Window;

            this.Refresh();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Write-only: the labels are filled once, when the property is set, and don't follow later
        /// changes to the connection.
        /// </summary>
        public Connection ActiveConnection
        {
            set
            {
                Connection connection = (Connection) value;

                if (connection == null)
                    return;

                switch (connection.SmartCardReader.Driver.DriverType)
                {
                    case DRIVER_TYPE.Pcsc:

                        // The cast expects the reader of a Pcsc driver to be a PcscReader; any
                        // other type throws InvalidCastException here.
                        PcscReader pcscReader = (PcscReader)connection.SmartCardReader;

                        ToolStripLabelReaderDisplay.Text = "Reader";
                        ToolStripLabelReaderValue.Text = connection.SmartCardReader.ReaderName;

                        ToolStripLabelShareModeDisplay.Text = "Share Mode";
                        ToolStripLabelShareModeValue.Text = pcscReader.ShareMode.ToString();

                        ToolStripLabelProtocolDisplay.Text = "Protocol";
                        // The protocol text is fixed and not read from the reader.
                        ToolStripLabelProtocolValue.Text = "T=CL";

                        break;

                    case DRIVER_TYPE.Proprietary:

                         ToolStripLabelReaderDisplay.Text = "Reader";
                        ToolStripLabelReaderValue.Text = connection.SmartCardReader.ReaderName;

                        ToolStripLabelShareModeDisplay.Text = "Port";
                        // The port text is fixed and not taken from the connection.
                        ToolStripLabelShareModeValue.Text = "COM1";

                        // The Pcsc branch never sets Visible back to true, so after a Proprietary
                        // connection these labels stay hidden on this control.
                        ToolStripLabelProtocolDisplay.Visible = false;
                        ToolStripLabelProtocolValue.Visible = false;
                        
                        break;
                }
            }
        }

        public void write(string logEntry, LOG_MESSAGE_TYPE messageType)
        {
            // Putting the caret at the end with no selection makes the SelectedText assignments
            // below insert there, so text the user has selected is not replaced.
            RichTextBoxLogs.SelectionStart = RichTextBoxLogs.Text.Length;
            RichTextBoxLogs.ScrollToCaret();

            int oldPos = RichTextBoxLogs.Text.Length;

            // The colour applies to the empty selection, so it colours the text inserted next; a
            // type outside these four cases keeps whatever colour was last used.
            switch( messageType)
            {
                case LOG_MESSAGE_TYPE.Command:
                    RichTextBoxLogs.SelectionColor = Color.Blue;
                    break;

                case LOG_MESSAGE_TYPE.Data:
                    RichTextBoxLogs.SelectionColor = Color.Black;
                    break;

                case LOG_MESSAGE_TYPE.Error:
                    RichTextBoxLogs.SelectionColor = Color.Red;
                    break;

                case LOG_MESSAGE_TYPE.Information:
                    RichTextBoxLogs.SelectionColor = Color.Blue;
                    break;
            }

            // Display selected reader log entry
            RichTextBoxLogs.SelectedText = logEntry;

            // Each entry ends with a line break, so every write starts a new line.
            RichTextBoxLogs.SelectedText = Environment.NewLine;

            // Scrolling again keeps the newest entry in view.
            RichTextBoxLogs.SelectionStart = RichTextBoxLogs.Text.Length;
            RichTextBoxLogs.ScrollToCaret();
        }

        public void writeLine()
        {
            RichTextBoxLogs.SelectionStart = RichTextBoxLogs.Text.Length;
            RichTextBoxLogs.ScrollToCaret();

            int oldPos = RichTextBoxLogs.Text.Length;

            // Move to new line
            RichTextBoxLogs.SelectedText = Environment.NewLine;

            RichTextBoxLogs.SelectionStart = RichTextBoxLogs.Text.Length;
            RichTextBoxLogs.ScrollToCaret();
        }

        /// <summary>
        /// The entry's own line break plus writeLine's leaves one blank line after it.
        /// </summary>
        public void writeLine(string logEntry, LOG_MESSAGE_TYPE logMessageType)
        {
            write(logEntry, logMessageType);
            writeLine();
        }

        public void clear()
        {
            RichTextBoxLogs.Clear();
        }

        public string logs
        {
            get
            {
                // AppendLine adds a trailing break and Replace turns each "\n" from the rich text
                // box into Environment.NewLine for the copied text.
                StringBuilder stbLogs = new StringBuilder();

                stbLogs.AppendLine(RichTextBoxLogs.Text);
                stbLogs.Replace("\n", Environment.NewLine.ToString());

                return stbLogs.ToString();
            }
        }

        public void write(Apdu apdu)
        {
            string transactionError = string.Empty;

            // Command lines start with "> " and response lines with "< ".
            write("> " + apdu.Command.Description, LOG_MESSAGE_TYPE.Command);

            write("> " + Utilities.hexToString(apdu.Command.CommandBytes), LOG_MESSAGE_TYPE.Data);

            // StatusInfo is the transmit-level result; when it fails, only the return code and its
            // description are logged, without data or status words.
            if (apdu.Response.StatusInfo.IsSuccess == false)
            {
                write(string.Format("< [{0}] - {1}", apdu.Response.StatusInfo.ReturnCode, apdu.Response.StatusInfo.Description), LOG_MESSAGE_TYPE.Error);
            }
            else
            {
                if (apdu.Response.SW.Success == false)
                    transactionError = apdu.Response.SW.Description;

                // Display only if we got data back
                if (apdu.Response.Length > 2)
                {
                    // Length counts the two status bytes, so a reply with 16 data bytes has Length
                    // 18 and gets a data line, while a bare status word gets none.
                    write("< " + Utilities.hexToString(apdu.Response.Data), LOG_MESSAGE_TYPE.Data);
                }

                // The status words print as two hex bytes, so SW1 0x90 with SW2 0x00 gives "< 90
                // 00".
                write(string.Format("< {0:X2} {1:X2}", apdu.Response.SW.SW1, apdu.Response.SW.SW2), LOG_MESSAGE_TYPE.Data);
                if (transactionError != string.Empty)
                {
                    // The status description goes on its own line, in red, after a blank line.
                    writeLine();
                    write(transactionError, LOG_MESSAGE_TYPE.Error);
                }

            }

            writeLine();
        }

        /// <summary>
        /// This overload differs from the one above: the caller supplies the description, any SW1
        /// other than 0x90 counts as a failed transaction (63 00 does, 90 00 doesn't), and a
        /// transmit failure means a nonzero ReturnCode.
        /// </summary>
        public void write(Apdu apdu, string description)
        {
            string transactionError = string.Empty;

            // Check if transaction success first
            if (apdu.Response.SW.SW1 != 0x90)
                transactionError = apdu.Response.SW.Description;

            // Display command
            write("> " + description, LOG_MESSAGE_TYPE.Command);
            write("> " + Utilities.hexToString(apdu.Command.CommandBytes), LOG_MESSAGE_TYPE.Data);

            // Check if the transmit was successful
            if (apdu.Response.StatusInfo.ReturnCode != 0)
            {
                // A transmit failure is logged on its own, followed by a blank line, with no
                // response shown.
                write(string.Format("< [{0}] - {1}", apdu.Response.StatusInfo.ReturnCode, apdu.Response.StatusInfo.Description), LOG_MESSAGE_TYPE.Error);
                writeLine();
            }
            else
            {
                // Display only if we got data back
                if (apdu.Response.Length > 2)
                {
                    write("< " + Utilities.hexToString(apdu.Response.Data), LOG_MESSAGE_TYPE.Data);
                }
                write(string.Format("< {0:X2} {1:X2}", apdu.Response.SW.SW1, apdu.Response.SW.SW2), LOG_MESSAGE_TYPE.Data);

                writeLine();

                if (transactionError != string.Empty)
                {
                    // The status description comes after the status-word line and its blank line,
                    // and is then followed by one more blank line.
                    write(transactionError, LOG_MESSAGE_TYPE.Error);
                    writeLine();
                }
            }
        }

        public void write(int rc, ErrorCodes errorCodes)
        {
            // The description comes from looking up rc in errorCodes, giving "[rc] - description".
            // It is written as one error line with no blank line after it.
            string transactionError = string.Format("[{0}] - {1}", rc, errorCodes.getDescription(rc));
            write(transactionError, LOG_MESSAGE_TYPE.Error);
        }

        #endregion
    }
}
