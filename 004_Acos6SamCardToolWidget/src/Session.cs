/*
 * Manages one PC/SC driver context and a set of named connections, one of which can be made
 * active. initializeSession must run first: it either establishes a user-scope context or checks
 * an existing one, and throws SessionException on failure. terminateSession releases the context
 * only when the session created the driver itself. addConnection subscribes to each connection's
 * disconnect and reset events, so a disconnected connection drops out of the list on its own.
 * Added, removed, switched and reset connections are reported through the four
 * delConnectionOperation events.
 */
namespace Acos6SamCardToolWidget
{
    using System.Collections.Generic;
    using RALNONO.SmartCardReader.Pcsc;
    using System.Windows.Forms;

    public class Session
    {
        /************************************************************************
         * 
         * CLASS-LEVEL VARIABLES 
         * 
         ************************************************************************/
        private PcscDriver _driver;
        private INotifier _notifier;
        /// <summary>
        /// Keyed by ConnectionName. SortedList keeps the keys ordered, and removeConnection relies
        /// on that to pick the next active connection.
        /// </summary>
        private SortedList<string, Connection> _connections;
        /// <summary>
        /// Null after construction; only switchConnection assigns it.
        /// </summary>
        private Connection _activeConnection;

        /************************************************************************
         * 
         * CONSTRUCTORS 
         * 
         ************************************************************************/
        private bool driverIsPrivate = false;
        /// <summary>
        /// Creates its own driver and marks it private, so terminateSession will release its
        /// context.
        /// </summary>
        public Session()
        {
            _driver = new PcscDriver();
            driverIsPrivate = true;
            _connections = new SortedList<string, Connection>();
            _activeConnection = null;
        }

        /// <summary>
        /// Uses a driver supplied by the caller; terminateSession leaves its context alone. If the
        /// driver already has a context, initializeSession only validates it.
        /// </summary>
        public Session(PcscDriver driver)
        {
            _driver = driver;
            driverIsPrivate = false;
            _connections = new SortedList<string, Connection>();
            _activeConnection = null;
        }

        /************************************************************************
         * 
         * PROPERTIES
         * 
         ************************************************************************/
        public PcscDriver PcscDriver
        {
            get { return _driver; }
        }

        public INotifier Notifier
        {
            get { return _notifier; }
            set { _notifier = value; }
        }

        public Connection ActiveConnection
        {
            get { return _activeConnection; }
        }

        public SortedList<string, Connection> Connections
        {
            get { return _connections; }
        }

        /************************************************************************
         * 
         * PUBLIC METHODS
         * 
         ************************************************************************/
        public bool initializeSession()
        {
            RALNONO.StatusInfo info;
            // An HContext of 0 means no context exists yet, so one is created; otherwise the
            // existing context is checked. On failure the message has the form "[ReturnCode] -
            // Description".
            if (_driver.HContext == 0)
                info = _driver.establishContext(SCARD_SCOPE.User);
            else
                info = _driver.isContextValid();

            if (!info.IsSuccess)
            {
                string err = string.Format("[{0}] - {1}", info.ReturnCode, info.Description);
                throw new SessionException(err);
            }

            // Failure surfaces only as the exception, so a returned value is always true.
            return true;
        }

        public void terminateSession()
        {
            if (driverIsPrivate)
                _driver.releaseContext();
        }

        /// <summary>
        /// A null connection is ignored. A duplicate name throws before any handler is attached or
        /// the entry is added, so the existing entry keeps its single subscription. The added event
        /// carries a status with code 0 and IsSuccess set.
        /// </summary>
        public void addConnection(Connection connection)
        {
            if (connection == null)
                return;

            if (_connections.ContainsKey(connection.ConnectionName) == true)
            {
                throw new SessionExceptionConnectionExists();
            }
            connection.EventDisconnected += ConnectionEventDisconnected;
            connection.EventReset += ConnectionEventReset;

            _connections.Add(connection.ConnectionName, connection);

            if (EventConnectionAdded != null)
            {
                RALNONO.StatusInfo statusInfo = new RALNONO.StatusInfo(0); 
                statusInfo.IsSuccess = true;
                EventConnectionAdded(connection, statusInfo);
            }
        }

        public void switchConnection(string connectionName)
        {
            // An unknown name makes the SortedList indexer throw KeyNotFoundException before the
            // active connection changes.
            _activeConnection = _connections[connectionName];
            
            if (EventConnectionSwitched != null)
            {
                RALNONO.StatusInfo statusInfo = new RALNONO.StatusInfo(0);
                statusInfo.IsSuccess = true;
                EventConnectionSwitched(_activeConnection, statusInfo);
            }
        }

        /// <summary>
        /// After an explicit removal, the last key in sorted order becomes active. Example:
        /// removing "B" from {"A","B","C"} switches to "C", and removing "C" from {"A","C"}
        /// switches to "A". If no connections remain, the active connection stays as it was; an
        /// unknown name does nothing.
        /// </summary>
        public void removeConnection(Connection connection)
        {
            if (_connections.ContainsKey(connection.ConnectionName))
            {
                _connections.Remove(connection.ConnectionName);
                if (EventConnectionRemoved != null)
                {
                    RALNONO.StatusInfo statusInfo = new RALNONO.StatusInfo(0);
                    statusInfo.IsSuccess = true;
                    EventConnectionRemoved(connection, statusInfo);
                }
                if (_connections.Count > 0)
                {
                    switchConnection(_connections.Keys[_connections.Count - 1]);
                }
            }
        }

        /// <summary>
        /// Forwards the connection's own status info to EventConnectionRemoved. Unlike
        /// removeConnection, it does not switch the active connection.
        /// </summary>
        void ConnectionEventDisconnected(Connection connection, RALNONO.StatusInfo info)
        {
            if (_connections.ContainsKey(connection.ConnectionName))
            {
                _connections.Remove(connection.ConnectionName);
                if (EventConnectionRemoved != null)
                    EventConnectionRemoved(connection, info);
            }
        }

        /// <summary>
        /// Replaces the stored entry under the same name with the instance that raised the reset,
        /// then forwards its status info.
        /// </summary>
        void ConnectionEventReset(Connection connection, RALNONO.StatusInfo info)
        {
            if (_connections.ContainsKey(connection.ConnectionName))
            {
                _connections[connection.ConnectionName] = connection;
                if (EventConnectionReset != null)
                    EventConnectionReset(connection, info);
            }
        }

        /************************************************************************
         * 
         * EVENTS 
         * 
         ************************************************************************/
        public event delConnectionOperation EventConnectionAdded;
        /// <summary>
        /// Additions, switches and explicit removals report a status with code 0 and IsSuccess set.
        /// Removals caused by a disconnect and resets pass on the connection's own status.
        /// </summary>
        public event delConnectionOperation EventConnectionRemoved;
        public event delConnectionOperation EventConnectionReset;
        public event delConnectionOperation EventConnectionSwitched;
    }
}
