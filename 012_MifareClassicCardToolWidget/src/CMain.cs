/*
 * Hosts a MIFARE Classic card tool as a widget that can run inside a host container or on its own.
 * Load finds a PcscDriver in its arguments, builds and initializes a Session, and subscribes to
 * the session's connection events. It then creates the main form together with a CCardCommands
 * controller, and the form also becomes the controller's notifier. The public methods, called from
 * the form, open, switch, reset and disconnect connections and manage logs through the session,
 * while the private handlers keep the form, the shared logger field and the controller's active
 * connection in step. News for the host goes out through EventWidgetUpdate under a string key, and
 * Unload detaches what Load attached, so Load must run first.
 */
using System;
using System.Windows.Forms; 
using RALNONO;
using RALNONO.Gui; 
using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;
using RALNONO.SmartCard;
using RALNONO.Utilities;
using RALNONO.SmartCard.MifareClassic;

namespace MifareClassicCardToolWidget
{
    /// <summary>
    /// Implements the IWidget contract so a host can load it into a WidgetMDI container or run it
    /// standalone.
    /// </summary>
    public class CMain : IWidget
    {
        private FormMain mainForm = null;
        private WidgetMDI mdi = null;
        private WidgetInfo info;
        private Session session;
        /// <summary>
        /// Logger of the connection most recently added, switched to or reconnected; it is null
        /// until the first such event, and getConnectionInformation writes through it.
        /// </summary>
        private ILogger logger; 
        /// <summary>
        /// Created in Load; each connection event points it at the connection just handled.
        /// </summary>
        private CCardCommands controllerCardCommands;

        public event delWidgetUpdate EventWidgetUpdate = null;
        public event delWidgetLoaded EventWidgetLoaded = null;
        public event delWidgetUnloaded EventWidgetUnloaded = null;

        /// <summary>
        /// Constructor of the widget.
        /// </summary>
        public CMain()
        {
            mdi = null;
            // Reads the widget's metadata from its own type; the help file and language flag are
            // then set here.
            info = WidgetInfo.getDllInfo(this.GetType());
            info.HelpFile = "mfcctwhelpfile.chm";
            info.IsMultiLanguage = false;
            session = null;
        }
        #region IWidget Members
        
        /// <summary>
        /// Set the container where the widget may reside
        /// </summary>
        public WidgetMDI WidgetContainer
        {
            set
            {
                mdi = value;
            }
        }

        /// <summary>
        /// Get the Widget Information 
        /// </summary>
        public WidgetInfo Info
        {
            get
            {
                return info;
            }
        }

        /// <summary>
        /// Loads and activates the widget
        /// </summary>
        /// <param name="args">
        /// The first argument that is an instance of PcscDriver
        /// is used as the driver
        /// </param>
        public bool Load(params object[] args)
        {
            bool retVal = false;

            // A missing driver is passed on as null, which makes initializeSession build a Session
            // with its parameterless constructor.
            PcscDriver driver = parseArguments(args);

            retVal = initializeSession(driver, out session);

            // On failure no handlers are attached and no form is created, and Load just returns
            // false.
            if (retVal)
            {
                WidgetForm wf;

                // Listeners are told of success before the form is built or shown.
                if (this.EventWidgetLoaded != null)
                    EventWidgetLoaded(this, retVal);
                
                session.EventConnectionAdded += new delSessionConnectionEvent(EventHandlerConnectionAdded);
                session.EventConnectionRemoved += new delSessionConnectionEvent(EventHandlerConnectionRemoved);
                session.EventConnectionSwitched += new delSessionConnectionEvent(EventHandlerConnectionSwitched);
                session.EventConnectionUpdated += new delSessionConnectionEvent(EventHandlerConnectionReconnected);
                CollapsingPanelNotifier.EventDescriptionNotifier += new delDescriptionNotifier(EventHandlerDescriptionNotifier);
                
                // The controller must exist before the form, which receives it in its constructor,
                // and its Notifier can only be set once the form exists.
                controllerCardCommands = new CCardCommands();

                mainForm = new FormMain(this, controllerCardCommands);

                controllerCardCommands.Notifier = mainForm;

                wf = mainForm;

                mainForm.WindowState = FormWindowState.Maximized;
                mainForm.ControlBox = false;
                mainForm.WidgetLayOutPosition = WidgetLayOuts.Fill;
                mainForm.Text = this.info.Name;
                
                // Starts disconnected; newPcscConnection sets it true once a connection is added
                // and made active.
                mainForm.IsConnected = false;
                                
                // Inside a container the form is handed over and Load returns at once; standalone,
                // Application.Run blocks on the form's message loop, so Load returns only after
                // the form closes.
                if (mdi != null)
                {
                    mdi.WidgetAdd(ref wf);
                }
                else
                {
                    mainForm.WindowState = FormWindowState.Maximized;
                    mainForm.ControlBox = true;
                    mainForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
                    Application.Run(mainForm);
                }                
            }
            return retVal;
        }
        
