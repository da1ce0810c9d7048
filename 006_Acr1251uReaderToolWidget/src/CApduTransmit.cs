/*
 * Drives the APDU transmit panel: transmit builds a command from the panel's header, data and Le
 * and sends it through the PC/SC reader, and the reader's transmit event feeds a log list mirrored
 * in the panel. The handler is attached when the connection reports Connected and detached on
 * Disconnected. It records only while this controller is Selected; transmit sets that flag and
 * clears the direct transmit one. Logs can be cleared after confirmation or exported as text
 * through EventOnExportLogs.
 */
using RALNONO.SmartCard;
using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;
using System;
using System.Collections.Generic;
using System.Text;

namespace Acr1251uReaderToolWidget
{
    /// <summary>
    /// Controller for the APDU transmit panel: sends CLA INS P1 P2 Lc, data and Le to the card and
    /// logs each exchange with its status text. Modelled on CDirectTransmit.
    /// </summary>
    public class CApduTransmit
    {
        private Session session;
        private UICustomApduTransmit _uiPanel;
        private List<ApduTransmitLog> logs;
        private bool _selected;
        public event delEventOnExportLogs EventOnExportLogs;

        public CApduTransmit(Session session)
        {
            this.session = session;
            this.logs = new List<ApduTransmitLog>();
            // Because it subscribes here, every later connection state change reaches this
            // controller, but the handler does nothing until UiPanel is set.
            this.session.ActiveConnection.EventConnectionStateChanged += new Connection.delConnectionStateChanged(EventConnectionStateChanged);
        }

        public UICustomApduTransmit UiPanel
        {
            get { return _uiPanel; }
            set
            {
                _uiPanel = value;
                _uiPanel.Controller = this;
            }
        }

        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        public void transmit()
        {
            // Header CLA INS P1 P2 Lc, then Lc data bytes; Le follows the data, or takes the P3
            // place when there is no data (ISO 7816-4 cases 1 to 4).
            byte[] header = _uiPanel.SelectedCommandBytes;
            byte[] data = _uiPanel.SelectedParameters;
            byte le = _uiPanel.SelectedLe;
            // The header must hold at least 5 bytes and the data at least Lc bytes, or Array.Copy
            // throws.
            int lc = header[4];
            // For example, Lc 3 with Le 0x10 gives 5 + 3 + 1 = 9 bytes, with Le at index 8; Lc 0
            // with Le 0x10 gives 5 bytes, with 0x10 overwriting the P3 byte.
            byte[] commandBytes = new byte[5 + lc + (lc > 0 && le > 0 ? 1 : 0)];
            Array.Copy(header, commandBytes, 5);
            Array.Copy(data, 0, commandBytes, 5, lc);
            if (lc == 0)
                commandBytes[4] = le;
            else if (le > 0)
                commandBytes[5 + lc] = le;

            // Only the selected feature records reader transmits.
            _selected = true;
            this.session.Controllers.DirectTransmit.Selected = false;

            ApduCommand command = new ApduCommand(commandBytes, commandBytes.Length, le);
            ((PcscReader)session.ActiveConnection.Reader).transmit(command);
        }

        public void clearLogs()
        {
            USER_RESPONSE response = session.Notifier.AskYesNoQuestion("Clear APDU Transmit Logs?", "Are you sure you want to clear the APDU transmit logs?");
            if (response == USER_RESPONSE.Yes)
            {
                // The log counter is reset along with the list, so new entries are numbered from
                // the start again.
                ApduTransmitLog.resetLogCount();
                logs.Clear();
                _uiPanel.ClearTransmitLogs();
            }
        }

        public void exportLogs()
        {
            StringBuilder logStream = new StringBuilder();
            foreach (ApduTransmitLog log in logs)
            {
                logStream.AppendLine(log.ToString());
            }
            // Each log's text is followed by a line break, and no event is raised when no handler
            // is attached.
            if (EventOnExportLogs != null) EventOnExportLogs(logStream.ToString());
        }

        private void EventHandlerOnTransmit(TransmitData data)
        {
            if (_selected)
            {
                // A command that is not an ApduCommand is rebuilt from its bytes, length and
                // expected response length, so a log entry can always be made.
                ApduCommand command = data.Command as ApduCommand ?? new ApduCommand(data.Command.CommandBytes, data.Command.Length, data.Command.ExpectedResponseLength);
                ApduTransmitLog transmitLog = new ApduTransmitLog(new Apdu(command, new ApduResponse(data.Response)));
                logs.Add(transmitLog);
                _uiPanel.AddTransmitLog(transmitLog);
            }
        }

        private void EventConnectionStateChanged(Connection connection, CONNECTION_STATE state)
        {
            if (_uiPanel != null)
            {
                switch (state)
                {
                    case CONNECTION_STATE.Connected:
                        _uiPanel.Enabled = true;
                        ((PcscReader)session.ActiveConnection.Reader).EventOnTransmit += EventHandlerOnTransmit;
                        break;
                    case CONNECTION_STATE.Disconnected:
                        // On disconnect the panel is disabled and its view and form are cleared,
                        // but the logs list itself is kept and can still be exported.
                        _uiPanel.Enabled = false;
                        _uiPanel.ClearTransmitLogs();
                        _uiPanel.ResetForm();
                        ((PcscReader)session.ActiveConnection.Reader).EventOnTransmit -= EventHandlerOnTransmit;
                        break;
                }
            }
        }
    }
}
