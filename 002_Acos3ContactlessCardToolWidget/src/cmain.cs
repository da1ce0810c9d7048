/*
 * Hosts an ACOS3 contactless card tool as a widget: Load builds a PC/SC session, shows the main
 * form either inside a host MDI container or as a standalone application, and wires session
 * connection events to the form, the card-command controller and per-connection explorer tool
 * windows. Load must succeed before any public command method is called, because it creates
 * session, mainForm, controllerCardCommands and listExplorerTools. The logger field is shared
 * state: each connection event handler points it at the logger of the affected connection before
 * getConnectionInformation writes to it. Outbound notices to the host go through
 * EventWidgetUpdate, tagged "ExportLogFile", "SmartCard" or "CommandDescription".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using RALNONO;
using RALNONO.Gui;
using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;
using RALNONO.Utilities;
using RALNONO.SmartCard;

namespace Acos3ContactlessCardToolWidget
{
    public class CMain : IWidget
    {
        /// <summary>
        /// Created in Load; the public command methods dereference it, so calling them before a
        /// successful Load fails with a NullReferenceException.
        /// </summary>
        private FormMain mainForm;
        /// <summary>
        /// Stays null unless the host sets WidgetContainer before Load; that choice decides between
        /// embedding the form and running it with Application.Run.
        /// </summary>
        private WidgetMDI mdi;
        private WidgetInfo info;
        private Session session;
        /// <summary>
        /// Logger of the connection most recently added, reset or switched; set by the event
        /// handlers before getConnectionInformation uses it.
        /// </summary>
        private ILogger logger;
        private CCardCommands controllerCardCommands;
        /// <summary>
        /// Keyed by ConnectionName, so there is at most one explorer tool per connection name;
        /// SortedList.Add throws on a duplicate key, which is why every insert or lookup is guarded
        /// by ContainsKey.
        /// </summary>
        private SortedList<string, CExplorerTool> listExplorerTools;
        /// <summary>
        /// Message texts are looked up by key from the UIMessages resource embedded in this
        /// assembly.
        /// </summary>
        private ResourceManager localResource = new ResourceManager("Acos3ContactlessCardToolWidget.UIMessages",
                                                Assembly.GetExecutingAssembly());
        
        public CMain()
        {
            mdi = null;
            info = WidgetInfo.getDllInfo(this.GetType()); //inherit information from the DLL AssemblyInfo
            info.HelpFile = "acos3contactlessctwhelpfile.chm";
            info.IsMultiLanguage = false;
            session = null;
        }

        //events
        public event delWidgetUpdate EventWidgetUpdate;
        public event delWidgetLoaded EventWidgetLoaded;
        public event delWidgetUnloaded EventWidgetUnloaded;
        
        /// <summary>
        /// Write-only; must be assigned before Load for the form to be embedded in the host.
        /// </summary>
        public WidgetMDI WidgetContainer
        {
            set { mdi = value; }
        }
        
        public WidgetInfo Info
        {
            get { return info; }
        }

        /// <summary>
        /// Returns false and builds no form when the session fails to initialize; otherwise
        /// subscribes to session events, builds the form and controller, then hands the form to the
        /// host or runs it standalone.
        /// </summary>
        public bool Load(params object[] args)
        {
            bool retVal = false;
            // Null when args is null or holds no PcscDriver, which makes initializeSession use the
            // parameterless Session constructor.
            PcscDriver initializedPcscDriver = parseArguments(args);

            retVal = initializeSession(initializedPcscDriver, out session);

            if (retVal == true)
            {
                if (EventWidgetLoaded != null)
                {
                    // Raised before the form and controller exist, so listeners cannot rely on the
                    // form at this point.
                    EventWidgetLoaded(this, new object[] { retVal });
                }

                
                session.EventConnectionAdded += new delConnectionOperation(EventHandlerConnectionAdded);
                session.EventConnectionRemoved += new delConnectionOperation(EventHandlerConnectionRemoved);
                session.EventConnectionSwitched += new delConnectionOperation(EventHandlerConnectionSwitched);
                session.EventConnectionReset += new delConnectionOperation(EventHandlerConnectionReset);
                CollapsingPanelNotifier.EventDescriptionNotifier += new delDescriptionNotifier(EventHandlerDescriptionNotifier);
                
                mainForm = new FormMain(this);
                WidgetForm formWidgetContainer;
                formWidgetContainer = mainForm;
                mainForm.WindowState = FormWindowState.Maximized;
                mainForm.ControlBox = false; // Remove the close, minimize, and maximize buttons
                mainForm.WidgetLayOutPosition = WidgetLayOuts.Float;
                mainForm.Text = info.Name;
                mainForm.IsConnected = false;
                controllerCardCommands = new CCardCommands(); // initialize
                // Command results are reported through the main form.
                controllerCardCommands.Notifier = mainForm;
                listExplorerTools = new SortedList<string, CExplorerTool>(); // initialize explorer tools
                mainForm.ControllerCardCommands = controllerCardCommands;

                if (mdi != null) // if it is loaded in SmartManager
                {
                    // The form is passed by reference as a WidgetForm so the host can take it into
                    // its container.
                    mdi.WidgetAdd(ref formWidgetContainer);
                }
                else
                {
                    // retain the maximize button
                    mainForm.WindowState = FormWindowState.Maximized;
                    mainForm.ControlBox = true; // Show the close, minimize, and maximize buttons
                    // Application.Run blocks until the form closes, so in standalone mode Load
                    // returns only after the user closes the window.
                    Application.Run(mainForm);
                }                
            }

            return retVal;
        }

        /// <summary>
        /// Detaching with freshly created delegates works because delegates with the same target
        /// and method compare equal; retVal is never changed, so the result is false.
        /// </summary>
        public bool Unload()
        {
            bool retVal = false;
            // unsubscribe from events
            session.EventConnectionAdded -= new delConnectionOperation(EventHandlerConnectionAdded);
            session.EventConnectionRemoved -= new delConnectionOperation(EventHandlerConnectionRemoved);
            session.EventConnectionSwitched -= new delConnectionOperation(EventHandlerConnectionSwitched);
            session.EventConnectionReset -= new delConnectionOperation(EventHandlerConnectionReset);
            CollapsingPanelNotifier.EventDescriptionNotifier -= new delDescriptionNotifier(EventHandlerDescriptionNotifier);
            
            mainForm.Close();

            return retVal;
        }

        // New connection            
        public void newPcscConnection()
        {
            CPcscConnection pcscConnection = new CPcscConnection(session);
            // A null result means there is nothing to add.
            Connection newConnection = pcscConnection.getNewConnection();

            if (newConnection == null) // No new connection to add
            {
                return;
            }

            try
            {
                session.addConnection(newConnection);
                // The new connection is made active right after it is added.
                session.switchConnection(newConnection.ConnectionName);
                mainForm.IsConnected = true;
            }
            catch (SessionExceptionConnectionExists)
            {
                // Comparing with the active connection's name decides between a plain warning and
                // an offer to switch to the existing connection.
                if (session.ActiveConnection.ConnectionName == newConnection.ConnectionName)
                {
                    mainForm.NotifyWarning(localResource.GetString("ThisconnectionalreadyexistsItisthecurrentlyactiveconnection"));
                }
                else
                {
                    // Connection to add already exists
                    USER_RESPONSE response = USER_RESPONSE.None;
                    response = mainForm.AskYesNoQuestion(localResource.GetString("ThisconnectionalreadyexistsDoyouwanttomakethistheactiveconnection"));

                    if (response == USER_RESPONSE.Yes)
                        session.switchConnection(newConnection.ConnectionName);
                }
            }
        }
        // End New connection

        // Change connection settings
        public void changeConnectionSettings()
        {
            CPcscConnection pcscConnection = new CPcscConnection(session);
            pcscConnection.changeConnectionSettings(session.ActiveConnection);
        }
        // End change connection settings

        // Disconnect
        public void disconnect()
        {
            // The question text is the resource string followed by the active connection's name
            // and a question mark.
            USER_RESPONSE response = mainForm.AskYesNoQuestion(localResource.GetString("Areyousureyouwanttodisconnectfrom") + session.ActiveConnection.ConnectionName + "?");

            if (response == USER_RESPONSE.Yes)
            {
                bool retVal = false;
                retVal = session.ActiveConnection.disconnect();

                if (retVal == true)
                {
                    // The connected state is cleared only when no connection remains after the
                    // disconnect.
                    if (session.Connections.Count <= 0)
                        mainForm.IsConnected = false;
                }
            }
        }
        // End Disconnect

        // Reset
        public void reset()
        {
            bool retVal = false;
            // The returned flag is not used here.
            retVal = session.ActiveConnection.reset(); 
        }
        // End reset

        // IC info
        public void showExplorerTool()
        {
            CExplorerTool explorerTool;

            // A cached window is reused but first given the current active connection object.
            if (listExplorerTools.ContainsKey(session.ActiveConnection.ConnectionName)) // if explorer tool window for this connection was already created, open it.
            {
                explorerTool = listExplorerTools[session.ActiveConnection.ConnectionName];
                explorerTool.ActiveConnection = session.ActiveConnection;
                explorerTool.showExplorerTool(mainForm);
            }
            else // create another explorer tool window for this connection
            {
                explorerTool = new CExplorerTool(session);
                explorerTool.ActiveConnection = session.ActiveConnection;
                explorerTool.showExplorerTool(mainForm);
                // Stored after it is shown, under the connection name, so the next call for this
                // connection reuses it.
                listExplorerTools.Add(explorerTool.ActiveConnection.ConnectionName, explorerTool);                
            }           
        }
        // End IC info

        //Clear logs
        public void clearLogs()
        {
            USER_RESPONSE response = mainForm.AskYesNoQuestion(localResource.GetString("Areyousureyouwanttoclearthelogs"));

            if (response == USER_RESPONSE.Yes)
                session.ActiveConnection.Logger.clear();
        }

        // Export logs
        public void exportLogs()
        {
            // Nothing is exported when the host has not subscribed to EventWidgetUpdate; the log
            // text travels as the single payload element.
            string logs = session.ActiveConnection.Logger.logs;
            if (EventWidgetUpdate != null)
            {
                EventWidgetUpdate(this, "ExportLogFile", new object[] { logs });
            }
        }
        // End export logs
        // End Clear logs

        //Switch connection
        public void switchConnection(string connectionName)
        {
            session.switchConnection(connectionName);
        }

        //handlers
        private PcscDriver parseArguments(object[] args)
        {
            if (args == null)
                return null;

            PcscDriver retVal = null;
            foreach (object arg in args)
            {
                // An exact type match is required, so an instance of a class derived from
                // PcscDriver is not picked up; the first match wins.
                if (arg.GetType() == typeof(PcscDriver))
                {
                    retVal = (PcscDriver)arg;
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Turns a SessionException from initializeSession into an error message and a false
        /// result; any other exception type propagates to Load.
        /// </summary>
        private bool initializeSession(PcscDriver driver, out Session initializedSession)
        {
            bool retVal = false;
            if (driver == null)
                initializedSession = new Session();
            else
                initializedSession = new Session(driver);

            // On the first Load, mainForm has not been created yet: a plain notifier reports a
            // failed session until then.
            initializedSession.Notifier = mainForm ?? new FormNotifier();

            try
            {
                // Initialize session
                retVal = initializedSession.initializeSession();
            }
            catch (SessionException e)
            {
                initializedSession.Notifier.NotifyError(e.Message);
                retVal = false;
            }

            return retVal;
        }

        // Connection events
        private void getConnectionInformation(Connection connection)
        {
            // Logs the ATR and then the ATS of the card on this connection; every exception is
            // caught and written to the log rather than thrown.
            try
            {
                //GET ATR
                byte[] atr = null;
                int atrLength = 0;
                // A failed call logs a generic message and then the return code, translated
                // through the reader's ErrorCodes table; an ATR is still logged if one came back.
                StatusInfo retStatus = connection.SmartCardReader.getAtr(out atr, out atrLength);
                if (retStatus.IsSuccess != true)
                {
                    logger.write(localResource.GetString("FailedtogettheATR"), LOG_MESSAGE_TYPE.Error);
                    // Error in get ATR command
                    logger.write(retStatus.ReturnCode, connection.SmartCardReader.ErrorCodes);
                }
                if (atr != null)
                    logger.write("ATR: " + Utilities.hexToString(atr), LOG_MESSAGE_TYPE.Data);
                else
                    logger.write(localResource.GetString("NoATRretrieved"), LOG_MESSAGE_TYPE.Information);

                //GET ATS
                try
                {
                    byte[] ats;
                    ISmartCardReader reader = connection.SmartCardReader;
                    // PC/SC pseudo-APDU Get Data (class FF, instruction CA) with P1 = 01, which
                    // asks a contactless reader for the card's ATS.
                    TransmitCommand cmd = new TransmitCommand(new byte[] { 0xFF, 0xCA, 0x01, 0x00, 0x00 }, 5, 10);

                    TransmitData transmitResult = reader.transmit(cmd);
                    TransmitResponse response = transmitResult.Response;

                    // Accepts the answer only when the transmit returned code 0 and the response
                    // does not start with 6A 81 or 00 00; in either of those cases no ATS is
                    // logged.
                    if ((response.StatusInfo.ReturnCode == 0) &&
                        ((response.Data[0] != 0x6A) || (response.Data[1] != 0x81)) &&
                        ((response.Data[0] != 0x00) || (response.Data[1] != 0x00)))
                    {
                        // The last two bytes are the status word trailer and are dropped: a 7-byte
                        // response yields a 5-byte ATS.
                        ats = new byte[response.Length - 2];
                        Array.Copy(response.Data, ats, response.Length - 2);
                        logger.write("ATS: " + Utilities.hexToString(ats), LOG_MESSAGE_TYPE.Data);
                    }
                    else
                    {
                        ats = null;
                    }                      
                }
                catch (Exception ex)
                {
                    logger.write(ex.Message, LOG_MESSAGE_TYPE.Error);
                }

                // A blank line separates this connection's information from later log entries.
                logger.writeLine();
            }
            catch (Exception e)
            {
                logger.write(e.Message, LOG_MESSAGE_TYPE.Error);
            }
        }

        /// <summary>
        /// A new connection gets its own logger from the form, becomes the target of card commands,
        /// and has its connection and card information logged.
        /// </summary>
        private void EventHandlerConnectionAdded(Connection connection, StatusInfo statusInfo)
        {
            logger = mainForm.addConnection(connection);
            connection.Logger = logger;
            controllerCardCommands.ActiveConnection = connection; // Set the active connection to control the commands
            logger.write(localResource.GetString("Connectedto") + connection.ConnectionName, LOG_MESSAGE_TYPE.Information);
            getConnectionInformation(connection);
        }

        private void EventHandlerConnectionReset(Connection connection, StatusInfo statusInfo)
        {          
            // The form supplies the logger for the reset connection, which then becomes the target
            // of card commands again.
            logger = mainForm.updateConnection(connection);
            connection.Logger = logger;
            controllerCardCommands.ActiveConnection = connection; // Set the active connection to control the commands
            if (statusInfo.IsSuccess == true)
            {
                logger.write(localResource.GetString("Connectionto") + connection.ConnectionName + localResource.GetString("reset"), LOG_MESSAGE_TYPE.Information);
                getConnectionInformation(connection);

                // close the corresponding explorer tool window
                if (listExplorerTools.ContainsKey(connection.ConnectionName)) // if explorer tool windows is open, close it.
                {
                    CExplorerTool explorerTool = listExplorerTools[connection.ConnectionName];
                    // After a successful reset the cached explorer tool is closed and discarded,
                    // so the next showExplorerTool builds a new one.
                    explorerTool.closeExplorerTool(false);
                    // Remove the explorer tool (need to create a new instance)
                    listExplorerTools.Remove(connection.ConnectionName);
                }
            }
            else
            {
                // The failure header is logged as Information and the return code with its
                // description as Error.
                logger.write(localResource.GetString("Failedtoresettheconnectionto") + connection.ConnectionName, LOG_MESSAGE_TYPE.Information);
                logger.write(string.Format("[{0}] - {1}", statusInfo.ReturnCode,
                                           statusInfo.Description), LOG_MESSAGE_TYPE.Error);
                logger.writeLine();
            }         
        }

        private void EventHandlerConnectionSwitched(Connection connection, StatusInfo statusInfo)
        {           
            // Switching reuses the logger the form already holds for this connection instead of
            // creating one.
            logger = mainForm.getLogger(connection);
            connection.Logger = logger;
            controllerCardCommands.ActiveConnection = connection; // Set the active connection to control the commands

            // Update the active connection in the corresponding explorer tool window
            if (listExplorerTools.ContainsKey(connection.ConnectionName))
            {
                CExplorerTool explorerTool = listExplorerTools[connection.ConnectionName];
                explorerTool.ActiveConnection = connection;
                listExplorerTools[connection.ConnectionName] = explorerTool;
            }

            if (EventWidgetUpdate != null)
            {
                // Tells the host which connection is now active.
                EventWidgetUpdate(this, "SmartCard", new object[] { connection });
            }         
        }

        private void EventHandlerConnectionRemoved(Connection connection, StatusInfo statusInfo)
        {           
            // The form drops the connection before the explorer tool and the remaining connection
            // count are checked.
            mainForm.removeConnection(connection);

            // close the corresponding explorer tool window
            if (listExplorerTools.ContainsKey(connection.ConnectionName)) // if explorer tool windows is open, close it.
            {
                CExplorerTool explorerTool = listExplorerTools[connection.ConnectionName];
                explorerTool.closeExplorerTool(false);
                // Remove the explorer tool (need to create a new instance)
                listExplorerTools.Remove(connection.ConnectionName);
            }
             
            // Notify Smartmanager all connections are removed
            if (session.Connections.Count <= 0)
            {                
                if (EventWidgetUpdate != null)
                {
                    // A null payload under "SmartCard" tells the host that no connection remains.
                    EventWidgetUpdate(this, "SmartCard", null);
                }
            }           
        }
        // End connection events

        // Command Events
        private void EventHandlerDescriptionNotifier(string description)
        {
            // Forwards command descriptions raised through the static CollapsingPanelNotifier
            // event to the host; without a subscriber they are dropped.
            if (EventWidgetUpdate != null)
            {
                EventWidgetUpdate(this, "CommandDescription", new object[] { description });
            }
        }
    }
}