        /// <summary>
        /// Unloads the widget
        /// </summary>
        public bool Unload()
        {
            bool retVal = false;

            // Removing a freshly created delegate works because delegates compare equal by target
            // and method, so these lines undo the subscriptions made in Load.
            session.EventConnectionAdded -= new delSessionConnectionEvent(EventHandlerConnectionAdded);
            session.EventConnectionRemoved -= new delSessionConnectionEvent(EventHandlerConnectionRemoved);
            session.EventConnectionSwitched -= new delSessionConnectionEvent(EventHandlerConnectionSwitched);
            session.EventConnectionUpdated -= new delSessionConnectionEvent(EventHandlerConnectionReconnected);
            CollapsingPanelNotifier.EventDescriptionNotifier -= new delDescriptionNotifier(EventHandlerDescriptionNotifier);

            mainForm.Close();
    
            if (this.EventWidgetUnloaded != null)
                EventWidgetUnloaded(this, null);
            
            return retVal;
        }

        #endregion

        public void newPcscConnection()
        {
            CPcscConnection pcscConnection = new CPcscConnection(session);
            // A null result means no connection was made, and nothing else happens then.
            Connection connection = pcscConnection.getNewConnection();

            if (connection == null) return;

            try
            {
                // The connection is selected by name, and the exception caught below signals that
                // the name is already in the session.
                session.addConnection(connection);
                session.switchConnection(connection.ConnectionName);
                mainForm.IsConnected = true;
            }
            catch (SessionExceptionConnectionExists)
            {
                // Names decide sameness: if the duplicate is already active only a warning is
                // shown, otherwise the user may switch to the existing one.
                if (session.ActiveConnection.ConnectionName == connection.ConnectionName)
                {
                    mainForm.NotifyWarning("This connection already exists. It is the currently active connection");
                }
                else
                {
                    USER_RESPONSE ur = USER_RESPONSE.None;

                    ur = mainForm.AskYesNoQuestion("This connection already exists. Do you want to make this the active connection");

                    if (ur == USER_RESPONSE.Yes)
                        session.switchConnection(connection.ConnectionName);
                }
                
            }
        }

        public void changeConnectionSettings()
        {
            CPcscConnection pcsc = new CPcscConnection(session);
            pcsc.changeConnectionSettings(session.ActiveConnection);
        }

        public void disconnect()
        {
            USER_RESPONSE ur = USER_RESPONSE.None;

            // The question names the active connection, which is the one disconnected and then
            // removed.
            ur = mainForm.AskYesNoQuestion("Are you sure you want to disconnect from " + session.ActiveConnection.ConnectionName + "?");

            if (ur == USER_RESPONSE.Yes)
            {
                bool success = false;

                success = session.ActiveConnection.disconnect();

                // Only a successful disconnect removes the connection; a failure leaves the
                // session unchanged.
                if (success)
                {
                    session.removeConnection(session.ActiveConnection);

                    // The form stays in connected state while any other connection remains.
                    if (session.Connections.Count <= 0)
                        mainForm.IsConnected = false;
                }
            }
        }

        /// <summary>
        /// Resets or re-connect to the designated PC Reader
        /// </summary>
        public void reset()
        {
            bool success = false;

            // Acts on the active connection only.
            success = session.ActiveConnection.reconnect();
        }

        /// <summary>
        /// Clear the logs
        /// </summary>
        public void clearLogs()
        {
            USER_RESPONSE ur = USER_RESPONSE.None;

            ur = mainForm.AskYesNoQuestion("Are you sure you want to clear the logs?");

            if (ur == USER_RESPONSE.Yes)
                session.ActiveConnection.Logger.clear();
        }

        /// <summary>
        /// Exports the log into another file
        /// </summary>
        public void exportLogs()
        {
            // The text goes to the host under the ExportLogFile key; with no subscriber nothing is
            // exported.
            string logs = session.ActiveConnection.Logger.logs;
           
            if (EventWidgetUpdate != null)
                EventWidgetUpdate(this, "ExportLogFile", logs);
        }

