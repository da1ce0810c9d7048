/*
 * Runs a panel for building NFC NDEF records and exchanging them with a peer device. Each encode
 * link checks its inputs, asks the CNdefTool controller for the encoded bytes and shows them in
 * the send hex grid. Send and Receive start a BackgroundWorker. Its DoWork runs either the
 * initiator loop (startInitiatorMode) or the target loop (startTargetMode with depRequest) on the
 * reader held by nfcController. These loops share _p2pParams, _stopProcess, _p2pSuccess and
 * receivedMessage with the UI thread, and send status text back through ReportProgress.
 * RunWorkerCompleted reports the outcome, decodes any received record and re-enables buttons by
 * mode and last record kind. controller and nfcController must be assigned before any encode or
 * exchange runs.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Acr1251uReaderToolWidget.Properties;
using RALNONO.Gui.CustomControls;
using RALNONO.SmartCardReader.Pcsc.Acr1251u;
using RALNONO.SmartCardReader.Pcsc;
using Acr1251uReaderToolWidget.Custom_Controls;

namespace Acr1251uReaderToolWidget
{
    public partial class UICustomNdefTool : UserControl
    {
        /// <summary>
        /// Shows the warning and error popups for validation and encoder failures.
        /// initializeDataGridViewHex replaces it with a new instance on every reset, including each
        /// Clear.
        /// </summary>
        private FormNotifier _notifier;
        /// <summary>
        /// Runs one peer-to-peer exchange at a time. resetForm builds a fresh instance and hooks
        /// its DoWork, ProgressChanged and RunWorkerCompleted handlers to it.
        /// </summary>
        private System.ComponentModel.BackgroundWorker peerToPeerWorker;
        /// <summary>
        /// True when the run was started by Send and false for Receive. It is copied into the
        /// per-run parameters and picks the completion status text.
        /// </summary>
        private bool _sendMessage;
        /// <summary>
        /// Set by the Stop button on the UI thread and polled by the exchange loops between reader
        /// calls. It is cleared when a run starts and again when it completes.
        /// </summary>
        private bool _stopProcess;
        /// <summary>
        /// State shared by both loops and depRequest: address values, the frame counter pni,
        /// sequence numbers, connect and receive progress, and the end-of-loop flag. Each
        /// start*Mode call replaces it with a new instance.
        /// </summary>
        private PeerToPeerParameters _p2pParams = new PeerToPeerParameters();
        /// <summary>
        /// Kind of the last encoded record, or UNKNOWN after Clear. After a target-mode run it
        /// decides whether Send is offered again.
        /// </summary>
        private NDEF_MESSAGE_TYPE ndefMessageType = NDEF_MESSAGE_TYPE.UNKNOWN;
        /// <summary>
        /// True from the start of DoWork until RunWorkerCompleted. The text and URL encoders check
        /// it so they do not turn Send on during a run.
        /// </summary>
        private bool _p2pOnGoing = false;
        /// <summary>
        /// Outcome written by the exchange loops on the worker thread. RunWorkerCompleted reads it
        /// to choose the status text and to decide whether received data is shown.
        /// </summary>
        private bool _p2pSuccess = false;
        /// <summary>
        /// Bytes of a record taken out of an incoming information frame; empty until one arrives.
        /// Each Send and Receive clears it so that a record from an earlier run is not shown.
        /// </summary>
        private byte[] receivedMessage = new byte[0];

        /// <summary>
        /// Builds the controls, sets default field values and the worker, then gives each
        /// record-type radio button a tag in 'title|description' form. ToolTipInfo_Popup later
        /// shows the part before the bar as the balloon title.
        /// </summary>
        public UICustomNdefTool()
        {
            InitializeComponent();
            resetForm();

            RadioButtonSmartPoster.Tag = "Smart Poster|Send a message and URL to an NFC device (To use another Northwind reader, please open another instance of the widget)";
            RadioButtonText.Tag = "Text|Send a message to an NFC device (To use another Northwind reader, please open another instance of the widget)";
            RadioButtonVCard.Tag = "vCard|Send a business card to an NFC device (To use another Northwind reader, please open another instance of the widget)";
            RadioButtonUrl.Tag = "URL|Send a website link to an NFC device (To use another Northwind reader, please open another instance of the widget)";

            ToolTipsHandler.wireToolTipHandler(ToolTipInfo, this);
        }

        /// <summary>
        /// Turns Send, Receive and the device settings panel on or off together, so settings cannot
        /// change while an exchange runs. nfcController must already be set, because its UiPanel is
        /// touched on every call.
        /// </summary>
        public void enableP2pControls(bool enable)
        {
            ToolStripButtonSend.Enabled = enable;
            ToolStripButtonReceive.Enabled = enable;

            nfcController.UiPanel.Enabled = enable;
        }

        /// <summary>
        /// Receive-only state used after a target-mode run when the last encoded kind is neither
        /// text nor URL. Send stays off while Receive and the settings panel come back.
        /// </summary>
        public void enableReceiveMessage()
        {
            ToolStripButtonSend.Enabled = false;
            ToolStripButtonReceive.Enabled = true;
            nfcController.UiPanel.Enabled = true;
        }

        /// <summary>
        /// Restores the default inputs and selects the first entry of each drop-down ('None'
        /// prefix, 'No Action'). It then clears both hex grids and creates a new BackgroundWorker
        /// with its three handlers attached.
        /// </summary>
        public void resetForm()
        {
            TextBoxSmartPosterTitle.Text = "Northwind Devices Inc.";
            TextBoxSmartPosterUri.Text = "www.northwind.example";
            TextBoxTextMessage.Text = "Northwind Devices Inc.";
            TextBoxUrlRecordUri.Text = "www.northwind.example";
            TextBoxVCardGivenName.Text = "";
            TextBoxVCardSurname.Text = "";

            // Index 0 is the first item added in InitializeComponent. For the two prefix boxes
            // this index is later cast straight to URI_IDENTIFIER_CODE, so it also serves as the
            // encoder's prefix code.
            ComboBoxSmartPosterUriPrefix.SelectedIndex = 0;
            ComboBoxSmartPosterAction.SelectedIndex = 0;
            ComboBoxUrlRecordUriPrefix.SelectedIndex = 0;

            initializeDataGridViewHex();

            peerToPeerWorker = new System.ComponentModel.BackgroundWorker();
            peerToPeerWorker.WorkerReportsProgress = true;
            peerToPeerWorker.WorkerSupportsCancellation = true;
            peerToPeerWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(peerToPeerWorker_ProgressChanged);
            peerToPeerWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(peerToPeerWorker_DoWork);
            peerToPeerWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(peerToPeerWorker_RunWorkerCompleted);
        }

        /// <summary>
        /// Resets the send grid to 2 rows of 24 zero cells (48 bytes) and the received grid to 1
        /// row of 39 zero cells, and blanks the decoded text. ToolStripButtonSend_Click treats a
        /// zero first byte as 'nothing encoded', which is exactly what this reset leaves.
        /// </summary>
        private void initializeDataGridViewHex()
        {
            DataGridViewHexNdefMessage.ScrollBars = ScrollBars.Both;
            DataGridViewHexNdefMessage.InitializeHexGrid(2, 24, 0);
            DataGridViewHexNdefMessage.SetHexData(new byte[48]);

            DataGridViewHexReceivedMessage.ScrollBars = ScrollBars.Both;
            DataGridViewHexReceivedMessage.InitializeHexGrid(1, 39, 0);
            DataGridViewHexReceivedMessage.SetHexData(new byte[39]);
            LabelDecodedMessage.Text = "";

            _notifier = new FormNotifier();
        }

        /// <summary>
        /// Lays out a single-row grid with the given cell count and a visible header row. It then
        /// sizes the grid with ResizeApduDataInGrid, passing the same number as that method's pixel
        /// bound.
        /// </summary>
        private void BuildDataGrid(DataGridViewHex dataGrid, int length, int enabledCellCount)
        {
            int total = length * 32;
            dataGrid.ColumnHeadersVisible = true;
            dataGrid.InitializeHexGrid(1, length, enabledCellCount);
            ResizeApduDataInGrid(dataGrid, length);
        }

        /// <summary>
        /// Shows the bytes in the send grid (dataGridSend true) or in the received grid. The column
        /// count is fixed at 24 for send and 39 for received. Rows start at 2 and 1, and change to
        /// the ceiling of length/columns once the message is longer than one row. Example: 30 bytes
        /// sent give 30%24 = 6, so 1+1 = 2 rows; 10 bytes keep the default 2 rows.
        /// </summary>
        private void setEncodedValue(byte[] ndefMessage, bool dataGridSend)
        {
            int numberOfRows = 1;
            int numberOfColumns = 39;
            int lengthOfMessage = ndefMessage.Length;

            if (dataGridSend)
            {
                numberOfRows = 2;
                numberOfColumns = 24;
            }

            if (lengthOfMessage > numberOfColumns)
            {
                // Ceiling division: an exact multiple fills the last row, otherwise one partly
                // filled row is added. Example: 60 bytes to the send grid give 60/24 = 2 remainder
                // 12, so 3 rows; 80 received bytes give 80/39 = 2 remainder 2, so 3 rows.
                if (lengthOfMessage % numberOfColumns == 0)
                    numberOfRows = lengthOfMessage / numberOfColumns;
                else
                    numberOfRows = (lengthOfMessage / numberOfColumns) + 1;
            }

            if (dataGridSend)
            {
                DataGridViewHexNdefMessage.ResizeHexGrid(numberOfRows, numberOfColumns, 0, true);
                DataGridViewHexNdefMessage.SetHexData(ndefMessage);
            }
            else
            {
                DataGridViewHexReceivedMessage.ResizeHexGrid(numberOfRows, numberOfColumns, 0, true);
                DataGridViewHexReceivedMessage.SetHexData(ndefMessage);
            }
        }

        private void showWarning(string message)
        {
            _notifier.NotifyWarning("Warning", message);
        }

        private void showError(string message)
        {
            _notifier.NotifyError("Error", message);
        }
        
        /// <summary>
        /// Computes the grid width at 32 pixels per column. If that width exceeds length, the grid
        /// is clipped to (length-6) by 60 pixels with a horizontal scroll bar. Otherwise it is
        /// sized to exactly width+3 by 42 with no scroll bars. Example: 10 columns give 320 pixels,
        /// so length 400 yields 323x42, while length 300 yields 294x60 and scrolls.
        /// </summary>
        private void ResizeApduDataInGrid(DataGridViewHex dataGrid, int length)
        {
            int width = dataGrid.Columns.Count * 32;

            if (width > length)
            {
                dataGrid.ScrollBars = ScrollBars.Horizontal;
                dataGrid.Size = new Size(length - 6, 60);
            }
            else
            {
                dataGrid.ScrollBars = ScrollBars.None;
                dataGrid.AutoResize = false;
                dataGrid.Size = new Size(width + 3, 42);
            }

            dataGrid.Refresh();
        }

        /// <summary>
        /// Checks the title (1-50 characters after trimming) and the URI (1-145), maps the action
        /// drop-down to an action record, asks the controller for the encoded smart poster and
        /// shows it in the send grid. Any exception from encoding or display is caught and shown as
        /// an error popup.
        /// </summary>
        private void LinkLabelEncodeSmartPoster_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Only a left-button activation encodes; any other button returns without touching
                // the form.
                if (e.Button != MouseButtons.Left)
                    return;

                if (TextBoxSmartPosterTitle.Text.Trim() == "")
                {
                    showWarning("Please input Smart Poster Title");
                    TextBoxSmartPosterTitle.Focus();
                    return;
                }

                if (TextBoxSmartPosterTitle.Text.Trim().Length > 50)
                {
                    showWarning("Smart Poster Title too long. Maximum length is 50");
                    TextBoxTextMessage.Focus();
                    return;
                }

                if (TextBoxSmartPosterUri.Text.Trim() == "")
                {
                    showWarning("Please input Smart Poster URI");
                    TextBoxSmartPosterUri.Focus();
                    return;
                }

                if (TextBoxSmartPosterUri.Text.Trim().Length > 145)
                {
                    showWarning("URI too long. Maximum length is 145");
                    TextBoxTextMessage.Focus();
                    return;
                }

                // In target mode a smart poster is not sent, so Send is turned off here.
                // RunWorkerCompleted keeps it off after target runs for this kind.
                if (nfcController.nfcMode == NFC_MODE.PEER_TO_PEER_TARGET)
                    ToolStripButtonSend.Enabled = false;

                // The kind is recorded before encoding, so it changes even if the encoder throws
                // afterwards.
                ndefMessageType = NDEF_MESSAGE_TYPE.SMART_POSTER;

                ACTION_RECORD? index;

                // Index 0 ('No Action'), and any index outside 1-3 such as -1 when nothing is
                // selected, gives null, so no action is passed to the encoder.
                switch (ComboBoxSmartPosterAction.SelectedIndex)
                {
                    case 1:
                        index = ACTION_RECORD.DO_THE_ACTION;
                        break;
                    case 2:
                        index = ACTION_RECORD.SAVE_FOR_LATER;
                        break;
                    case 3:
                        index = ACTION_RECORD.OPEN_FOR_EDITING;
                        break;
                    default:
                        index = null;
                        break;
                }

                // The prefix drop-down index is cast directly to URI_IDENTIFIER_CODE, so the item
                // order in InitializeComponent must match the enum values. Title and URI go to the
                // encoder untrimmed, although they were validated in trimmed form.
                byte[] sp = _controller.encodeToNdefSmartPoster(TextBoxSmartPosterTitle.Text,
                    (URI_IDENTIFIER_CODE)ComboBoxSmartPosterUriPrefix.SelectedIndex,
                    TextBoxSmartPosterUri.Text, index);

                setEncodedValue(sp, true);
            }
            catch (Exception ex)
            {
                showError(ex.Message);
            }
        }

        /// <summary>
        /// Checks the URI (1-200 characters after trimming), encodes it together with the chosen
        /// prefix code and shows the bytes in the send grid. Exceptions become error popups.
        /// </summary>
        private void LinkLabelEncodeUrlRecord_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left)
                    return;

                if (TextBoxUrlRecordUri.Text.Trim() == "")
                {
                    showWarning("Please input URL Record URI");
                    TextBoxUrlRecordUri.Focus();
                    return;
                }

                if (TextBoxUrlRecordUri.Text.Trim().Length > 200)
                {
                    showWarning("URI too long. Maximum length is 200");
                    TextBoxTextMessage.Focus();
                    return;
                }

                // In target mode, text and URL records can be sent. Send is turned on here unless
                // an exchange is running; in that case the completion handler sets the buttons
                // when the run ends.
                if (nfcController.nfcMode == NFC_MODE.PEER_TO_PEER_TARGET && !_p2pOnGoing)
                    ToolStripButtonSend.Enabled = true;

                ndefMessageType = NDEF_MESSAGE_TYPE.URL_RECORD;

                // The drop-down index again serves as the URI_IDENTIFIER_CODE value, and the URI
                // is trimmed before encoding. Example: index 3 with ' abc.test ' passes code value
                // 3 and 'abc.test'.
                byte[] uriRecord = _controller.encodeToNdefUri((URI_IDENTIFIER_CODE)ComboBoxUrlRecordUriPrefix.SelectedIndex,
                    TextBoxUrlRecordUri.Text.Trim());

                setEncodedValue(uriRecord, true);
            }
            catch (Exception ex)
            {
                showError(ex.Message);
            }
        }

        /// <summary>
        /// Checks the text (1-200 characters after trimming), encodes the trimmed string as a text
        /// record and shows it in the send grid. Exceptions become error popups.
        /// </summary>
        private void LinkLabelEncodeText_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {

            try
            {
                if (e.Button != MouseButtons.Left)
                    return;

                if (TextBoxTextMessage.Text.Trim() == "")
                {
                    showWarning("Please input Text Message");
                    TextBoxTextMessage.Focus();
                    return;
                }

                if (TextBoxTextMessage.Text.Trim().Length > 200)
                {
                    showWarning("Text Message too long. Maximum length is 200");
                    TextBoxTextMessage.Focus();
                    return;
                }

                // Same rule as the URL encoder: Send is enabled in target mode only while no
                // exchange is running.
                if (nfcController.nfcMode == NFC_MODE.PEER_TO_PEER_TARGET && !_p2pOnGoing)
                    ToolStripButtonSend.Enabled = true;

                // The kind is set before encoding, so a failed encode still changes the kind that
                // RunWorkerCompleted uses.
                ndefMessageType = NDEF_MESSAGE_TYPE.TEXT;

                byte[] textData = _controller.encodeToNdefMessage(TextBoxTextMessage.Text.Trim());
                setEncodedValue(textData, true);
            }
            catch (Exception ex)
            {
                showError(ex.Message);
            }
        }

        private void LinkLabelEncodeSmartPoster_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                mouseLeftClick = true;
            else
                mouseLeftClick = false;
        }

        private void LinkLabelEncodeUrlRecord_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                mouseLeftClick = true;
            else
                mouseLeftClick = false;
        }

        private void LinkLabelEncodeText_MouseClick(object sender, MouseEventArgs e)
        { }

        private void LinkLabelEncodeVCard_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                mouseLeftClick = true;
            else
                mouseLeftClick = false;
        }

        /// <summary>
        /// Zeroes both grids and forgets the record kind. The zeroed first byte makes Send refuse
        /// to start until something is encoded again.
        /// </summary>
        private void ToolStripButtonClear_Click(object sender, EventArgs e)
        {
            initializeDataGridViewHex();
            ndefMessageType = NDEF_MESSAGE_TYPE.UNKNOWN;
        }

        /// <summary>
        /// Starts a send run. DoWork reads the send grid again on the worker thread, so whatever
        /// the grid holds when DoWork starts is what goes out.
        /// </summary>
        private void ToolStripButtonSend_Click(object sender, EventArgs e)
        {
            byte[] message = DataGridViewHexNdefMessage.GetHexData();

            // A zero first byte is taken as an empty grid, matching the zero fill that
            // initializeDataGridViewHex leaves.
            if (message[0] == 0)
            {
                showWarning("No message to send. Please encode message");
                return;
            }

            // Cleared so that RunWorkerCompleted only displays a record that arrives during this
            // run.
            receivedMessage = new byte[0];  // message that is to be received

            // Controls are disabled before the worker starts, so no second RunWorkerAsync can be
            // requested while it is busy. Stop is the only exchange button left active.
            enableP2pControls(false);
            ToolStripButtonStop.Enabled = true;
            _sendMessage = true;
            _stopProcess = false;
            peerToPeerWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns. Status text is chosen in this order: a user
        /// stop first, then an exception thrown in DoWork, then the outcome flag. On success it
        /// shows 'Data sent' or 'Data received' and displays any received record. A run ending with
        /// _p2pSuccess false and no exception keeps the last progress message as its status.
        /// </summary>
        private void peerToPeerWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            _p2pOnGoing = false;

            if (_stopProcess)
                ToolStripStatus.Text = "Communication cancelled";
            else if (e.Error != null)
                ToolStripStatus.Text = e.Error.Message;
            else
            {
                if (_p2pSuccess)
                {
                    if (_sendMessage)
                        ToolStripStatus.Text = "Data sent";
                    else
                        ToolStripStatus.Text = "Data received";

                    // Even a send run can end with a record here if the peer sent an information
                    // frame during the exchange.
                    if (receivedMessage.Length != 0)
                    {
                        displayReceivedMessage(receivedMessage);
                    }
                }
            }

            // Stop is switched off and its flag cleared so the next run starts clean.
            ToolStripButtonStop.Enabled = false;
            _stopProcess = false;

            // Initiator mode gets both buttons back. In target mode, Send comes back only for text
            // and URL records; any other kind leaves Receive only.
            if (nfcController.nfcMode == NFC_MODE.PEER_TO_PEER_INITIATOR)
                enableP2pControls(true);
            else
            {
                if (ndefMessageType != NDEF_MESSAGE_TYPE.TEXT && ndefMessageType != NDEF_MESSAGE_TYPE.URL_RECORD)
                    enableReceiveMessage();
                else
                    enableP2pControls(true);
            }
        }

        /// <summary>
        /// Runs on a worker thread. It marks the run as ongoing, reads the encoded bytes, and uses
        /// nfcController.nfcMode to switch the reader into initiator or target mode. It then runs
        /// the matching loop with the configured operation mode and speed. With any other mode
        /// nothing happens, and the run completes with the outcome flag left from before.
        /// </summary>
        private void peerToPeerWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            _p2pOnGoing = true;

            peerToPeerWorker.ReportProgress(0, "Starting communication");
            // The same bytes are the payload in both modes. A Receive run also carries them, but
            // with sendMessage false they are never put into a data frame.
            byte[] message = DataGridViewHexNdefMessage.GetHexData();

            if (nfcController.nfcMode == NFC_MODE.PEER_TO_PEER_INITIATOR)
            {
                nfcController.enableInitiatorMode(nfcController.operationMode, nfcController.connectionSpeed);
                startInitiatorMode(nfcController.operationMode, nfcController.connectionSpeed, message);
            }
            else if (nfcController.nfcMode == NFC_MODE.PEER_TO_PEER_TARGET)
            {
                nfcController.enableTargetMode(nfcController.operationMode, nfcController.connectionSpeed);
                startTargetMode(nfcController.operationMode, nfcController.connectionSpeed, message);
            }
        }

        /// <summary>
        /// Runs on the UI thread for every ReportProgress call. Every call in this class passes 0
        /// as the percentage, so only the message string matters.
        /// </summary>
        private void peerToPeerWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            ToolStripStatus.Text = e.UserState.ToString();
        }

        /// <summary>
        /// Starts a receive run. It resets the received grid to its 1x39 zero placeholder, blanks
        /// the decoded text and the stored record, disables the controls and starts the worker with
        /// _sendMessage false.
        /// </summary>
        private void ToolStripReceiveMessage_Click(object sender, EventArgs e)
        {
            DataGridViewHexReceivedMessage.InitializeHexGrid(1, 39, 0);
            DataGridViewHexReceivedMessage.SetHexData(new byte[39]);
            LabelDecodedMessage.Text = "";
            receivedMessage = new byte[0];  // message that is to be received

            enableP2pControls(false);
            ToolStripButtonStop.Enabled = true;
            _stopProcess = false;
            _sendMessage = false;
            peerToPeerWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Raises _stopProcess, which the loops check between reader calls. A reader call already
        /// in progress is not interrupted, so the run ends at the next check. The status text
        /// changes at once through ReportProgress.
        /// </summary>
        private void TooStripButtonStop_Click(object sender, EventArgs e)
        {
            peerToPeerWorker.CancelAsync();
            _stopProcess = true;
            peerToPeerWorker.ReportProgress(0, "Stopping communication");
        }

        /// <summary>
        /// Shows the raw received bytes in the received grid and a readable form below them. When
        /// called off the UI thread, it re-posts itself with BeginInvoke and returns at once. The
        /// controller returns null for bytes it cannot interpret. Otherwise it returns a
        /// '|'-separated string whose first field names the record kind, with the later fields in a
        /// fixed order for each kind.
        /// </summary>
        private void displayReceivedMessage(byte[] receivedData)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker EncodeMessage = delegate() { displayReceivedMessage(receivedData); };
                this.BeginInvoke(EncodeMessage);
            }
            else
            {
                string decodedText = "";
                string[] textType = new string[5];

                // The raw bytes are displayed before interpretation, so even an invalid message
                // stays visible in hex.
                setEncodedValue(receivedData, false);
                decodedText = controller.interpretReceivedData(receivedData);

                if (decodedText == null)
                {
                    LabelDecodedMessage.Text = "Invalid message received";
                    return;
                }

                textType = decodedText.Split('|');

                // For a smart poster, field 4 is shown as the title, fields 1 and 2 are joined as
                // the URI, and field 3 follows after a comma.
                if (textType[0] == "Sp")        // Smart Poster
                {
                    LabelDecodedMessage.Text = "Smart Poster Title: ";
                    LabelDecodedMessage.Text += (textType[4]);
                    LabelDecodedMessage.Text += "\r\nURI: " + textType[1] + (textType[2]) + ", " + (textType[3]);
                }
                else if (textType[0] == "T")    // Text
                {
                    LabelDecodedMessage.Text = "Text: " + (textType[1]);
                }
                else if (textType[0] == "U")    // URL Record
                {
                    LabelDecodedMessage.Text = "URI: " + (textType[1]) + (textType[2]);
                }
                else if (textType[0] == "text/x-vCard")
                {
                    // For a vCard, field 2, then field 3, then field 1 are shown, separated by
                    // spaces.
                    LabelDecodedMessage.Text = "vCard: " + (textType[2]) + " " + (textType[3]) + " " + (textType[1]);
                }
                else
                {
                    LabelDecodedMessage.Text = "Unsupported message";
                }
            }
        }

        /// <summary>
        /// Initiator side of the exchange. It repeats an attribute request until a target answers,
        /// sends a first addressed frame, then loops. Each reply is parsed for its type byte and
        /// header, the switch builds the next frame, and that frame is exchanged. This continues
        /// until the loop is told to end, the user stops, or an exchange fails. Every outgoing
        /// frame starts with 0x11, then pni masked to two bits, then the count of bytes that
        /// follow.
        /// </summary>
        private void startInitiatorMode(OPERATION_MODE operationMode, CONNECTION_SPEED speed, byte[] message)
        {
            // Fresh state for each run. The send/receive choice is copied in because a
            // RECEIVE_READY reply can switch it off mid-run.
            _p2pParams = new PeerToPeerParameters();
            _p2pParams.sendMessage = _sendMessage;
            _p2pParams.endLoop = false;

            byte connectionMode = 0;
            byte type = 0;
            byte receiveBit = 0;
            byte sendBit = 0;
            byte did = 0;
            byte ba = 0;
            byte lenCounter = 0;
            int startIndex = 0;

            // Fixed identifier bytes passed unchanged to atrRequest on every detection attempt.
            byte[] identifier = { 0x01, 0xFE, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0A, 0x00, 0x00, 0x00, 0x32, 0x0D, 0x46, 0x66, 0x6D, 0x01, 0x01, 0x11, 0x03, 0x02, 0x00, 0x13, 0x04, 0x01, 0x96 };
            ControlResponse cr;

            // START OF INITIATOR SEND/RECEIVE
            do
            {
                // A stop during detection returns without touching _p2pSuccess.
                if (_stopProcess) { return; }
                peerToPeerWorker.ReportProgress(0, "Detecting target");
                cr = _nfcController.nfc.atrRequest(operationMode, speed, identifier);

                if (!cr.Status.IsSuccess)
                {
                    peerToPeerWorker.ReportProgress(0, "No target detected");
                    _p2pSuccess = false;
                    return;
                }

                // A successful call whose byte 5 is 0x63 is treated as no target yet, and the
                // request is repeated. Any other byte 5 ends detection.
                if (cr.Data[5] == 0x63)
                    peerToPeerWorker.ReportProgress(0, "No target detected");
            }
            while (cr.Data[5] == 0x63);

            peerToPeerWorker.ReportProgress(0, "Target detected");

            // Byte 20 of the attribute reply sets the wait unit: responseTime = 302.06... x 2^RT /
            // 1000, so each step of RT doubles it. Example: RT 4 gives 16 x 302.06 / 1000 ≈ 4.83,
            // and a later wait byte of 10 sleeps (int)48.3 = 48 ms.
            byte targetRT = cr.Data[20];
            double responseTime = 302.06489675516224 * Math.Pow(2, targetRT) / 1000;

            // Starting values for the first addressed frame: ssap 0x20 and dsap 0x04, with
            // sequence numbers and connect progress at zero.
            _p2pParams.ssap = 0x20;
            _p2pParams.dsap = 0x04;
            _p2pParams.pni = 0x00;
            _p2pParams.sendSequence = (byte)0x00;
            _p2pParams.receiveSequence = (byte)0x00;
            _p2pParams.connectRequest = 0x00;
            _p2pParams.connectComplete = 0x00;
            _p2pParams.receiveState = RECEIVE_STATE.RECEIVE_IDLE;

            // Header packing: dsap is shifted left 2 with bit 0 set, then ssap goes in the low six
            // bits. With pni 0, dsap 0x04 and ssap 0x20 the frame is 11 00 02 11 20; the 02 counts
            // the two header bytes after it.
            byte[] temporaryMessage = { 0x11, (byte)(_p2pParams.pni & 0x03), 0x02, (byte)((_p2pParams.dsap << 2 & 0xFC) | 0x01), (byte)((_p2pParams.ssap) & 0x3F) };

            peerToPeerWorker.ReportProgress(0, "Attempting to connect");
            cr = _nfcController.nfc.depExchange(temporaryMessage);

            if (!cr.Status.IsSuccess)
            {
                peerToPeerWorker.ReportProgress(0, "Unable to connect");
                _p2pSuccess = false;
                return;
            }

            // A 0x63 in byte 5 fails the connection the same way a failed call does.
            if (cr.Data[5] == 0x63)
            {
                peerToPeerWorker.ReportProgress(0, "Unable to connect");
                _p2pSuccess = false;
                return;
            }

            // pni advances after each successful exchange; the end of the loop wraps it from 4
            // back to 0.
            _p2pParams.pni += 1;

            // START OF INITIATOR LOOP
            do
            {
                if (_stopProcess)
                {
                    _p2pParams.endLoop = true;
                    break;
                }

                // The reply is scanned for the first 0xD5 byte, and parsing starts two bytes after
                // it. If no 0xD5 is found, startIndex stays 0.
                startIndex = 0;

                for (int counter = 0; counter < cr.Data.Length; counter++)
                {
                    if (startIndex == 0)
                    {
                        if (cr.Data[counter] == 0xD5)
                            startIndex = counter + 2;
                    }
                }

                // Only readers whose name contains the string checked here treat a missing marker
                // as a failed connection. For other readers, parsing continues from index 0.
                if (_nfcController.session.ActiveConnection.Reader.ReaderName.Contains("ACR1251"))
                {
                    if (startIndex == 0)
                    {
                        peerToPeerWorker.ReportProgress(0, "Unable to connect");
                        _p2pSuccess = false;
                        break;
                    }
                }

                // Type bytes 0x00-0x1F carry a header to decode. Other values are wait or
                // acknowledgement frames, handled in the else branch.
                type = cr.Data[startIndex];
                startIndex++;

                if ((type & 0xE0) == 0x00)    // 0x00 to 0x1F
                {
                    // Flag 0x04 adds one byte, kept in did and later passed to releaseRequest.
                    // Flag 0x08 adds another, kept in ba. Each flag moves the header start by one.
                    if ((type & 0x04) == 0x04)
                    {
                        did = cr.Data[startIndex];
                        startIndex++;
                    }

                    if ((type & 0x08) == 0x08)
                    {
                        ba = cr.Data[startIndex];
                        startIndex++;
                    }

                    // Two header bytes pack a 4-bit mode and two 6-bit fields. The mode is the low
                    // 2 bits of the first byte followed by the top 2 bits of the second.
                    // receiveBit is the top 6 bits of the first byte, and sendBit is the low 6
                    // bits of the second. Example: bytes 0x11 0x20 give mode 4, receiveBit 0x04
                    // and sendBit 0x20.
                    connectionMode = (byte)((cr.Data[startIndex] << 2 & 0x0C) | (cr.Data[startIndex + 1] >> 6 & 0x03));
                    receiveBit = (byte)((cr.Data[startIndex] >> 2) & 0x3F);
                    sendBit = (byte)((cr.Data[startIndex + 1]) & 0x3F);
                    startIndex++;

                    // If the end flag is already set, the whole loop is left here without another
                    // exchange or a release.
                    if (_p2pParams.endLoop)
                        break;

                    switch ((PDU_TYPES)connectionMode)
                    {
                        // Reply to an empty frame. A receiving run answers with an empty frame,
                        // or, once a record has arrived, with a frame addressed back through the
                        // peer's fields plus 0x40. A sending run steps through connectComplete:
                        // CONNECTION_COMPLETE sets it to 1, the next pass sends an empty frame and
                        // raises it to 2, and the pass after that sends the data frame and resets
                        // it to 0.
                        case PDU_TYPES.SYMMETRY:
                            peerToPeerWorker.ReportProgress(0, "Sending request");

                            if (!_p2pParams.sendMessage)
                            {
                                temporaryMessage = new byte[5] { 0x11, (byte)(_p2pParams.pni & 0x03), 0x02, 0x00, 0x00 };

                                if (_p2pParams.receiveState == RECEIVE_STATE.RECEIVE_FINISHED)
                                {
                                    temporaryMessage[0] = 0x11;
                                    temporaryMessage[1] = (byte)(_p2pParams.pni & 0x03);
                                    temporaryMessage[2] = 0x02;
                                    temporaryMessage[3] = (byte)((sendBit << 2 & 0xFC) | 0x01);
                                    temporaryMessage[4] = (byte)(((receiveBit) & 0x3F) | 0x40);
                                }
                                else
                                {
                                    temporaryMessage[0] = 0x11;
                                    temporaryMessage[1] = (byte)(_p2pParams.pni & 0x03);
                                    temporaryMessage[2] = 0x02;
                                    temporaryMessage[3] = (byte)0x00;
                                    temporaryMessage[4] = (byte)0x00;
                                }
                            }
                            else
                            {


                                if (_p2pParams.connectRequest == 1)
                                {
                                    _p2pParams.connectRequest = 0;
                                    _p2pParams.ssap = 0x04;
                                    _p2pParams.dsap = 0x20;

                                    temporaryMessage = new byte[9] { 0x11, (byte)(_p2pParams.pni & 0x03), 0x06, (byte)((_p2pParams.dsap << 2 & 0xFC) | 0x01), (byte)((_p2pParams.ssap & 0x3F) | 0x80), 0x02, 0x02, 0x00, 0x78 };
                                }
                                else
                                {
                                    if (_p2pParams.connectComplete > 1) // can be 2 or 3
                                    {
                                        _p2pParams.ssap = 0x20;
                                        _p2pParams.dsap = 0x04;

                                        // Data frame of 12 header bytes followed by the message.
                                        // Byte 2 is message length + 9, the count of bytes after
                                        // it. Byte 5 holds sendSequence in the high nibble and
                                        // receiveSequence in the low nibble. Bytes 6-10 are fixed,
                                        // and byte 11 is the message length. Example: a 30-byte
                                        // message gives a 42-byte frame with byte 2 = 39 and byte
                                        // 11 = 30.
                                        temporaryMessage = new byte[12 + message.Length];
                                        temporaryMessage[0] = 0x11;
                                        temporaryMessage[1] = (byte)(_p2pParams.pni & 0x03);
                                        temporaryMessage[2] = (byte)(message.Length + 9);
                                        // This header byte uses low bits 0x03 instead of 0x01;
                                        // with dsap 0x04 it is 0x13.
                                        temporaryMessage[3] = (byte)((_p2pParams.dsap << 2 & 0xFC) | 0x03);
                                        temporaryMessage[4] = (byte)((_p2pParams.ssap & 0x3F));
                                        temporaryMessage[5] = (byte)((_p2pParams.sendSequence << 4 & 0xF0) | (_p2pParams.receiveSequence & 0x0F));
                                        temporaryMessage[6] = 0x10;
                                        temporaryMessage[7] = 0x02;
                                        temporaryMessage[8] = 0x00; ;
                                        temporaryMessage[9] = 0x00;
                                        temporaryMessage[10] = 0x00;
                                        temporaryMessage[11] = (byte)message.Length;
                                        Array.Copy(message, 0, temporaryMessage, 12, message.Length);

                                        _p2pParams.connectComplete = 0;
                                    }
                                    else
                                    {
                                        temporaryMessage = new byte[5] { 0x11, (byte)(_p2pParams.pni & 0x03), 0x02, 0x00, 0x00 };

                                        if (_p2pParams.connectComplete > 0)
                                            _p2pParams.connectComplete += 1;
                                    }
                                }
                            }
                            break;

                        // The peer asked to connect. Sequences restart at zero, and the reply uses
                        // the peer's source field as destination and its destination as source,
                        // with 0x80 in the source byte and four fixed trailing bytes. From now on
                        // information frames are accepted.
                        case PDU_TYPES.CONNECT:
                            peerToPeerWorker.ReportProgress(0, "Connecting");

                            _p2pParams.sendSequence = (byte)0x00;
                            _p2pParams.receiveSequence = (byte)0x00;

                            temporaryMessage = new byte[9] { 0x11, (byte)(_p2pParams.pni & 0x03), 0x06, (byte)(sendBit << 2 & 0xFC | 0x01), (byte)((receiveBit & 0x3F) | 0x80), 0x02, 0x02, 0x00, 0x78 };
                            _p2pParams.receiveState = RECEIVE_STATE.RECEIVE_CONNECTED;

                            break;

                        // If a record was already received, this ends the loop and returns the
                        // receive state to idle. Otherwise the first addressed frame, with the
                        // current ssap and dsap, is sent again.
                        case PDU_TYPES.DISCONNECTED_MODE:
                            peerToPeerWorker.ReportProgress(0, "Disconnected");

                            if (_p2pParams.receiveState == RECEIVE_STATE.RECEIVE_FINISHED)
                            {
                                _p2pParams.receiveState = RECEIVE_STATE.RECEIVE_IDLE;
                                _p2pParams.endLoop = true;
                            }
                            else
                            {
                                temporaryMessage = new byte[5] { 0x11, (byte)(_p2pParams.pni & 0x03), 0x02, (byte)((_p2pParams.dsap << 2 & 0xFC) | 0x01), (byte)(_p2pParams.ssap & 0x3F) };
                            }

                            break;

                        case PDU_TYPES.INFORMATION:
                            peerToPeerWorker.ReportProgress(0, "Receiving information");

                            // Information arriving before CONNECT builds nothing new, so the
                            // previous frame is exchanged again.
                            if (_p2pParams.receiveState != RECEIVE_STATE.RECEIVE_CONNECTED)
                                break;

                            // receive data            
                            receivedMessage = new byte[] { };

                            // Scans from index 0x11 for the first 0xD1 or 0xD2 byte. The byte
                            // before it gives the length to copy, and the copy happens only if
                            // that many bytes remain. Example: 0xD1 at index 30 with 0x14 at index
                            // 29 copies 20 bytes when Data holds at least 50.
                            for (int byteCount = 0x11; byteCount < cr.Data.Length; byteCount++)
                            {
                                if (cr.Data[byteCount] == 0xD1 || cr.Data[byteCount] == 0xD2)
                                {
                                    int recordLength = cr.Data[byteCount - 1];

                                    if (recordLength <= cr.Data.Length - byteCount)
                                    {
                                        receivedMessage = new byte[recordLength];
                                        Array.Copy(cr.Data, byteCount, receivedMessage, 0, receivedMessage.Length);
                                    }
                                    break;
                                }
                            }

                            // The acknowledgement echoes the peer's address fields with 0x40 set
                            // and carries receiveSequence + 1 in the low nibble; 0x0F wraps to
                            // 0x00.
                            _p2pParams.receiveSequence = cr.Data[startIndex + 1];
                            temporaryMessage = new byte[6] { 0x11, (byte)(_p2pParams.pni & 0x03), 0x03, (byte)(sendBit << 2 & 0xFC | 0x03), (byte)(receiveBit & 0x3F | 0x40), (byte)((_p2pParams.receiveSequence + 1) & 0x0F) };
                            _p2pParams.receiveState = RECEIVE_STATE.RECEIVE_FINISHED;

                            break;

                        // Answers with a 6-byte frame built from the peer's fields, 0xC0 in the
                        // source byte and a trailing zero. The loop keeps running.
                        case PDU_TYPES.DISCONNECT:
                            peerToPeerWorker.ReportProgress(0, "Disconnecting");
                            temporaryMessage = new byte[6] { 0x11, (byte)(_p2pParams.pni & 0x03), 0x03, (byte)(sendBit << 2 & 0xFC | 0x01), (byte)((receiveBit & 0x3F) | 0xC0), 0x00 };

                            break;

                        // Starts connectComplete at 1, the count that the SYMMETRY case advances
                        // before data is sent. The reply is an empty frame unless connectRequest
                        // is 1.
                        case PDU_TYPES.CONNECTION_COMPLETE:
                            peerToPeerWorker.ReportProgress(0, "Connected");
                            _p2pParams.connectComplete = 1;

                            if (_p2pParams.connectRequest == 1)
                            {
                                _p2pParams.connectRequest = 0;
                                _p2pParams.ssap = 0x04;
                                _p2pParams.dsap = 0x20;

                                temporaryMessage = new byte[9] { 0x11, (byte)(_p2pParams.pni & 0x03), 0x06, (byte)((_p2pParams.dsap << 2 & 0xFC) | 0x01), (byte)((_p2pParams.ssap & 0x3F) | 0x80), 0x02, 0x02, 0x00, 0x78 };
                            }
                            else
                            {
                                temporaryMessage = new byte[5] { 0x11, (byte)(_p2pParams.pni & 0x03), 0x02, 0x00, 0x00 };
                            }

                            break;

                        // The peer acknowledged, so sending is switched off. Up to 20 empty frames
                        // are then exchanged until the mode read at the same offset is 0, and the
                        // loop ends with a release. A stop here returns at once with no release. A
                        // failed call returns with failure, and a 0x63 reply leaves the polling
                        // early.
                        case PDU_TYPES.RECEIVE_READY:
                            peerToPeerWorker.ReportProgress(0, "Received information");

                            ushort counter = 0;
                            _p2pParams.sendMessage = false;

                            do
                            {
                                if (_stopProcess)
                                    return;

                                temporaryMessage = new byte[5] { 0x11, (byte)(_p2pParams.pni & 0x03), 0x02, 0x00, 0x00 };
                                peerToPeerWorker.ReportProgress(0, "Requesting for status");
                                cr = _nfcController.nfc.depExchange(temporaryMessage);

                                if (!cr.Status.IsSuccess)
                                {
                                    peerToPeerWorker.ReportProgress(0, "Unable to receive response");
                                    _p2pSuccess = false;
                                    return;
                                }

                                if (cr.Data[5] == 0x63)
                                {
                                    peerToPeerWorker.ReportProgress(0, "Unable to receive response");
                                    _p2pSuccess = false;
                                    break;
                                }

                                _p2pParams.pni += 1;

                                connectionMode = (byte)((cr.Data[startIndex] << 2 & 0x0C) | (cr.Data[startIndex + 1] >> 6 & 0x03));
                                counter++;
                            }
                            while (connectionMode != 0x00 && counter < 20);

                            _p2pParams.endLoop = true;
                            break;

                        // The peer refused, so the loop ends and the target is released.
                        case PDU_TYPES.RECEIVE_NOT_READY:
                            peerToPeerWorker.ReportProgress(0, "Receiving information failed");
                            _p2pParams.endLoop = true;
                            break;

                        // Skips three bytes and re-reads mode and address fields from the next
                        // header. temporaryMessage is left as it was, so the previous frame is
                        // exchanged again.
                        case PDU_TYPES.AGGREGATED_FRAME:
                            peerToPeerWorker.ReportProgress(0, "Sending request");

                            startIndex = startIndex + 3;
                            connectionMode = (byte)((cr.Data[startIndex] << 2 & 0x0C) | (cr.Data[startIndex + 1] >> 6 & 0x03));
                            receiveBit = (byte)((cr.Data[startIndex] >> 2) & 0x3F);
                            sendBit = (byte)((cr.Data[startIndex + 1]) & 0x3F);
                            startIndex++;

                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    // For type 0x9X, the next byte is a wait count: the reply 11 80 is sent after
                    // sleeping wait x responseTime ms. Type 0x8X is answered with 11 80 without
                    // waiting.
                    lenCounter = 0;

                    if ((type & 0xF0) == 0x90)
                    {
                        byte wait = cr.Data[startIndex];
                        temporaryMessage = new byte[2] { 0x11, 0x80 };
                        Thread.Sleep((int)(responseTime * wait));
                    }
                    else if ((type & 0xF0) == 0x80)
                    {
                        if (lenCounter < 6)
                        {
                            temporaryMessage = new byte[2] { 0x11, 0x80 };
                            lenCounter++;
                        }
                        else
                        {
                            lenCounter = 0;

                            if (_p2pParams.receiveState != RECEIVE_STATE.RECEIVE_FINISHED)
                            {
                                temporaryMessage[0] = 0x11;
                                temporaryMessage[1] = (byte)(_p2pParams.pni & 0x03);
                                temporaryMessage[2] = 0x02;
                                temporaryMessage[3] = (byte)(_p2pParams.dsap << 2 & 0xFC | 0x01);
                                temporaryMessage[4] = (byte)((_p2pParams.ssap) & 0x3F);
                            }
                            else
                            {
                                temporaryMessage[0] = 0x11;
                                temporaryMessage[1] = (byte)(_p2pParams.pni & 0x03);
                                temporaryMessage[2] = 0x02;
                                temporaryMessage[3] = (byte)0x00;
                                temporaryMessage[4] = (byte)0x00;
                            }
                        }
                    }
                }

                // An ending run releases the target using the did byte from the last parsed reply
                // (0 when that flag was absent). Otherwise the chosen frame is exchanged.
                if (_p2pParams.endLoop)
                {
                    peerToPeerWorker.ReportProgress(0, "Releasing target");
                    cr = _nfcController.nfc.releaseRequest(did);
                }
                else
                {
                    cr = _nfcController.nfc.depExchange(temporaryMessage);
                }

                if (!cr.Status.IsSuccess)
                {
                    peerToPeerWorker.ReportProgress(0, "Peer to peer communication failed");
                    _p2pSuccess = false;
                    break;
                }

                // A reply shorter than 6 bytes, or with 0x63 in byte 5, stops the loop. If a
                // record was already received, _p2pSuccess is left unchanged. Otherwise the
                // message says timeout when ending was requested and failure when it was not.
                if (cr.Data.Length < 6 || cr.Data[5] == 0x63)
                {
                    if (receivedMessage.Length == 0)
                    {
                        if (_p2pParams.endLoop)
                            peerToPeerWorker.ReportProgress(0, "Peer to peer communication timeout");
                        else
                            peerToPeerWorker.ReportProgress(0, "Peer to peer communication failed");

                        _p2pSuccess = false;
                    }
                    break;
                }

                // Success is recorded after every good exchange, so only a later failure can clear
                // it.
                _p2pSuccess = true;

                _p2pParams.pni += 1;

                // pni cycles 0, 1, 2, 3, 0, matching the 0x03 mask used in every frame.
                if (_p2pParams.pni == 4)
                    _p2pParams.pni = 0x00;

                // 50 ms pause before the next exchange.
                Thread.Sleep(50);
            }
            while (!_p2pParams.endLoop);
        }

        /// <summary>
        /// Target side of the exchange. The first loop polls for an initiator message, answers an
        /// attribute request with an identifier, and stops after one answer. The second loop reads
        /// each initiator message, takes the command byte after the last 0xD4 marker and replies
        /// according to the command. DEP commands go to depRequest, and deselect or release ends
        /// the run.
        /// </summary>
        private void startTargetMode(OPERATION_MODE operationMode, CONNECTION_SPEED speed, byte[] snepMessage)
        {
            MESSAGE_TYPES deviceMessage = MESSAGE_TYPES.ATR_REQUEST;

            _p2pParams = new PeerToPeerParameters();
            _p2pParams.endLoop = false;
            _p2pParams.sendMessage = _sendMessage;

            bool noIdentifier = false;

            int temporaryLength = 0;
            int responseLength = 0;

            // Replaced by getInitiatorMessage's out parameter on every poll.
            byte[] tempMsg = new byte[512];
            byte[] nfcID3i = new byte[10];
            byte[] DID = new byte[4];
            byte[] identifier = new byte[50];
            byte[] tempResponse = new byte[512];

            int startBack = 0;

            ControlResponse cr = null;

            _p2pParams.connectRequest = 0x00;
            _p2pParams.connectComplete = 0x00;
            _p2pParams.receiveState = RECEIVE_STATE.RECEIVE_IDLE;

            do
            {
                // A stop before any message leaves cr null. The break below exits before the while
                // condition reads it.
                if (_stopProcess)
                    _p2pParams.endLoop = true;
                else
                {
                    peerToPeerWorker.ReportProgress(0, "Detecting initiator");
                    cr = _nfcController.nfc.getInitiatorMessage(out tempMsg);
                    Thread.Sleep(10);

                    // No message yet: continue jumps to the while condition, which sees 0x63 and
                    // polls again after the 10 ms sleep.
                    if (cr.Data[5] == 0x63 && !_p2pParams.endLoop)
                        continue;
                }

                if (_p2pParams.endLoop)
                    break;

                temporaryLength = 0;
                startBack = 0;

                // The last 0xD4 in the buffer wins. The byte before it is a length, and the
                // identifier length is that value minus 17; the command byte follows the marker.
                // Example: a length byte of 42 gives a 25-byte identifier.
                for (int counter = 0; counter < tempMsg.Length; counter++)
                {
                    if (tempMsg[counter] == 0xD4)
                    {
                        temporaryLength = tempMsg[counter - 1] - 17;
                        responseLength = tempMsg[counter - 1];
                        deviceMessage = (MESSAGE_TYPES)tempMsg[counter + 1];
                        startBack = counter + 2;
                    }
                }

                // After the command byte, 10 bytes go into nfcID3i, then 4 into DID, then the rest
                // into the identifier.
                if (deviceMessage == MESSAGE_TYPES.ATR_REQUEST)
                {
                    peerToPeerWorker.ReportProgress(0, "Initiator detected");

                    for (int counter = 0; counter < 10; counter++)
                    {
                        nfcID3i[counter] = tempMsg[startBack];
                        startBack += 1;
                    }

                    for (int counter = 0; counter < 4; counter++)
                    {
                        DID[counter] = tempMsg[startBack];
                        startBack += 1;
                    }

                    identifier = new byte[temporaryLength];

                    for (int counter = 0; counter < temporaryLength; counter++)
                    {
                        identifier[counter] = tempMsg[startBack];
                        startBack += 1;
                    }

                    peerToPeerWorker.ReportProgress(0, "Attempting to connect");

                    // An identifier starting with 0x46 0x66 0x6D is echoed back in the reply; any
                    // other identifier gets a single zero byte instead. noIdentifier records which
                    // case applied, so repeated requests get the same answer.
                    if (identifier[0] == 0x46 && identifier[1] == 0x66 && identifier[2] == 0x6D)
                    {
                        cr = _nfcController.nfc.atrResponse(identifier);
                        noIdentifier = false;
                    }
                    else
                    {
                        cr = _nfcController.nfc.atrResponse(new byte[1]);
                        noIdentifier = true;
                    }

                    if (!cr.Status.IsSuccess)
                    {
                        peerToPeerWorker.ReportProgress(0, "Unable to connect");
                        _p2pSuccess = false;
                        return;
                    }

                    // A 0x63 reply marks failure but still leaves detection. The exchange loop
                    // below then runs and sets _p2pSuccess back to true.
                    if (cr.Data[5] == 0x63)
                    {
                        peerToPeerWorker.ReportProgress(0, "Unable to connect");
                        _p2pSuccess = false;
                    }

                    // The loop ends after the first attribute request is answered. A message of
                    // any other kind also ends it, because the while condition then reads that
                    // reply's byte 5.
                    break;
                }
            }
            while (cr.Data[5] == 0x63);

            // code to send and receive from target
            _p2pParams.sendSequence = (byte)0x00;
            _p2pParams.receiveSequence = (byte)0x00;
            _p2pParams.dsap = 0x00;
            _p2pParams.ssap = 0x00;
            // pni starts at 3 because depRequest adds 1 before framing, so 4 masked with 0x03
            // gives 0 on the first reply.
            _p2pParams.pni = 0x03;
            _p2pParams.connectComplete = 0x00;
            _p2pParams.receiveComplete = false;
            _p2pParams.endLoop = false;
            _p2pSuccess = true;

            do
            {
                if (_stopProcess)
                {
                    _p2pParams.endLoop = true;
                    break;
                }

                // Waits for the next initiator message. A stop sets endLoop, and the check after
                // the marker scan then leaves the outer loop.
                do
                {
                    if (_stopProcess)
                    {
                        _p2pParams.endLoop = true;
                        break;
                    }

                    cr = _nfcController.nfc.getInitiatorMessage(out tempMsg);
                }
                while (cr.Data[5] == 0x63 && !_p2pParams.endLoop);

                // Same last-marker scan as above, but without the length byte.
                for (int counter = 0; counter < tempMsg.Length; counter++)
                {
                    if (tempMsg[counter] == 0xD4)
                    {
                        deviceMessage = (MESSAGE_TYPES)tempMsg[counter + 1];
                        startBack = counter + 2;
                    }
                }

                if (_p2pParams.endLoop)
                    break;

                switch (deviceMessage)
                {
                    case MESSAGE_TYPES.ATR_REQUEST:
                        peerToPeerWorker.ReportProgress(0, "Responding to request");

                        if (noIdentifier)
                            cr = _nfcController.nfc.atrResponse(new byte[1]);
                        else
                        {
                            cr = _nfcController.nfc.atrResponse(identifier);
                        }
                        break;

                    case MESSAGE_TYPES.WUP_REQUEST:
                        cr = _nfcController.nfc.wakeUpResponse();
                        break;

                    case MESSAGE_TYPES.PSL_REQUEST:
                        // The bytes at startBack+1 and startBack+2 become the two parameters of
                        // the selection reply.
                        cr = _nfcController.nfc.parameterSelectionResponse(tempMsg[startBack+1], tempMsg[startBack+2]);
                        break;

                    case MESSAGE_TYPES.DEP_REQUEST:
                        // depRequest sends its own reply, and a failure it records ends the run at
                        // once. cr still holds the last poll result for the check below.
                        depRequest(startBack, tempMsg, snepMessage);
                        if (!_p2pSuccess)
                            return;
                        break;

                    // Deselect and release are both answered and then end the loop.
                    case MESSAGE_TYPES.DSL_REQUEST:
                        cr = _nfcController.nfc.deselectResponse();
                        _p2pParams.endLoop = true;
                        break;

                    case MESSAGE_TYPES.RLS_REQUEST:
                        cr = _nfcController.nfc.releaseResponse();
                        _p2pParams.endLoop = true;
                        break;

                    default:
                        break;
                }

                // Checks the last reader call of this pass, which for DEP and unknown commands is
                // the poll itself.
                if (!cr.Status.IsSuccess)
                {
                    peerToPeerWorker.ReportProgress(0, "Unable to send response");
                    _p2pSuccess = false;
                    return;
                }
            }
            while (!_p2pParams.endLoop);

            _p2pSuccess = true;
        }

        /// <summary>
        /// Handles one DEP command in target mode. It advances pni, parses the type byte and any
        /// optional bytes, and decodes mode and address fields the same way as the initiator loop.
        /// It builds a reply without the leading 0x11 and count byte that initiator frames carry,
        /// and sends it with depResponse unless this pass ended the loop. State lives in the shared
        /// _p2pParams and receivedMessage, so it carries from one call to the next.
        /// </summary>
        private void depRequest(int offset, byte[] tempMessage, byte[] snepMessage)
        {
            ControlResponse cr;

            byte type = 0;
            byte receiveBit = 0;
            byte sendBit = 0;
            byte did = 0;
            byte ba = 0;

            int startBack = 0;

            byte[] temporaryMessage = new byte[0];
            byte[] tempPassed = new byte[0];

            startBack = offset;
            type = tempMessage[startBack];
            startBack++;

            if ((type & 0xE0) == 0x00)  // 0x00 - 0x1F
            {
                // pni advances once per DEP command, before any reply is framed.
                _p2pParams.pni += 1;

                if ((type & 0x04) == 0x04) //1Did
                {
                    did = tempMessage[startBack];
                    startBack++;
                }

                if ((type & 0x08) == 0x08) //1Ba
                {
                    ba = tempMessage[startBack];
                    startBack++;
                }

                // Same packing as the initiator: a 4-bit mode from the two header bytes,
                // receiveBit from the top of the first byte and sendBit from the low six bits of
                // the second.
                byte connectionMode = (byte)((tempMessage[startBack] << 2 & 0x0C) | (tempMessage[startBack + 1] >> 6 & 0x03));
                receiveBit = (byte)((tempMessage[startBack] >> 2) & 0x3F);
                sendBit = (byte)((tempMessage[startBack + 1]) & 0x3F);

                switch ((PDU_TYPES)connectionMode)
                {
                    case PDU_TYPES.SYMMETRY:
                        if (!_p2pParams.sendMessage)
                        {
                            peerToPeerWorker.ReportProgress(0, "Waiting for request");

                            if (_p2pParams.receiveState == RECEIVE_STATE.RECEIVE_FINISHED)
                            {
                                temporaryMessage = new byte[3] {
                                    (byte)(_p2pParams.pni & 0x03), 
                                    (byte)((sendBit << 2 & 0xFC) | 0x01), 
                                    (byte)((receiveBit & 0x3F) | 0x40)};
                            }
                            else if (_p2pParams.receiveState == RECEIVE_STATE.RECEIVE_DISCONNECTED)
                            {
                                // In the disconnected receive state the reply is an empty array.
                                temporaryMessage = new byte[0];
                            }
                            else
                            {
                                temporaryMessage = new byte[3] { 
                                    (byte)(_p2pParams.pni & 0x03), 
                                    (byte)0x00, 
                                    (byte)0x00 };
                            }
                        }
                        else
                        {
                            peerToPeerWorker.ReportProgress(0, "Sending response");

                            if (_p2pParams.connectRequest == 1)
                            {
                                _p2pParams.connectRequest = 0;
                                _p2pParams.ssap = 0x04;
                                _p2pParams.dsap = 0x20;
                                temporaryMessage = new byte[7] { 
                                    (byte)(_p2pParams.pni & 0x03),
                                    (byte)((_p2pParams.dsap << 2 & 0xFC) | 0x01), 
                                    (byte)((_p2pParams.ssap & 0x3F) | 0x80), 0x02, 0x02, 0x00, 0x78 };
                            }
                            else
                            {
                                // connectComplete counts passes before the data is sent. From 0,
                                // this pass sends the addressed frame and the two increments leave
                                // it at 2. The next pass sends an empty frame and makes it 3, and
                                // the one after that sends the data and resets it to 0. From
                                // CONNECTION_COMPLETE (1), two empty frames (2, then 3) come
                                // before the data.
                                if (_p2pParams.connectComplete > 2)
                                {
                                    _p2pParams.ssap = 0x20;
                                    _p2pParams.dsap = 0x04;
                                    // Data reply of 10 header bytes followed by the message. Its
                                    // layout is the initiator's data frame without the leading
                                    // 0x11 and the count byte, so byte 9 is the message length.
                                    // Example: 30 bytes give a 40-byte reply.
                                    temporaryMessage = new byte[10 + snepMessage.Length];
                                    temporaryMessage[0] = (byte)(_p2pParams.pni & 0x03);
                                    temporaryMessage[1] = (byte)((_p2pParams.dsap << 2 & 0xFC) | 0x03);
                                    temporaryMessage[2] = (byte)((_p2pParams.ssap & 0x3F));
                                    temporaryMessage[3] = (byte)((_p2pParams.sendSequence << 4 & 0xF0) | (_p2pParams.receiveSequence & 0x0F));
                                    temporaryMessage[4] = 0x10;
                                    temporaryMessage[5] = 0x02;
                                    temporaryMessage[6] = 0x00;
                                    temporaryMessage[7] = 0x00;
                                    temporaryMessage[8] = 0x00;
                                    temporaryMessage[9] = (byte)snepMessage.Length;
                                    Array.Copy(snepMessage, 0, temporaryMessage, 10, snepMessage.Length);
                                    _p2pParams.connectComplete = 0;
                                }
                                else
                                {
                                    if (_p2pParams.connectComplete == 0)
                                    {
                                        temporaryMessage = new byte[3] { 
                                            (byte)(_p2pParams.pni & 0x03),
                                            (byte)((_p2pParams.dsap << 2 & 0xFC) | 0x01), 
                                            (byte)((_p2pParams.ssap & 0x3F)) };
                                        _p2pParams.connectComplete += 1;
                                    }
                                    else
                                    {
                                        temporaryMessage = new byte[3] { 
                                            (byte)(_p2pParams.pni & 0x03), 
                                            (byte)0x00, (byte)0x00 };
                                    }

                                    if (_p2pParams.connectComplete > 0)
                                        _p2pParams.connectComplete += 1;
                                }
                            }
                        }

                        break;

                    // Connect request: sequences reset, and a 7-byte reply goes back through the
                    // peer's address fields with 0x80 in the source byte. The state is set so that
                    // information frames are accepted.
                    case PDU_TYPES.CONNECT:
                        peerToPeerWorker.ReportProgress(0, "Connecting");

                        _p2pParams.sendSequence = (byte)0x00;
                        _p2pParams.receiveSequence = (byte)0x00;

                        temporaryMessage = new byte[7] { 
                            (byte)(_p2pParams.pni & 0x03), 
                            (byte)(sendBit << 2 & 0xFC | 0x01), 
                            (byte)((receiveBit & 0x3F) | 0x80), 
                            0x02, 0x02, 0x00, 0x78 };
                        _p2pParams.receiveState = RECEIVE_STATE.RECEIVE_CONNECTED;

                        break;

                    case PDU_TYPES.DISCONNECTED_MODE:
                        peerToPeerWorker.ReportProgress(0, "Disconnected");

                        if (_p2pParams.receiveState == RECEIVE_STATE.RECEIVE_FINISHED)
                        {
                            _p2pParams.receiveState = RECEIVE_STATE.RECEIVE_IDLE;
                            _p2pParams.endLoop = true;
                        }
                        else
                        {
                            temporaryMessage = new byte[3] { 
                                (byte)(_p2pParams.pni & 0x03), 
                                (byte)((_p2pParams.dsap << 2 & 0xFC) | 0x01), 
                                (byte)(_p2pParams.ssap & 0x3F) };
                        }

                        break;

                    case PDU_TYPES.INFORMATION:
                        peerToPeerWorker.ReportProgress(0, "Receiving information");

                        // Information arriving before CONNECT returns with no reply at all.
                        if (_p2pParams.receiveState != RECEIVE_STATE.RECEIVE_CONNECTED)
                            return;

                        receivedMessage = new byte[] { };

                        // Same scan as the initiator but from index 0x12, also accepting 0xC1 as a
                        // start byte. The byte before the match gives the length, and the bytes
                        // are copied only if they fit.
                        for (int counter = 0x12; counter < tempMessage.Length; counter++)
                        {
                            if (tempMessage[counter] == 0xD1 || tempMessage[counter] == 0xD2 || tempMessage[counter] == 0xC1)
                            {
                                int recordLength = tempMessage[counter - 1];

                                if (recordLength <= tempMessage.Length - counter)
                                {
                                    receivedMessage = new byte[recordLength];
                                    Array.Copy(tempMessage, counter, receivedMessage, 0, receivedMessage.Length);
                                }
                                break;
                            }
                        }


                        // receiveSequence is read at offset + 2 of the request whether or not the
                        // optional did and ba bytes were present. The acknowledgement carries it
                        // plus one in the low nibble.
                        _p2pParams.receiveSequence = tempMessage[offset + 2];

                        temporaryMessage = new byte[4] { 
                                (byte)(_p2pParams.pni & 0x03), 
                                (byte)(sendBit << 2 & 0xFC | 0x03), 
                                (byte)((receiveBit & 0x3F) | 0x40),  
                                (byte)((_p2pParams.receiveSequence + 1) & 0x0F) };
                        _p2pParams.receiveComplete = true;
                        _p2pParams.receiveState = RECEIVE_STATE.RECEIVE_FINISHED;

                        break;

                    // Answered with a 4-byte frame built from the peer's fields, with 0xC0 in the
                    // source byte and a trailing zero.
                    case PDU_TYPES.DISCONNECT:
                        peerToPeerWorker.ReportProgress(0, "Disconnecting");

                        temporaryMessage = new byte[4] { 
                            (byte)(_p2pParams.pni & 0x03), 
                            (byte)(sendBit << 2 & 0xFC | 0x01), 
                            (byte)((receiveBit & 0x3F) | 0xC0), 
                            0x00 };
                        break;

                    // Starts connectComplete at 1 for the SYMMETRY count and replies with an empty
                    // frame unless connectRequest is 1.
                    case PDU_TYPES.CONNECTION_COMPLETE:
                        peerToPeerWorker.ReportProgress(0, "Connected");
                        _p2pParams.connectComplete = 1;

                        if (_p2pParams.connectRequest == 1)
                        {
                            _p2pParams.connectRequest = 0;
                            _p2pParams.ssap = 0x04;
                            _p2pParams.dsap = 0x20;
                            temporaryMessage = new byte[7] { 
                                (byte)(_p2pParams.pni & 0x03), 
                                (byte)((_p2pParams.dsap << 2 & 0xFC) | 0x01), 
                                (byte)((_p2pParams.ssap & 0x3F) | 0x80), 
                                0x02, 0x02, 0x00, 0x78 };
                        }
                        else
                        {
                            temporaryMessage = new byte[3] { 
                                (byte)(_p2pParams.pni & 0x03), 
                                (byte)0x00, 
                                (byte)0x00 };
                        }

                        break;

                    // Sending is switched off, and empty replies go out through depResponse. This
                    // repeats until the mode read at offset in the unchanged request is 0, 20
                    // replies have gone, or a reply shows 0x63; then the run ends.
                    case PDU_TYPES.RECEIVE_READY:
                        peerToPeerWorker.ReportProgress(0, "Received information");
                        byte length = 0;
                        _p2pParams.sendMessage = false;

                        do
                        {
                            temporaryMessage = new byte[3] { 
                                    (byte)(_p2pParams.pni & 0x03),
                                    (byte)0x00, 
                                    (byte)0x00 };
                            peerToPeerWorker.ReportProgress(0, "Sending response");
                            cr = _nfcController.nfc.depResponse(temporaryMessage);

                            if (cr.Data[5] == 0x63)
                            {
                                _p2pSuccess = false;
                                _p2pParams.endLoop = true;
                            }

                            _p2pParams.pni += 1;
                            connectionMode = (byte)((tempMessage[offset] << 2 & 0x0C) | (tempMessage[offset + 1] >> 6 & 0x03));
                            length++;
                        } 
                        while (connectionMode != 0x00 && length < 20 && !_p2pParams.endLoop);

                        // With endLoop set here, the final depResponse below is skipped.
                        _p2pParams.endLoop = true;
                        break;
                    
                    case PDU_TYPES.RECEIVE_NOT_READY:
                        peerToPeerWorker.ReportProgress(0, "Receiving information failed");
                        _p2pParams.endLoop = true;
                        break;

                    default:
                        break;
                }
            }
            else if ((type & 0xE0) == 0x80)  // 0x80 - 0x9F
            {
                if ((type & 0x10) == 0)
                {
                    temporaryMessage = new byte[] { type };
                }

                _p2pParams.endLoop = false;
            }
            else if ((type & 0xE0) == 0x40)  // 0x40 - 0x5F
            {
                if ((type & 0x10) == 0x10)
                    Array.Copy(tempPassed, temporaryMessage, tempPassed.Length);

                _p2pParams.endLoop = false;
            }

            // Every pass that keeps the loop going sends the built reply. A failed call clears
            // _p2pSuccess, which startTargetMode checks after this method returns.
            if (!_p2pParams.endLoop)
            {
                tempPassed = new byte[temporaryMessage.Length];
                Array.Copy(temporaryMessage, tempPassed, temporaryMessage.Length);

                cr = _nfcController.nfc.depResponse(temporaryMessage);

                if (!cr.Status.IsSuccess)
                {
                    peerToPeerWorker.ReportProgress(0, "Peer to peer communication failed");
                    _p2pSuccess = false;
                }
            }
        }

        /// <summary>
        /// Brings the text panel in front of the other fill-docked panels stacked in
        /// PanelDataFormat. The other three radio handlers do the same for their own panels.
        /// </summary>
        private void RadioButtonText_CheckedChanged(object sender, EventArgs e)
        {
            PanelText.BringToFront();
        }

        private void RadioButtonUrl_CheckedChanged(object sender, EventArgs e)
        {
            PanelUrl.BringToFront();
        }

        private void RadioButtonVCard_CheckedChanged(object sender, EventArgs e)
        {
            PanelVCard.BringToFront();
        }

        private void RadioButtonSmartPoster_CheckedChanged(object sender, EventArgs e)
        {
            PanelSmartPoster.BringToFront();
        }

        /// <summary>
        /// Checks the given name and surname: each must be non-blank after trimming and at most 32
        /// characters. In target mode it turns Send off, then encodes the trimmed names with an
        /// empty middle argument.
        /// </summary>
        private void LinkLabelEncodeVCard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left)
                    return;

                if (TextBoxVCardGivenName.Text.Trim() == "")
                {
                    showWarning("Please input vCard Given Name");
                    TextBoxVCardGivenName.Focus();
                    return;
                }

                // This length check uses the untrimmed text, unlike the blank check above; the
                // box's MaxLength is also 32.
                if (TextBoxVCardGivenName.Text.Length > 32)
                {
                    showWarning("vCard Given Name too long. Maximum length is 32");
                    TextBoxVCardGivenName.Focus();
                    return;
                }

                if (TextBoxVCardSurname.Text.Trim() == "")
                {
                    showWarning("Please input vCard Surname");
                    TextBoxVCardSurname.Focus();
                    return;
                }

                if (TextBoxVCardSurname.Text.Length > 32)
                {
                    showWarning("vCard Surname too long. Maximum length is 32");
                    TextBoxVCardSurname.Focus();
                    return;
                }

                // As with the smart poster, a vCard is not sent in target mode, so Send is
                // disabled.
                if (nfcController.nfcMode == NFC_MODE.PEER_TO_PEER_TARGET)
                    ToolStripButtonSend.Enabled = false;

                ndefMessageType = NDEF_MESSAGE_TYPE.VCARD;

                byte[] vCardData = _controller.encodeToNdefVCard(TextBoxVCardGivenName.Text.Trim(), "", TextBoxVCardSurname.Text.Trim());

                setEncodedValue(vCardData, true);
            }
            catch (Exception ex)
            {
                showError(ex.Message);
            }
        }

        /// <summary>
        /// Sets the balloon title from the hovered control's tag, using the text before the first
        /// '|'. Example: 'URL|Send a website link...' gives the title 'URL'. A tag must contain a
        /// '|', because IndexOf otherwise returns -1 and Substring throws. Controls without a tag
        /// keep the previous title.
        /// </summary>
        private void ToolTipInfo_Popup(object sender, PopupEventArgs e)
        {
            if (e.AssociatedControl.Tag != null)
            {
                string tag = e.AssociatedControl.Tag.ToString();
                int section = tag.IndexOf('|');
                tag = tag.Substring(0, section);
                ToolTipInfo.ToolTipTitle = tag;
            }
        }
    }
}
