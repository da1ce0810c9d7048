using System.Collections.Generic;

using RALNONO.SmartCardReader.Pcsc;



namespace MifareClassicCardToolWidget
{
    /// <summary>
    /// session to manage the connections of the tool
    /// </summary>
    public class Session
    {
        private PcscDriver _driver;
        private INotifier _notifier;
        /// <summary>
        /// Entries are keyed by ConnectionName and kept sorted by key. Names must be unique, and
        /// addConnection skips duplicates.
        /// </summary>
        private SortedList<string, Connection> _connections;
        /// <summary>
        /// This stays null until switchConnection is called, because addConnection does not set it.
        /// </summary>
        private Connection _activeConnection;

        #region SESSION EVENTS

        /// <summary>
        /// Occurred when a connection is added
        /// </summary>
        public event delSessionConnectionEvent EventConnectionAdded;

        /// <summary>
        /// Occurred when a connection is removed
        /// </summary>
        public event delSessionConnectionEvent EventConnectionRemoved;

        /// <summary>
        /// Occurred when a connection is updated
        /// </summary>
        public event delSessionConnectionEvent EventConnectionUpdated;

        /// <summary>
        /// Occurred when the current connection is switched
        /// </summary>
        public event delSessionConnectionEvent EventConnectionSwitched;

        #endregion

        // flag to determine if session is owner of underlying driver
        bool driverIsPrivate = false;

        /// <summary>
        /// object that gives access to the PC/SC-compliant driver of the application
        /// </summary>
        public PcscDriver PcscDriver
        {
            get { return _driver; }
        }

        /// <summary>
        /// object that enables the session to display error in a dialog
        /// </summary>
        public INotifier Notifier
        {
            get { return _notifier; }
            set { _notifier = value; }
        }

        /// <summary>
        /// current active connection of the device
        /// </summary>
        public Connection ActiveConnection
        {
            get { return _activeConnection; }
        }

        /// <summary>
        /// list of connections of the tool
        /// </summary>
        public SortedList<string, Connection> Connections
        {
            get { return _connections; }
        }

        /// <summary>
        /// default constructor to initialize PC/SC using its own instance of the driver
        /// and perform a normal PC/SC operation
        /// </summary>
        public Session()
        {
            _driver = new PcscDriver();
            driverIsPrivate = true;
            _connections = new SortedList<string, Connection>();
            _activeConnection = null;
        }

        /// <summary>
        /// constructor to so that session object share the same driver object of an
        /// outside entity
        /// </summary>
        /// <param name="driver"></param>
        public Session(PcscDriver driver)
        {
            _driver = driver; // use outside driver
            driverIsPrivate = false; // indicate that this session uses outside driver
            _connections = new SortedList<string, Connection>();
            _activeConnection = null;
        }

        /// <summary>
        /// initialize PC/SC session
        /// </summary>
        /// <returns></returns>
        public bool initializeSession()
        {
            RALNONO.StatusInfo statusInfo;

            //
            // if there is no context yet, then establish PC/SC context
            // otherwise just check if context is still valid
            if (_driver.HContext == 0) statusInfo = _driver.establishContext(SCARD_SCOPE.User);
            else statusInfo = _driver.isContextValid();

            // A failure is only reported through the notifier, so Notifier must be set before this
            // call. The value returned reflects the status.
            if (!statusInfo.IsSuccess)
            {
                string strError = string.Format("[{0}] - {1}", statusInfo.ReturnCode, statusInfo.Description);
                _notifier.NotifyError(strError);
            }

            return statusInfo.IsSuccess;
        }

        /// <summary>
        /// terminate PC/SC session
        /// </summary>
        public void terminateSession()
        {
            // Only a context this session created is released. A shared driver belongs to the
            // outside caller, which may still use it.
            if (driverIsPrivate) _driver.releaseContext();
        }

        /// <summary>
        /// add a new connection to session
        /// </summary>
        /// <param name="connection"></param>
        public void addConnection(Connection connection)
        {
            // A null connection is ignored.
            if (connection == null) return;

            //
            // if connection already in collection, abort the operation
            if (_connections.ContainsKey(connection.ConnectionName))
            {
                // Returning here also avoids subscribing the same connection's events twice.
                return;
            }

            //
            // monitor when the connection is closed
            // and update session's data once that happens
            connection.EventDisconnect += new delConnectionEvent(ConnectionEventDisconnected);
            // Reconnect is watched too, so listeners are refreshed after a share mode change.
            connection.EventReconnect += new delConnectionEvent(ConnectionEventReconnected);

            //
            // add the connection to the collection
            _connections.Add(connection.ConnectionName, connection);

            //
            // call EventConnectionAdded
            if (EventConnectionAdded != null) EventConnectionAdded(connection);
        }

        /// <summary>
        /// switch current active connection of the device
        /// </summary>
        /// <param name="connectionName"></param>
        public void switchConnection(string connectionName)
        {
            // The indexer throws KeyNotFoundException for a name not in the list. removeConnection
            // passes only a key read from the list.
            _activeConnection = _connections[connectionName];
            if (EventConnectionSwitched != null) EventConnectionSwitched(_activeConnection);
        }

        /// <summary>
        /// remove collection from session. If there are other remaining connections in the list, switch
        /// active connection to the last item on the list
        /// </summary>
        /// <param name="connection"></param>
        public void removeConnection(Connection connection)
        {
            // The connection must not be null, because its name is read first. A name not in the
            // list is ignored.
            if (_connections.ContainsKey(connection.ConnectionName))
            {
                _connections.Remove(connection.ConnectionName);
                if (EventConnectionRemoved != null) EventConnectionRemoved(connection);

                // switch active connection to next available connection in the list
                if (_connections.Count > 0)
                {
                    // Keys are sorted, so this picks the greatest name. With "Reader A" and
                    // "Reader B" left, it selects "Reader B".
                    switchConnection(_connections.Keys[_connections.Count - 1]);
                }
            }
        }

        /// <summary>
        /// when connection fires disconnection event, update the dictionary
        /// so that combo box will also be updated
        /// </summary>
        /// <param name="connection"></param>
        void ConnectionEventDisconnected(Connection connection, RALNONO.StatusInfo info)
        {
            // This runs after every disconnect, failed or not, because ConnectionPcsc raises the
            // event regardless of status.
            if (_connections.ContainsKey(connection.ConnectionName))
            {
                _connections.Remove(connection.ConnectionName);
                if (EventConnectionRemoved != null) EventConnectionRemoved(connection);
            }
        }

        /// <summary>
        /// when connection fires reconnect event, update the dictionary
        /// so that combo box will also be updated
        /// </summary>
        /// <param name="connection"></param>
        void ConnectionEventReconnected(Connection connection, RALNONO.StatusInfo info)
        {
            if (_connections.ContainsKey(connection.ConnectionName))
            {
                // ConnectionPcsc.reconnect leaves the name unchanged, so the key still matches.
                // The event is raised even when the reconnect failed.
                _connections[connection.ConnectionName] = connection;
                if (EventConnectionUpdated != null) EventConnectionUpdated(connection);
            }
        }
    }
}
