/*
 * Controller that ties the session's active reader connection to a reusable connection dialog and
 * to the connection panel. Connect refreshes the PC/SC reader list, then keeps showing the dialog
 * until a connection succeeds, the user cancels, or a reader whose name lacks ACR1251 is picked.
 * Disconnect, the reset methods and EventChangeConnectionSettings act on the already-connected
 * session connection and report results through the session notifier. Connection state and
 * information events are forwarded to the panel so its display follows the connection. GetAtr and
 * GetAts select the direct-transmit controller for their request and give the selection back to
 * APDU transmit afterwards if it held it.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using RALNONO;
using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;
using RALNONO.SmartCardReader.Pcsc.Acr1251u;

using RALNONO.Utilities;

namespace Acr1251uReaderToolWidget
{
	public class CConnection
	{
		private const string CAPTION = "Connect to Reader";
		private Session _session;
		private FormNewConnection form;
		private UICustomConnectionPanel _uiPanel;
        private CDeviceSettings _deviceSetting;
        private UICustomDeviceSettings _deviceUiPanel;

		/// <summary>
		/// Also exposed through readerList; getReaderList fills it from the dialog.
		/// </summary>
		public string[] _readerList;


		public CConnection(Session session)
		{
			_session = session;
			// The dialog is created once and reused by Connect and EventChangeConnectionSettings.
			form = new FormNewConnection(this);
			_uiPanel = new UICustomConnectionPanel(this);
			// Both state-change events go to the same handler, so a change reported through either
			// one updates the panel.
			_session.ActiveConnection.EventConnectionStateChanged += new Connection.delConnectionStateChanged(EventConnectionStateChanged);
			_session.ActiveConnection.ConnectionStateChanged += new Connection.delConnectionStateChanged(EventConnectionStateChanged);
			_session.ActiveConnection.EventConnectionInformationChanged += new Connection.delConnectionInformationChanged(EventConnectionInformationChanged);
		}

        public UICustomConnectionPanel UIPanel
        {
            get { return _uiPanel; }
            // Setting the panel also points its Controller back at this object; WidgetMain.Load
            // uses this setter to bind the form's panel.
            set { _uiPanel = value; _uiPanel.Controller = this; }
        }

        // Device Setting User Interface Panel
        public UICustomDeviceSettings deviceUIPanel
        {
            get {return _deviceUiPanel;}
            set {_deviceUiPanel = value; }
        }

        public string[] readerList
        {
            get { return _readerList; }
            set { _readerList = value; }
        }

        public string[] getReaderList()
        {
            // Reads the list the dialog already holds rather than querying PC/SC, so it reflects
            // the last RefreshReaderList.
            _readerList = form.getListReader;
            return _readerList;
        }

		public void Connect()
		{
            bool succ = false;
            String strReport;

             if (_session.ActiveConnection.Reader != null)
             {
                 if (succ)
                 {
                     strReport = "There is an existing connection to " + _session.ActiveConnection.Reader.ReaderName + Environment.NewLine +
                                 "Please disconnect from this reader first before connecting to a new reader";
                     form.NotifyWarning("Connection", strReport);
                     return;
                 }
             }
		

			// The reader list is refreshed once before the loop; retries after a failed connect
			// reuse this same list.
			RefreshReaderList();
			
			// The loop repeats only after a failed connect, which shows an error and reopens the
			// dialog; cancelling or choosing a non-ACR1251 reader leaves without connecting.
			while (!succ)
			{
                // For First Connection
				form.IsNewConnection = true;

				
 				// The dialog is modal; once it closes, UserResponse and the Selected* properties
 				// hold the user's choice.
 				form.ShowDialog();
				if (form.UserResponse != USER_RESPONSE.Accept)
					return;
		
				// This is a case-sensitive substring test on the reader name, and a mismatch ends
				// Connect instead of reopening the dialog.
				if( !form.SelectedReader.Contains("ACR1251") ) {
					strReport = "Please select an ACR1251 reader";
                    form.NotifyWarning("Connection", strReport);
					return;
				}
				
				// Connects through the session's shared PC/SC driver using the share mode and
				// protocol chosen in the dialog.
				StatusInfo nErr = _session.ActiveConnection.connect(_session.PcscDriver, form.SelectedReader, form.SelectedShareMode, form.SelectedProtocol);
				if (nErr.IsSuccess)
				{
					_uiPanel.ActiveConnection = _session.ActiveConnection;
					succ = true;
				}
				else
				{
					succ = false;
					string strDescription = nErr.Description;
					string strMessage = String.Format("Failed to connect to {0}." + Environment.NewLine +
											 "[{1}] - {2}", form.SelectedReader, nErr.ReturnCode, strDescription);
                    form.NotifyError("Error Encountered", strMessage);
				}
            }
		}

		public void Disconnect()
		{
			// The prompt reads Reader.ReaderName, so this expects an existing connection.
			USER_RESPONSE user = form.AskYesNoQuestion("Disconnect?", 
 										  string.Format("Are you sure you want to disconnect from {0}?", _session.ActiveConnection.Reader.ReaderName));
			if (user == USER_RESPONSE.Yes)
			{
				_session.ActiveConnection.disconnect();
				// The panel is given the connection again after disconnecting, just as after
				// connecting, so it receives the updated connection.
				_uiPanel.ActiveConnection = _session.ActiveConnection;
			}
		}

		/// <summary>
		/// Reset a connection
		/// </summary>
		public void Reset()
		{
			// NFC mode is switched back to reader/writer before the reset, and it stays that way
			// even if the reset then fails.
			_session.Controllers.DeviceSettings.enableCardEmulationMode(NFC_MODE.CARD_READER_WRITER);
			StatusInfo nErr = _session.ActiveConnection.reset();
			if (!nErr.IsSuccess)
			{
				_session.Notifier.NotifyError("Reset Connection", 
											 string.Format("An error was encountered while attempting to reset the connection" + Environment.NewLine + Environment.NewLine + "[{0}] - {1}", nErr.ReturnCode, nErr.Description));
			}
			else
			{
				_session.Notifier.NotifyInformation("Reset Connection", 
												   string.Format("Connection to {0} was reset",_session.ActiveConnection.Reader.ReaderName));
			}
			
		}

		/// <summary>
		/// Re-connect in shared mode with the T=0 or T=1 protocol
		/// </summary>
		public void ResetConnection()
		{
            // Unlike Reset, this uses fixed settings and leaves the NFC mode alone; the T0 and T1
            // flags are OR-ed so that either protocol is allowed.
            StatusInfo nErr = _session.ActiveConnection.reset(SCARD_SHARE_MODE.Shared, SCARD_PROTOCOL.T0 | SCARD_PROTOCOL.T1);
			if (!nErr.IsSuccess)
			{
				_session.Notifier.NotifyError("Reset Connection",
											 string.Format("An error was encountered while attempting to reset the connection" + Environment.NewLine + Environment.NewLine + "[{0}] - {1}", nErr.ReturnCode, nErr.Description));
			}
			else
			{
				_session.Notifier.NotifyInformation("Reset Connection",
												   string.Format("Connection to {0} was reset", _session.ActiveConnection.Reader.ReaderName));
			}
		}

		/// <summary>
		/// Reconnect to a Reader
		/// Shows the connection settings form and resets the connection with the chosen settings
		/// </summary>
        public void EventChangeConnectionSettings()
		{
			// IsNewConnection false marks this as a change to the existing connection. The fields
			// are then pre-filled, so accepting without edits reapplies the current settings.
			form.IsNewConnection = false;
			form.SelectedReader = _session.ActiveConnection.Reader.ReaderName;
			form.SelectedProtocol = _session.ActiveConnection.Reader.Protocol;
            form.SelectedShareMode = _session.ActiveConnection.Reader.ShareMode;

            form.ShowDialog();
			if (form.UserResponse == USER_RESPONSE.Accept)
			{
                // reset takes only share mode and protocol, so the connection stays on its current
                // reader.
                StatusInfo nErr = _session.ActiveConnection.reset(form.SelectedShareMode, form.SelectedProtocol);
				if (!nErr.IsSuccess)
				{
					_session.Notifier.NotifyError("Reset Connection",
												 string.Format("An error was encountered while attempting to reset the connection" + Environment.NewLine + Environment.NewLine + "[{0}] - {1}", nErr.ReturnCode, nErr.Description));				
				}
                else
                {
                    _session.Notifier.NotifyInformation("Reset Connection",
                                                       string.Format("Connection to {0} was reset", _session.ActiveConnection.Reader.ReaderName));
                }
			}
		}

		/// <summary>
		/// Establish connection to reader and retrieve reader into reader list
		/// </summary>
        public void RefreshReaderList()
		{
			int error = 0;
			String[] p_stReaderList = default( String[] );
			int count = 0;

    		// The driver is shared through the session, so releasing and re-establishing the
    		// user-scope context here affects every user of _session.PcscDriver.
    		_session.PcscDriver.releaseContext();
            _session.PcscDriver.establishContext(SCARD_SCOPE.User);
			
			StatusInfo nErr = _session.PcscDriver.listReaders(out p_stReaderList, out count);
			// A failure is reported but does not stop the method: the dialog's list is still
			// replaced with whatever the call returned.
			if (!(nErr.ReturnCode == _session.PcscDriver.ErrorCodes.SUCCESS_CODE))
			{
				string strDescription = _session.PcscDriver.ErrorCodes.getDescription(error);
				string strMessage = String.Format("Failed to list readers.");
				form.NotifyError("Failed to get readers", strMessage);
			}
	
			form.ListOfReaders = p_stReaderList;
		}

		/// <summary>
		/// Get Answer-to-Reset (ATR) of inserted card
		/// </summary>
		public void GetAtr()
		{
			// Records the APDU-transmit selection before direct transmit is selected. If it was
			// set, the selection is handed back afterwards; otherwise direct transmit stays
			// selected.
			int nUiState = 0x00;
			if (_session.Controllers.ApduTransmit.Selected) nUiState = 0x01;

			_session.Controllers.DirectTransmit.Selected = true;
			
			_session.ActiveConnection.getAtr();

			if (nUiState == 0x01)
			{
				_session.Controllers.ApduTransmit.Selected = true;
				_session.Controllers.DirectTransmit.Selected = false;
			}
		}

		/// <summary>
		/// Get Answer-to-Select (ATS) of inserted ISO 14443-4 Type A Card
		/// </summary>
		public void GetAts()
		{
			// Uses the same selection save-and-restore as GetAtr around the ATS request.
			int nUiState = 0x00;
			if (_session.Controllers.ApduTransmit.Selected) nUiState = 0x01;

			_session.Controllers.DirectTransmit.Selected = true;
			_session.ActiveConnection.getAts();

			if (nUiState == 0x01)
			{
				_session.Controllers.ApduTransmit.Selected = true;
				_session.Controllers.DirectTransmit.Selected = false;
			}
		}

		/// <summary>
		/// Clear all the device settings
		/// </summary>
        public void resetSetting()
        {
            // Each call builds a new CDeviceSettings, binds it to the existing device settings
            // panel, then runs its resetSetting; any earlier _deviceSetting is replaced.
            this._deviceSetting = new CDeviceSettings(_session);
            this._deviceSetting.UiPanel = _session.Controllers.DeviceSettings.UiPanel;
            this._deviceSetting.resetSetting();
        }
		
        private void EventConnectionStateChanged(Connection connection, CONNECTION_STATE state)
        {
            // Handles both state events subscribed in the constructor.
            _uiPanel.CurrentConnectionState = state;
        }
        
        private void EventConnectionInformationChanged(Connection connection)
        {
            _uiPanel.ActiveConnection = connection;
        }
	}

}
