/*
 * Manages a set of named Connection objects over one PC/SC driver and tracks which one is active.
 * Callers construct a Session, call initializeSession before use, then add, switch and remove
 * connections, and call terminateSession at the end. Connections are keyed by ConnectionName in a
 * SortedList, so names must be unique. Each added connection's reset and disconnect events are
 * routed back here to keep the list current. Every change is announced through the four public
 * events.
 */
using System;
using System.Collections.Generic;
using RALNONO;
using RALNONO.SmartCardReader.Pcsc;
using RALNONO.Utilities;

namespace Acos3ContactlessCardToolWidget
{
    /********************************************************************
        Session class.
        ------------------
        This is where sequence of connections are managed to the PC/SC Driver.

        The intent is to make it easy for users to keep track of the number of
        readers/smart cards they are connected to.  It allows them to quickly 
        switch to one to another connection without having to disconnect.
    *********************************************************************/
    public class Session
    {
        /// <summary>
        /// Add, remove and switch events raised by this class carry a fresh StatusInfo(0) marked as
        /// success. Reset events and disconnect-driven removals forward the connection's own
        /// StatusInfo.
        /// </summary>
        public event delConnectionOperation EventConnectionAdded;
        public event delConnectionOperation EventConnectionRemoved;
        public event delConnectionOperation EventConnectionReset;
        public event delConnectionOperation EventConnectionSwitched;

        /// <summary>
        /// True only when this Session created its own driver. terminateSession releases the
        /// context only in that case, so a driver passed in by the caller keeps its context.
        /// </summary>
        private bool driverIsPrivate = false;

        public Session()
        {
            _driver = new PcscDriver();
            driverIsPrivate = true;
            _connections = new SortedList<String, Connection>();
            _activeConnection = null;
        }

        public Session(PcscDriver driver)
        {
            _driver = driver;
            driverIsPrivate = false;
            _connections = new SortedList<String, Connection>();
            _activeConnection = null;
        }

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
        public SortedList<String, Connection> Connections
        {
            get { return _connections; }
        }

        /// <summary>
        /// An HContext of 0 means no context exists yet, so a user-scope context is established;
        /// otherwise the existing context is only validated. Any failure throws SessionException
        /// with text such as "[code] - description", so the method never returns false.
        /// </summary>
        public Boolean initializeSession()
        {
            StatusInfo statusInfo;

            if (_driver.HContext == 0)
                statusInfo = _driver.establishContext(SCARD_SCOPE.User);	//Establish context if never done before
            else
                statusInfo = _driver.isContextValid();      //simply check if the context is still valid
                

            if (!statusInfo.IsSuccess)
            {
                String exceptionMessage = String.Format("[{0}] - {1}", statusInfo.ReturnCode, statusInfo.Description);
                throw new SessionException(exceptionMessage);
            }//if

            return true;
        }//initializeSession
        public void terminateSession()
        {
            if (driverIsPrivate)
                _driver.releaseContext();
        }//terminateSession
        /// <summary>
        /// A null connection is ignored. A duplicate name throws before any handler is attached, so
        /// a rejected connection is never wired to this session. Adding a connection does not make
        /// it active.
        /// </summary>
        public void addConnection(Connection connection)
        {
            if (connection == null)
                return;

            if (_connections.ContainsKey(connection.ConnectionName))
            {
                throw new SessionExceptionConnectionExists();
            }//if

            connection.EventReset += new delConnectionOperation(this.EventReset);
            connection.EventDisconnected += new delConnectionOperation(this.EventDisconnected);
            _connections.Add(connection.ConnectionName, connection);

            if (EventConnectionAdded != null)
            {
                StatusInfo statusInfo = new StatusInfo(0);
                statusInfo.IsSuccess = true;

                EventConnectionAdded(connection, statusInfo);
            }//if

        }//addConnection
        /// <summary>
        /// An unknown name makes the SortedList indexer throw KeyNotFoundException, leaving the
        /// active connection unchanged and raising no event.
        /// </summary>
        public void switchConnection(String connectionName)
        {
            _activeConnection = _connections[connectionName];

            if (EventConnectionSwitched != null)
            {
                StatusInfo statusInfo = new StatusInfo(0);
                statusInfo.IsSuccess = true;

                EventConnectionSwitched(_activeConnection, statusInfo);
            }//if

        }//switchConnection
        /// <summary>
        /// After removal, the connection with the highest key in sort order becomes active, not the
        /// one added most recently. For example, if "A" and "C" remain, "C" is activated. If no
        /// connections remain, no switch happens and ActiveConnection keeps its previous value.
        /// </summary>
        public void removeConnection(Connection connection)
        {
            /* switch to most recent connection, otherwise allow inActive connection state */
            if (_connections.ContainsKey(connection.ConnectionName))
            {
                _connections.Remove(connection.ConnectionName);

                if (EventConnectionRemoved != null)
                {
                    StatusInfo statusInfo = new StatusInfo(0);
                    statusInfo.IsSuccess = true;

                    EventConnectionRemoved(connection, statusInfo);
                }//if

                if (_connections.Count > 0)
                {
                    switchConnection(_connections.Keys[_connections.Count - 1]);
                }//if
            }//if
        }//removeConnection

        /// <summary>
        /// Ignores connections no longer in the list. Otherwise it stores the passed object under
        /// its name and forwards the reset with the connection's own status.
        /// </summary>
        private void EventReset(Connection connection, StatusInfo statusInfo)
        {
            if (_connections.ContainsKey(connection.ConnectionName))
            {
                _connections[connection.ConnectionName] = connection;

                if (EventConnectionReset != null)
                {
                    EventConnectionReset(connection, statusInfo);
                }//if
            }//if
        }//EventReset

        /// <summary>
        /// Unlike removeConnection, this path does not pick a new active connection after removing
        /// the disconnected one.
        /// </summary>
        private void EventDisconnected(Connection connection, StatusInfo statusInfo)
        {
            if (_connections.ContainsKey(connection.ConnectionName))
            {
                _connections.Remove(connection.ConnectionName);

                if (EventConnectionRemoved != null)
                {
                    EventConnectionRemoved(connection, statusInfo);
                }//if
            }//if
        }//EventDisconnected

        #region private members
        private PcscDriver _driver;
        private INotifier _notifier;
        /// <summary>
        /// Key order drives which connection removeConnection activates next.
        /// </summary>
        private SortedList<string, Connection> _connections;
        /// <summary>
        /// Null until switchConnection is first called.
        /// </summary>
        private Connection _activeConnection;

        #endregion
    }//Session class
}//namespace
