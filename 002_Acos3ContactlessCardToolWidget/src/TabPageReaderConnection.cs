/*
 * A WinForms control that shows the current reader connection in a status strip above a read-only,
 * colored log. Setting ActiveConnection fills the reader, share-mode (or port) and protocol labels
 * according to the driver type. changeLanguage reapplies the designer resources and then refills
 * those labels from the same stored connection, so ActiveConnection must be set before it is
 * called. The ILogger members append colored lines at the end of the log and keep it scrolled to
 * the bottom; the APDU overloads format the command, any response data, the status words and
 * errors. The logs property returns the whole log text.
 */
using RALNONO;
using RALNONO.Gui;
using RALNONO.Gui.Interfaces;
using RALNONO.SmartCard;
using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;
using RALNONO.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace Acos3ContactlessCardToolWidget
{
    /// <summary>
    /// Acts both as the logger sink for card commands and as the localizable view of the connection
    /// settings.
    /// </summary>
    public class TabPageReaderConnection : UserControl, ILogger, RALNONO.Gui.Interfaces.ILocalizable
    {
        /// <summary>
        /// Set only by ActiveConnection and read back by changeLanguage; each use casts it to
        /// SmartCard.
        /// </summary>
        private Connection connection;
        /// <summary>
        /// Looks up localized label text by key from the UIMessages resources in this assembly;
        /// GetString returns null for a key it does not find.
        /// </summary>
        private ResourceManager localResource = new ResourceManager("Acos3ContactlessCardToolWidget.UIMessages", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Makes all six status labels visible, because the Proprietary branch of ActiveConnection
        /// hides the two protocol labels and nothing else in this class shows them again.
        /// </summary>
        public TabPageReaderConnection()
        {
            InitializeComponent();

            // A read-only RichTextBox takes the control background by default, so the window color
            // is restored to keep the log looking like a normal text area.
            this.RichTextBoxLogs.ReadOnly = true;
            this.RichTextBoxLogs.BackColor = SystemColors.Window;
            this.ToolStripLabelReaderDisplay.Visible = true;
            this.ToolStripLabelReaderValue.Visible = true;
            this.ToolStripLabelShareModeDisplay.Visible = true;
            this.ToolStripLabelShareModeValue.Visible = true;
            this.ToolStripLabelProtocolDisplay.Visible = true;
            this.ToolStripLabelProtocolValue.Visible = true;
            this.Refresh();
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one leaves label visibility as
        /// InitializeComponent set it.
        /// </summary>
        public TabPageReaderConnection(IContainer container)
        {
            // Registering with the container lets the container dispose this control along with
            // its other components.
            container.Add(this);
            InitializeComponent();

            this.RichTextBoxLogs.ReadOnly = true;
            this.RichTextBoxLogs.BackColor = SystemColors.Window;
            this.Refresh();
        }

        #region Public Properties

        /// <summary>
        /// Write-only; each assignment rewrites the status labels at once instead of waiting for a
        /// repaint or language change.
        /// </summary>
        public Connection ActiveConnection
        {
            set
            {
                connection = value;

                // The connection must be a SmartCard whose reader has a driver; any driver type
                // other than Pcsc or Proprietary leaves the labels unchanged.
                switch (((SmartCard)connection).SmartCardReader.Driver.DriverType)
                {
                    case DRIVER_TYPE.Pcsc:

                        PcscReader pcscReader = (PcscReader)(((SmartCard)connection).SmartCardReader);
                        this.ToolStripLabelReaderDisplay.Text = localResource.GetString("Reader");
                        this.ToolStripLabelReaderValue.Text = ((SmartCard)connection).SmartCardReader.ReaderName;
                        this.ToolStripLabelShareModeDisplay.Text = localResource.GetString("ShareMode");
                        // The share mode's enum name is used as the resource key, so each share
                        // mode needs a matching entry or the label ends up with no text.
                        this.ToolStripLabelShareModeValue.Text = localResource.GetString((pcscReader.ShareMode).ToString());
                        this.ToolStripLabelProtocolDisplay.Text = localResource.GetString("Protocol");

                        string strProtocol = string.Empty;

                        // T0 and T1 are shown literally, Raw and Undefined are localized, and any
                        // other value leaves the label empty.
                        switch (pcscReader.Protocol)
                        {
                            case SCARD_PROTOCOL.T0:

                                strProtocol = "T0";
                                break;

                            case SCARD_PROTOCOL.T1:

                                strProtocol = "T1";
                                break;

                            case SCARD_PROTOCOL.Raw:

                                strProtocol = localResource.GetString("Raw");
                                break;

                            case SCARD_PROTOCOL.Undefined:

                                strProtocol = localResource.GetString("Undefined");
                                break;

                            default:

                                break;
                        }
                        this.ToolStripLabelProtocolValue.Text = strProtocol;
                        break;
                    case DRIVER_TYPE.Proprietary:

                        this.ToolStripLabelReaderDisplay.Text = localResource.GetString("Reader");
                        this.ToolStripLabelReaderValue.Text = ((SmartCard)connection).SmartCardReader.ReaderName;
                        // For this driver the share-mode slot is reused to show a port, and its
                        // text comes from the "COM1" resource key.
                        this.ToolStripLabelShareModeDisplay.Text = localResource.GetString("Port");
                        this.ToolStripLabelShareModeValue.Text = localResource.GetString("COM1");
                        this.ToolStripLabelProtocolDisplay.Visible = false;
                        this.ToolStripLabelProtocolValue.Visible = false;
                        break;
                }
            }
        }
        #endregion

        #region ILocalizable Members

        /// <summary>
        /// Mirrors the ActiveConnection setter after localizing the status strip, so the label
        /// texts follow the new culture.
        /// </summary>
        public void changeLanguage()
        {
            System.ComponentModel.ComponentResourceManager resources = new
            System.ComponentModel.ComponentResourceManager(typeof(TabPageReaderConnection));
            statusStrip1.localize(resources);

            switch (((SmartCard)connection).SmartCardReader.Driver.DriverType)
            {
                case DRIVER_TYPE.Pcsc:
                    PcscReader pcscReader = (PcscReader)(((SmartCard)connection).SmartCardReader);
                    this.ToolStripLabelReaderDisplay.Text = localResource.GetString("Reader");
                    this.ToolStripLabelReaderValue.Text = ((SmartCard)connection).SmartCardReader.ReaderName;
                    this.ToolStripLabelShareModeDisplay.Text = localResource.GetString("ShareMode");
                    this.ToolStripLabelShareModeValue.Text = localResource.GetString((pcscReader.ShareMode).ToString());
                    this.ToolStripLabelProtocolDisplay.Text = localResource.GetString("Protocol");

                    string strProtocol = string.Empty;

                    switch (pcscReader.Protocol)
                    {
                        case SCARD_PROTOCOL.T0:

                            strProtocol = "T0";
                            break;

                        case SCARD_PROTOCOL.T1:

                            strProtocol = "T1";
                            break;

                        case SCARD_PROTOCOL.Raw:

                            strProtocol = localResource.GetString("Raw");
                            break;

                        case SCARD_PROTOCOL.Undefined:

                            strProtocol = localResource.GetString("Undefined");
                            break;

                        default:

                            break;
                    }
                    this.ToolStripLabelProtocolValue.Text = strProtocol;
                    break;
                case DRIVER_TYPE.Proprietary:

                    this.ToolStripLabelReaderDisplay.Text = localResource.GetString("Reader");
                    this.ToolStripLabelReaderValue.Text = ((SmartCard)connection).SmartCardReader.ReaderName;
                    this.ToolStripLabelShareModeDisplay.Text = localResource.GetString("Port");
                    this.ToolStripLabelShareModeValue.Text = localResource.GetString("COM1");
                    this.ToolStripLabelProtocolDisplay.Visible = false;
                    this.ToolStripLabelProtocolValue.Visible = false;
                    break;
            }
        }

        #endregion

        #region ILogger Members

        /// <summary>
        /// Inserting through SelectedText at the end of the text makes SelectionColor apply only to
        /// the new entry. A message type not listed here keeps whatever selection color is current.
        /// </summary>
        public void write(string logEntry, LOG_MESSAGE_TYPE messageType)
        {
            //Set the current caret position to the end
            RichTextBoxLogs.SelectionStart = RichTextBoxLogs.Text.Length;
            //Scroll it automatically
            RichTextBoxLogs.ScrollToCaret();

            //Color the appended log based on message type.
            switch (messageType)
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

            //Append text
            RichTextBoxLogs.SelectedText = logEntry;
            // Every entry ends its own line, so a following writeLine produces a blank line.
            RichTextBoxLogs.SelectedText = Environment.NewLine;

            RichTextBoxLogs.SelectionStart = RichTextBoxLogs.Text.Length;
            //Scroll it automatically
            RichTextBoxLogs.ScrollToCaret();
        }

        /// <summary>
        /// Adds only a line break at the end, drawn in the current selection color, and scrolls to
        /// it.
        /// </summary>
        public void writeLine()
        {
            //Set the current caret position to the end
            RichTextBoxLogs.SelectionStart = RichTextBoxLogs.Text.Length;
            //Scroll it automatically
            RichTextBoxLogs.ScrollToCaret();

            //Append text
            RichTextBoxLogs.SelectedText = Environment.NewLine;

            RichTextBoxLogs.SelectionStart = RichTextBoxLogs.Text.Length;
            //Scroll it automatically
            RichTextBoxLogs.ScrollToCaret();
        }

        /// <summary>
        /// Produces the entry on its own line followed by one blank line.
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

        /// <summary>
        /// The RichTextBox keeps line breaks as "\n", so every "\n" is replaced with
        /// Environment.NewLine after a final line ending is appended.
        /// </summary>
        public string logs
        {
            get
            {
                StringBuilder logsContents = new StringBuilder();
                logsContents.AppendLine(RichTextBoxLogs.Text);
                logsContents.Replace("\n", Environment.NewLine.ToString());

                return logsContents.ToString();
            }
        }

        /// <summary>
        /// Logs the command description and its hex bytes. If the transport status failed, one red
        /// line with the return code replaces the response. Otherwise it logs the data, the status
        /// words and, when they do not signal success, their description in red after a blank line.
        /// The entry always ends with a blank line.
        /// </summary>
        public void write(Apdu apdu)
        {
            string strError = string.Empty;

            this.write("> " + apdu.Command.Description, LOG_MESSAGE_TYPE.Command);
            this.write("> " + Utilities.hexToString(apdu.Command.CommandBytes), LOG_MESSAGE_TYPE.Data);

            if (!apdu.Response.StatusInfo.IsSuccess)
            {
                this.write(String.Format("< [{0}] - {1}", apdu.Response.StatusInfo.ReturnCode, apdu.Response.StatusInfo.Description), LOG_MESSAGE_TYPE.Error);
            }
            else
            {
                if (!(apdu.Response.SW.Success))
                    strError = apdu.Response.SW.Description;
                
                // Response.Length counts the two status bytes, so only a length above 2 means
                // there is data to print.
                if (apdu.Response.Length > 2)
                {
                    this.write("< " + Utilities.hexToString(apdu.Response.Data), LOG_MESSAGE_TYPE.Data);
                }

                // Prints SW1 and SW2 as two-digit hex, for example "< 90 00" for a success
                // response.
                this.write(String.Format("< {0:X2} {1:X2}", apdu.Response.SW.SW1, apdu.Response.SW.SW2), LOG_MESSAGE_TYPE.Data);

                if (strError != String.Empty)
                {
                    this.writeLine();
                    this.write(strError, LOG_MESSAGE_TYPE.Error);
                }
            }
            this.writeLine();
        }

        /// <summary>
        /// Logs with a caller-supplied description. Here any SW1 other than 0x90 counts as an
        /// error, so 61 10 is reported in red even if SW.Success would accept it.
        /// </summary>
        public void write(Apdu apdu, string description)
        {
            string strError = string.Empty;
            if (apdu.Response.SW.SW1 != 0x90)
                strError = apdu.Response.SW.Description;

            this.write("> " + description, LOG_MESSAGE_TYPE.Command);
            this.write("> " + Utilities.hexToString(apdu.Command.CommandBytes), LOG_MESSAGE_TYPE.Data);


            // The transport check compares the return code with the PC/SC success code instead of
            // using StatusInfo.IsSuccess.
            if (apdu.Response.StatusInfo.ReturnCode != PcscErrorCodes.getInstance().SUCCESS_CODE)
            {
                this.write(String.Format("< [{0}] - {1}", apdu.Response.StatusInfo.ReturnCode, apdu.Response.StatusInfo.Description), LOG_MESSAGE_TYPE.Error);
                this.writeLine();
            }
            else
            {
                if (apdu.Response.Length > 2)
                {
                    this.write("< " + Utilities.hexToString(apdu.Response.Data), LOG_MESSAGE_TYPE.Data);
                }

                this.write(String.Format("< {0:X2} {1:X2}", apdu.Response.SW.SW1, apdu.Response.SW.SW2), LOG_MESSAGE_TYPE.Data);
                this.writeLine();

                // Unlike write(Apdu), the status-word error follows the blank line and has its own
                // blank line after it.
                if (strError != String.Empty)
                {
                    this.write(strError, LOG_MESSAGE_TYPE.Error);
                    this.writeLine();
                }
            }
        }

        /// <summary>
        /// Writes one red line such as "[code] - description", using the given table to describe
        /// the return code.
        /// </summary>
        public void write(int rc, ErrorCodes errorCodes)
        {
            string strMsg = string.Format("[{0}] - {1}", rc, errorCodes.getDescription(rc));
            this.write(strMsg, LOG_MESSAGE_TYPE.Error);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer container; Dispose releases it together with any components it holds.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripLabelShareModeDisplay;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripLabelShareModeValue;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripLabelProtocolDisplay;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripLabelProtocolValue;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripLabelReaderDisplay;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripLabelReaderValue;
        private System.Windows.Forms.RichTextBox RichTextBoxLogs;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the six labels in pairs (display text, then value) to the status strip and applies
        /// the culture-specific resources to each control. Layout is suspended while this runs and
        /// resumed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabPageReaderConnection));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ToolStripLabelReaderDisplay = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripLabelReaderValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripLabelShareModeDisplay = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripLabelShareModeValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripLabelProtocolDisplay = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripLabelProtocolValue = new System.Windows.Forms.ToolStripStatusLabel();
            this.RichTextBoxLogs = new System.Windows.Forms.RichTextBox();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripLabelReaderDisplay,
            this.ToolStripLabelReaderValue,
            this.ToolStripLabelShareModeDisplay,
            this.ToolStripLabelShareModeValue,
            this.ToolStripLabelProtocolDisplay,
            this.ToolStripLabelProtocolValue});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // ToolStripLabelReaderDisplay
            // 
            this.ToolStripLabelReaderDisplay.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ToolStripLabelReaderDisplay.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ToolStripLabelReaderDisplay.Name = "ToolStripLabelReaderDisplay";
            resources.ApplyResources(this.ToolStripLabelReaderDisplay, "ToolStripLabelReaderDisplay");
            // 
            // ToolStripLabelReaderValue
            // 
            this.ToolStripLabelReaderValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ToolStripLabelReaderValue.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            resources.ApplyResources(this.ToolStripLabelReaderValue, "ToolStripLabelReaderValue");
            this.ToolStripLabelReaderValue.Name = "ToolStripLabelReaderValue";
            // 
            // ToolStripLabelShareModeDisplay
            // 
            this.ToolStripLabelShareModeDisplay.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ToolStripLabelShareModeDisplay.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ToolStripLabelShareModeDisplay.Name = "ToolStripLabelShareModeDisplay";
            resources.ApplyResources(this.ToolStripLabelShareModeDisplay, "ToolStripLabelShareModeDisplay");
            // 
            // ToolStripLabelShareModeValue
            // 
            this.ToolStripLabelShareModeValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ToolStripLabelShareModeValue.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            resources.ApplyResources(this.ToolStripLabelShareModeValue, "ToolStripLabelShareModeValue");
            this.ToolStripLabelShareModeValue.Name = "ToolStripLabelShareModeValue";
            // 
            // ToolStripLabelProtocolDisplay
            // 
            this.ToolStripLabelProtocolDisplay.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ToolStripLabelProtocolDisplay.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.ToolStripLabelProtocolDisplay.Name = "ToolStripLabelProtocolDisplay";
            resources.ApplyResources(this.ToolStripLabelProtocolDisplay, "ToolStripLabelProtocolDisplay");
            // 
            // ToolStripLabelProtocolValue
            // 
            this.ToolStripLabelProtocolValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ToolStripLabelProtocolValue.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            resources.ApplyResources(this.ToolStripLabelProtocolValue, "ToolStripLabelProtocolValue");
            this.ToolStripLabelProtocolValue.Name = "ToolStripLabelProtocolValue";
            // 
            // RichTextBoxLogs
            // 
            this.RichTextBoxLogs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.RichTextBoxLogs, "RichTextBoxLogs");
            this.RichTextBoxLogs.Name = "RichTextBoxLogs";
            // 
            // TabPageReaderConnection
            // 
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.RichTextBoxLogs);
            this.Controls.Add(this.statusStrip1);
            this.Name = "TabPageReaderConnection";
            resources.ApplyResources(this, "$this");
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
