/*
 * Sends a control command entered on the panel to the reader of the session's active connection,
 * and keeps a log of the control exchanges the reader reports. When the connection comes up, the
 * reader's EventOnScardControlTransmit event is wired to this controller. Each reported
 * ControlData is then wrapped in a ControlTransmitLog, stored in a list and shown on the panel. On
 * disconnection the handler is removed and the panel is reset. A panel must be assigned before the
 * connection comes up, since state changes are ignored while none is set.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Text;
using RALNONO.SmartCardReader.Pcsc;
using RALNONO.SmartCardReader.Pcsc.Acr1251u;

namespace Acr1251uReaderToolWidget
{
	public class CControlTransmit
	{
		private Session session;
		private List<ControlTransmitLog> logs;

        public event delEventOnExportLogs EventOnExportLogs;

		public CControlTransmit(Session session)
		{
			this.session  = session;
			this.logs = new List<ControlTransmitLog>();
            // Removing the handler before adding it leaves this instance subscribed at most once.
            this.session.ActiveConnection.EventConnectionStateChanged -= new Connection.delConnectionStateChanged(EventConnectionStateChanged);
            this.session.ActiveConnection.EventConnectionStateChanged += new Connection.delConnectionStateChanged(EventConnectionStateChanged);
        }

		private UICustomDeviceTransmit _uiPanel;
		public UICustomDeviceTransmit UiPanel {
			get {
				return _uiPanel;
			} set {
				_uiPanel = value;
				// The assigned panel receives this controller as its Controller, so each new panel
				// is bound to this instance.
				_uiPanel.Controller = this;
			}
		}


		public void transmit()
		{
			// The control code is read from the first four bytes of the selected code in the
			// machine's byte order; on a little-endian machine bytes 01 02 03 04 give 0x04030201.
			UInt32 controlCode = BitConverter.ToUInt32(_uiPanel.SelectedControlCode, 0);
			int commandLength = Convert.ToInt32(_uiPanel.SelectedLength);
			// The length typed on the panel only decides whether anything is sent; the command
			// itself is built with the length of the byte array.
			if(commandLength<=0)
			{
				session.Notifier.NotifyWarning("Transmit Control Command", "Please enter the control command to transmit");
				return;
			}

			// get the command bytes
			byte[] commandBytes = _uiPanel.SelectedCommandBytes;
			// create a control command apdu
			ControlCommand command = new ControlCommand(controlCode, commandBytes, commandBytes.Length, 0xFF);
			// call the reader to send the command
			ControlResponse response = ((PcscReader)session.ActiveConnection.Reader).transmit(command);
		}

        public void clearLogs()
        {
            USER_RESPONSE resp = session.Notifier.AskYesNoQuestion("Clear Control Transmit Logs?", "Are you sure you want to clear the device transmit logs?");
            // Nothing is cleared unless the user answers Yes.
            if(resp == USER_RESPONSE.Yes)
            {
                // ControlTransmitLog's shared state is reset through a static call before the list
                // and the panel are emptied.
                ControlTransmitLog.resetLogsCount();
                logs.Clear();
                _uiPanel.ClearTransmitLogs();
            }
        }

        public void exportLogs()
        {
            // Builds one line per stored entry, in the order received, so an empty list exports an
            // empty string; the text is handed on only when the event has a subscriber.
            StringBuilder sb = new StringBuilder();
            foreach (ControlTransmitLog log in logs)
            {
                sb.AppendLine(log.ToString());
            }
            if (EventOnExportLogs != null)
                EventOnExportLogs(sb.ToString());
        }

        /// <summary>
        /// Runs for each control exchange the reader reports while connected, so the list and the
        /// panel receive entries in the same order.
        /// </summary>
        private void EventHandlerScardControlTransmit(ControlData data)
        {
            ControlTransmitLog transmitLog = new ControlTransmitLog(data);
            logs.Add(transmitLog);
            _uiPanel.AddTransmitLog(transmitLog);
        }

        private void EventConnectionStateChanged(Connection connection, CONNECTION_STATE state)
        {
            if (_uiPanel != null)
            {
                switch (state)
                {
                    // The panel is enabled and its control codes initialised, then this controller
                    // subscribes to the reader's control-transmit reports.
                    case CONNECTION_STATE.Connected:
                        _uiPanel.Enabled = true;
                        _uiPanel.InitializeControlCode();
                        ((PcscReader)session.ActiveConnection.Reader).EventOnScardControlTransmit += new PcscReader.delSCardControlTransmit(EventTransmitControlCommand);
                        break;

                    // The -= detaches the handler added on connection because delegates with the
                    // same target and method compare equal.
                    case CONNECTION_STATE.Disconnected:
                        _uiPanel.Enabled = false;
                        _uiPanel.ClearTransmitLogs();
						_uiPanel.ResetForm();
                        ((PcscReader)session.ActiveConnection.Reader).EventOnScardControlTransmit -= new PcscReader.delSCardControlTransmit(EventTransmitControlCommand);
                        break;

                    default:
                        break;
                }
            }
        }

		/// <summary>
		/// Adapts the reader's event signature to the shared log handler.
		/// </summary>
		private void EventTransmitControlCommand(ControlData cpdu)
		{
            EventHandlerScardControlTransmit(cpdu);	
		}
	}
}
