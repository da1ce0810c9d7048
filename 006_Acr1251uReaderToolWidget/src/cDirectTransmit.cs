/*
 * Sends a direct command typed into the attached panel to the active PC/SC reader, and logs the
 * results while this controller is selected. The reader's EventOnTransmit handler is subscribed
 * when the connection becomes Connected and removed on Disconnected. Each result it receives is
 * kept in the log list and shown in the panel. Logs can be cleared after a yes/no prompt, or
 * joined into one text and passed to EventOnExportLogs subscribers. UiPanel must be set before
 * transmit or clearLogs are called, since both use it directly.
 */
using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Acr1251uReaderToolWidget
{
    public class CDirectTransmit
    {
        private Session session;
        private UICustomDirectTransmit _uiPanel;
        private List<DirectTransmitLog> logs;
        private bool _selected;
        public event delEventOnExportLogs EventOnExportLogs;

        public CDirectTransmit(Session session)
        {
            this.session = session;
            this.logs = new List<DirectTransmitLog>();
            // Removing the handler before adding it keeps this instance subscribed at most once.
            this.session.ActiveConnection.EventConnectionStateChanged -= new Connection.delConnectionStateChanged(EventConnectionStateChanged);
            this.session.ActiveConnection.EventConnectionStateChanged += new Connection.delConnectionStateChanged(EventConnectionStateChanged);
        }

        public UICustomDirectTransmit UiPanel
        {
            get { return _uiPanel; }
            set
            {
                _uiPanel = value;
                // Gives the panel a reference back to this controller.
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
            // Both lengths must be positive; on zero or a negative value a warning is shown and
            // nothing is sent.
            if (_uiPanel.SelectedCommandLength <= 0)
            {
                this.session.Notifier.NotifyWarning("Transmit Direct Command", "Please enter a direct command to transmit");
                return;
            }
            if (_uiPanel.SelectedExpectedResponseLength <= 0)
            {
                this.session.Notifier.NotifyWarning("Transmit Direct Command", "Please enter the expected response length");
                return;
            }

            // Claims the shared reader's results for this controller by setting its own flag and
            // clearing the APDU transmit controller's flag.
            _selected = true;
            this.session.Controllers.ApduTransmit.Selected = false;

            TransmitCommand transmitCommand = new TransmitCommand(UiPanel.SelectedCommandBytes, Convert.ToInt32(UiPanel.SelectedCommandLength), Convert.ToInt32(UiPanel.SelectedExpectedResponseLength));
            // Log entries are added in EventHandlerOnTransmit, which receives results through
            // EventOnTransmit once the connection is Connected.
            TransmitData transmitData = ((PcscReader)session.ActiveConnection.Reader).transmit(transmitCommand);
        }

        public void clearLogs()
        {
            USER_RESPONSE response = session.Notifier.AskYesNoQuestion("Clear Direct Transmit Logs?", "Are you sure you want to clear the direct transmit logs?");
            if (response == USER_RESPONSE.Yes)
            {
                // The static log count is reset together with the list and the panel's view.
                DirectTransmitLog.resetLogCount();
                logs.Clear();
                _uiPanel.ClearTransmitLogs();
            }
        }

        public void exportLogs()
        {
            StringBuilder logStream = new StringBuilder();
            foreach(DirectTransmitLog log in logs)
            {
                logStream.AppendLine(log.ToString());
            }

            // Each log is written on its own line, so an empty list exports an empty string; with
            // no subscriber nothing happens.
            if (EventOnExportLogs != null) EventOnExportLogs(logStream.ToString()); 
        }

        private void EventHandlerOnTransmit(TransmitData data)
        {
            // Results that arrive while the flag is false, as after the APDU controller took over,
            // are dropped.
            if(_selected)
            {
                DirectTransmitLog transmitLog = new DirectTransmitLog(data);
                logs.Add(transmitLog);
                _uiPanel.AddTransmitLog(transmitLog);
            }
        }

        private void EventConnectionStateChanged(Connection connection, CONNECTION_STATE state)
        {
            if (_uiPanel != null)
            {
                // Disconnected clears the panel's displayed logs but leaves the logs list, so a
                // later export still includes them; other states change nothing.
                switch (state)
                {
                    case CONNECTION_STATE.Connected:
                        _uiPanel.Enabled = true;
                        ((PcscReader)session.ActiveConnection.Reader).EventOnTransmit += EventHandlerOnTransmit;
                        break;
                    case CONNECTION_STATE.Disconnected:
                        _uiPanel.Enabled = false;
                        _uiPanel.ClearTransmitLogs();
                        _uiPanel.ResetForm();
                        ((PcscReader)session.ActiveConnection.Reader).EventOnTransmit -= EventHandlerOnTransmit;
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