        public void switchConnection(string connectionName)
        {
            session.switchConnection(connectionName);
        }

        #region Private Methods

        /// <summary>
        /// Scans args in order and returns the first element whose runtime type is exactly
        /// PcscDriver, so a subclass instance is skipped; for args {"COM", d1, d2} it returns d1,
        /// and with no match or null args it returns null.
        /// </summary>
        private PcscDriver parseArguments(object[] args)
        {
            if (args == null) return null;

            PcscDriver driver = null;

            foreach (object obj in args)
            {
                if (obj.GetType() == typeof(PcscDriver))
                {
                    driver = (PcscDriver)obj;
                    break;
                }
            }

            return driver;
        }

        /// <summary>
        /// Returns false if initializeSession reports failure or throws SessionException, whose
        /// message is shown through the notifier; the session object is handed out either way.
        /// </summary>
        private bool initializeSession(PcscDriver driver, out Session initializedSession)
        {
            bool retVal = false;

            if (driver == null)
                initializedSession = new Session();
            else
                initializedSession = new Session(driver);

            // mainForm is still null when this runs from Load, so a plain notifier reports errors.
            initializedSession.Notifier = mainForm ?? new FormNotifier();

            try
            {
                retVal = initializedSession.initializeSession();
            }
            catch (SessionException ex)
            {
                initializedSession.Notifier.NotifyError(ex.Message);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Logs the card's ATR through the logger field, so callers must set it first; a failed
        /// getAtr is logged with its return code, and the ATR is still printed if the out buffer
        /// was filled.
        /// </summary>
        private void getConnectionInformation(Connection connection)
        {
            byte[] atr = null;
            int atrLength = 0;

            StatusInfo getAtrStatus = connection.SmartCardReader.getAtr(out atr, out atrLength);

            if (!getAtrStatus.IsSuccess)
            {
                logger.write("Failed to get the ATR", LOG_MESSAGE_TYPE.Error);
                logger.write(getAtrStatus.ReturnCode, connection.SmartCardReader.ErrorCodes);
            }

            if (atr != null)
                logger.write("ATR: " + Utilities.hexToString(atr), LOG_MESSAGE_TYPE.Information);
            else
                logger.write("No ATR retrieved", LOG_MESSAGE_TYPE.Error);

            logger.writeLine();
        }

        #region Event Handlers

        /// <summary>
        /// Takes the logger the form returns for the updated connection, then gives it to the
        /// connection and the controller before reading the ATR, which writes to that logger.
        /// </summary>
        private void EventHandlerConnectionReconnected(Connection connection)
        {
            logger = mainForm.updateConnection(connection);
            logger.write("Re-connected to " + connection.ConnectionName, LOG_MESSAGE_TYPE.Information);
            logger.writeLine();

            connection.Logger = logger;
            controllerCardCommands.ActiveConnection = connection;

            getConnectionInformation(connection);            
        }

        /// <summary>
        /// Reuses the logger the form already holds for this connection, then tells the host the
        /// active card under the SmartCard key.
        /// </summary>
        private void EventHandlerConnectionSwitched(Connection connection)
        {
            logger = mainForm.getLogger(connection);
            connection.Logger = logger;
            controllerCardCommands.ActiveConnection = connection;

            if (EventWidgetUpdate != null)
                EventWidgetUpdate(this, "SmartCard", connection);
        }

        private void EventHandlerConnectionRemoved(Connection connection)
        {
            mainForm.removeConnection(connection);

            // Only when the last connection is gone does the host receive a null SmartCard value.
            if (session.Connections.Count <= 0)
            {
                if (EventWidgetUpdate != null)
                {
                    EventWidgetUpdate(this, "SmartCard", null);
                }
            }
        }

        /// <summary>
        /// Same order as the reconnect handler, but the logger comes from the form's addConnection.
        /// </summary>
        private void EventHandlerConnectionAdded(Connection connection)
        {
            logger = mainForm.addConnection(connection);
            logger.write("Connected to " + connection.ConnectionName, LOG_MESSAGE_TYPE.Information);
            logger.writeLine();

            connection.Logger = logger;
            controllerCardCommands.ActiveConnection = connection;

            getConnectionInformation(connection);
        }

        #endregion

        /// <summary>
        /// Forwards command descriptions from collapsing panels to the host under the
        /// CommandDescription key.
        /// </summary>
        private void EventHandlerDescriptionNotifier(string description)
        {
            if (EventWidgetUpdate != null)
                EventWidgetUpdate(this, "CommandDescription", description);
        }

        #endregion

    }
}
