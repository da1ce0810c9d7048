/*
 * Hosts a card tool as a widget. Load builds a Session from an optional PcscDriver, subscribes to
 * its connection events, and creates FormMain and a CCardCommands controller that reports through
 * that form. It then either adds the form to a WidgetMDI container or runs it as a standalone
 * application. Menu methods such as newPcscConnection, disconnect and showExplorerTool act on the
 * session's active connection. The session event handlers keep the shared logger field, the
 * controller's ActiveConnection and the explorer cache matched to the connection that was added,
 * reset, switched or removed, and pass changes to the host through EventWidgetUpdate.
 */
using System;
using System.Resources;
using System.Text;
using System.Data;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using RALNONO;
using RALNONO.Gui;
using RALNONO.SmartCard;
using RALNONO.SmartCard.Acos6Sam;
using RALNONO.SmartCardReader.Pcsc;
using RALNONO.Utilities;

namespace Acos6SamCardToolWidget
{
	public class CMain : IWidget
	{
		private FormMain mainForm;
		private WidgetMDI mdi;
		private WidgetInfo info;
		private Session session;
		/// <summary>
		/// Shared by the event handlers and getConnectionInformation; it holds the logger of the
		/// connection most recently added, reset or switched to.
		/// </summary>
		private ILogger logger;
		private CCardCommands controllerCardCommands;
        /// <summary>
        /// Holds one explorer tool per connection name, so a connection's explorer is reused rather
        /// than rebuilt. Entries are added in showExplorerTool and dropped when their connection is
        /// removed.
        /// </summary>
        private SortedList<string, CExplorerTool> listExplorerTools;
		
		/// <summary>
		/// Looks up localized UI text by key from the UIMessages resources embedded in this
		/// assembly.
		/// </summary>
		private System.Resources.ResourceManager locRM = new System.Resources.ResourceManager("Acos6SamCardToolWidget.UIMessages", System.Reflection.Assembly.GetExecutingAssembly());
		public CMain() 
		{
			mdi = null;
			info = WidgetInfo.getDllInfo(this.GetType());
			info.HelpFile = "acos6samctwhelpfile.chm";
			info.IsMultiLanguage = true;
			session = null;
		}
		
        #region interface IWidget events
        public event delWidgetUpdate EventWidgetUpdate;
		public event delWidgetLoaded EventWidgetLoaded;
		public event delWidgetUnloaded EventWidgetUnloaded;
        #endregion
        
		#region interface IWidget
		public WidgetMDI WidgetContainer 
		{
			set
			{
				mdi = value;
			}
		}
		
		public WidgetInfo Info 
		{
			get 
			{
				return info;
			}
		}
		#endregion
		
		/// <summary>
		/// If the session fails to initialize, this returns false and builds no UI. In standalone
		/// mode Application.Run blocks until the form closes, so the method returns only then.
		/// </summary>
		public bool Load(params object[] args) 
		{
			bool retVal = false;
			
			/* process input parameters */
			PcscDriver driver = parseArguments(args);
			
			/* initialize session*/
			retVal = initializeSession(driver, out this.session);

			if (retVal)
			{
                // EventWidgetLoaded fires before the form and controller exist, so listeners
                // cannot rely on the UI yet.
                this.EventWidgetLoaded?.Invoke(this, retVal);

                /* wire Session events */
                session.EventConnectionAdded += EventHandlerConnectionAdded;
                session.EventConnectionRemoved += EventHandlerConnectionRemoved;
                session.EventConnectionSwitched += EventHandlerConnectionSwitched;
                session.EventConnectionReset += EventHandlerConnectionReset;
				
				/* wire CCollapsingPanelNotifier events */
                CollapsingPanelNotifier.EventDescriptionNotifier += EventHandlerDescriptionNotifier;
                
				/* create UI */
				this.mainForm = new FormMain(this);
				WidgetForm widget = this.mainForm;
				this.mainForm.WindowState = FormWindowState.Maximized;
				this.mainForm.ControlBox = false;
				this.mainForm.WidgetLayOutPosition = WidgetLayOuts.Fill;
				this.mainForm.Text = this.info.Name;
				this.mainForm.IsConnected = false;
				
				/* initialize controller */                
				this.controllerCardCommands = new CCardCommands();
				// The main form acts as the controller's notifier, so command output is shown
				// there.
				this.controllerCardCommands.Notifier = this.mainForm;		
				
				/* initialize explorer tool */
				this.listExplorerTools = new SortedList<string, CExplorerTool>();
				
				/* wire UI controls */
				this.mainForm.ControllerCardCommands = this.controllerCardCommands;         
                
                // With a host container, the form is added to it and Load returns at once. Without
                // one, ControlBox is turned back on so the user can close the standalone window.
                if (this.mdi != null)
				{
					this.mdi.WidgetAdd(ref widget);
				}
				else
				{
					this.mainForm.WindowState = FormWindowState.Maximized;
					this.mainForm.ControlBox = true;
					/* run application as standalone */					
					Application.Run(this.mainForm);					
				}		
			}			
			return retVal;
		}

		/// <summary>
		/// Detaches the handlers that Load attached and closes the form. It relies on Load having
		/// succeeded, since session and mainForm are null otherwise.
		/// </summary>
		public bool Unload() 
		{
			bool retVal = false;
			
			/* unwire Session events */
			session.EventConnectionAdded -= EventHandlerConnectionAdded;
			session.EventConnectionRemoved -= EventHandlerConnectionRemoved;
			session.EventConnectionSwitched -= EventHandlerConnectionSwitched;
			session.EventConnectionReset -= EventHandlerConnectionReset;
			
			/* unwire CCollapsingPanelNotifier events */
            CollapsingPanelNotifier.EventDescriptionNotifier -= EventHandlerDescriptionNotifier;
			this.mainForm.Close();
			
			return retVal;
		}

		#region Command Struct Functions
		/// <summary>
		/// Asks the user for a new PC/SC connection through CPcscConnection; a null result ends the
		/// method with nothing changed.
		/// </summary>
		public void newPcscConnection()
		{
			CPcscConnection newConnection = new CPcscConnection(
				this.session);
			
			Connection connection = newConnection.getNewConnection();
			if (connection == null)
			{
				return;
			}
			
			/* add and switch connection */
			try   
			{
				// IsConnected becomes true only when both adding and switching succeed. A
				// duplicate connection is reported as SessionExceptionConnectionExists and handled
				// below.
				session.addConnection(connection);
                session.switchConnection(connection.ConnectionName);
                mainForm.IsConnected = true;
			}
			catch (SessionExceptionConnectionExists)
			{
                // A duplicate that is already active only produces a warning; otherwise the user
                // may choose to switch to the existing connection.
                if (this.session.ActiveConnection.ConnectionName == connection.ConnectionName)
                {
                    mainForm.NotifyWarning(locRM.GetString("ThisconnectionalreadyexistsItisthecurrentlyactiveconnection"));
				}
				else
				{
					USER_RESPONSE response = USER_RESPONSE.None;
					response = mainForm.AskYesNoQuestion(locRM.GetString("ThisconnectionalreadyexistsDoyouwanttomakethistheactiveconnection"));
					if (response == USER_RESPONSE.Yes) session.switchConnection(connection.ConnectionName);
				}
			}			
		}
		
		public void changeConnectionSettings()
		{
			CPcscConnection connectionSettings = new CPcscConnection(this.session);
			connectionSettings.changeConnectionSettings(this.session.ActiveConnection);			
		}

		public void disconnect()
		{	
            // The disconnect is attempted only after the user confirms. IsConnected is cleared
            // only if the disconnect succeeds and the session then holds no connections.
            USER_RESPONSE response = mainForm.AskYesNoQuestion(locRM.GetString("Areyousureyouwanttodisconnectfrom") + " " + session.ActiveConnection.ConnectionName + "?");             
			if (response == USER_RESPONSE.Yes)
			{
				/* remove the connection from the list */
				bool returnValue = false;						
				returnValue = session.ActiveConnection.disconnect();
				if (returnValue)
				{
					if (!(session.Connections.Count > 0)) mainForm.IsConnected = false;
				}
			}
		}
		
		public void reset()
		{
			bool returnValue = false;				
			returnValue = session.ActiveConnection.reconnect();			
		}
        
        /// <summary>
        /// Opens the card explorer for the active connection and reuses the cached tool for that
        /// connection name. A cached tool is shown again only when its form has no Owner; otherwise
        /// CardExplorerException is thrown. Once an explorer is shown, the command buttons of the
        /// four main panels are disabled.
        /// </summary>
        public void showExplorerTool()
        {
            CExplorerTool explorerTool;
            
            if (listExplorerTools.ContainsKey(session.ActiveConnection.ConnectionName))
			{
                explorerTool = listExplorerTools[session.ActiveConnection.ConnectionName];
                if (explorerTool.MainExplorerForm.Owner == null)
                {                    
                    explorerTool.ActiveConnection = session.ActiveConnection;
                    explorerTool.ActiveConnection.FileSystem = null;                    
                    explorerTool.showExplorerTool(mainForm);
                }
                else
                {
                    throw new CardExplorerException(locRM.GetString("AninstanceofCardExplorerisalreadyrunning"));
                }                
            }
            else
            {
                explorerTool = new CExplorerTool(this.session);                                
                explorerTool.ActiveConnection = this.session.ActiveConnection;                
                explorerTool.showExplorerTool(mainForm);
                listExplorerTools.Add(explorerTool.ActiveConnection.ConnectionName, explorerTool);
            }
            mainForm.PanelCardProperties.EnableCommandButtons = false;
		    mainForm.PanelFileCommands.EnableCommandButtons = false;
		    mainForm.PanelCardSecurity.EnableCommandButtons = false;
		    mainForm.PanelSAMCommands.EnableCommandButtons = false;
        }

		public void clearLogs()
		{
            USER_RESPONSE response = mainForm.AskYesNoQuestion(locRM.GetString("Areyousureyouwanttoclearthelogs"));
            // The active connection's log is cleared only after the user confirms.
            if (response == USER_RESPONSE.Yes) session.ActiveConnection.Logger.clear();		
		}
		
		/// <summary>
		/// Passes the active connection's log text to the host as an "ExportLogFile" update; if
		/// nothing is subscribed, nothing happens.
		/// </summary>
		public void exportLogs()
		{
			string logs = session.ActiveConnection.Logger.logs;
            if (this.EventWidgetUpdate != null)
            {
                this.EventWidgetUpdate(this, "ExportLogFile", logs);
			}
		}
		#endregion
		
		#region BasicFunctions
		public void switchConnection(string connectionName)
		{
			session.switchConnection(connectionName);
		}
		
		/// <summary>
		/// Returns the first argument whose runtime type is exactly PcscDriver, so derived types do
		/// not match. A null args array or no match yields null, and initializeSession then uses
		/// the parameterless Session constructor.
		/// </summary>
		private PcscDriver parseArguments(object[] args)
		{
			if (args == null) return null;
			PcscDriver driver = null;
			foreach (object obj in args)
			{
				Type type = obj.GetType();
                if (type == typeof(PcscDriver))
				{
					driver = (PcscDriver) obj;
					break;
				}
			}
			return driver;
		}
		
		/// <summary>
		/// Without a driver the session uses its parameterless constructor. The notifier is
		/// mainForm, or a plain notifier when called from Load before the form is built.
		/// </summary>
		private bool initializeSession(PcscDriver driver, out Session initializedSession)
		{
			bool returnValue = false;
			if (driver == null) initializedSession = new Session(); else initializedSession = new Session(driver);
			initializedSession.Notifier = (INotifier)this.mainForm ?? new FormNotifier();

			try
		
			{
				returnValue = initializedSession.initializeSession();
			}
			catch (SessionException exception)
			{
				/* bubble up to the user */
				initializedSession.Notifier.NotifyError(exception.Message);
				// A SessionException is shown through the session's notifier and becomes a false
				// result, which makes Load return false.
				returnValue = false;
			}			
			return returnValue;
		}
        /// <summary>
        /// Writes the connection's ATR to the shared logger field, so a handler must set logger
        /// first. If getAtr fails, the failure and its return code are logged, and the ATR is still
        /// written whenever the out array is non-null.
        /// </summary>
        private void getConnectionInformation(Connection connection)
        {
            byte[] atr = null;
            int atrLength = 0;
            StatusInfo statusInfo = connection.SmartCardReader.getAtr(out atr, out  atrLength);
            if (!statusInfo.IsSuccess)
            {
                this.logger.write("Failed to get the ATR", LOG_MESSAGE_TYPE.Error);
                this.logger.write(statusInfo.ReturnCode, connection.SmartCardReader.ErrorCodes);
            }            
            if (atr != null) this.logger.write("ATR: " + Utilities.hexToString(atr), LOG_MESSAGE_TYPE.Data); else this.logger.write("No ATR retrieved", LOG_MESSAGE_TYPE.Information);
			this.logger.writeLine();			
        }
		#endregion
		
		#region eventHandlers		
		
		/// <summary>
		/// Creates the log view for the new connection in the form, gives its logger to the
		/// connection and points the controller at it, then logs the connection name and ATR.
		/// </summary>
		private void EventHandlerConnectionAdded(Connection connection, StatusInfo statusInfo)
		{						
			logger = this.mainForm.addConnection(connection);
			connection.Logger = logger;
			
			controllerCardCommands.ActiveConnection = connection;
			logger.write(controllerCardCommands.locRM.GetString("Connectedto") + " " + connection.ConnectionName,  LOG_MESSAGE_TYPE.Information);		
			getConnectionInformation(connection);
		}

		/// <summary>
		/// A reset reuses the existing log view. The ATR is read again only when the reset
		/// succeeded; otherwise the return code and description are logged as an error.
		/// </summary>
		private void EventHandlerConnectionReset(Connection connection, StatusInfo statusInfo)
		{
			logger = this.mainForm.updateConnection(connection);			
			connection.Logger = logger;
			controllerCardCommands.ActiveConnection = connection;
            if (statusInfo.IsSuccess)
            {
				logger.write(controllerCardCommands.locRM.GetString("Connectionto") + " "  + connection.ConnectionName + " "  + controllerCardCommands.locRM.GetString("reset"),  LOG_MESSAGE_TYPE.Information);
                getConnectionInformation(connection);
            }
			else 
			{
				logger.write(controllerCardCommands.locRM.GetString("Failedtoresettheconnectionto") + " "+ connection.ConnectionName, LOG_MESSAGE_TYPE.Information);			
				logger.write(string.Format("[{0}] - {1}", statusInfo.ReturnCode, statusInfo.Description), LOG_MESSAGE_TYPE.Error);
				logger.writeLine();
			}
		}
		
		/// <summary>
		/// The connection's existing logger and the controller move to the new active connection,
		/// and the cached explorer for that name is updated. The host is then sent a "SmartCard"
		/// update carrying the connection.
		/// </summary>
		private void EventHandlerConnectionSwitched(Connection connection, StatusInfo info)
		{	
			logger = this.mainForm.getLogger(connection);
			connection.Logger = logger;
			
            controllerCardCommands.ActiveConnection = connection;
            if (listExplorerTools.ContainsKey(connection.ConnectionName))
            {
                CExplorerTool explorerTool = listExplorerTools[connection.ConnectionName];
                explorerTool.ActiveConnection = connection;
                listExplorerTools[connection.ConnectionName] = explorerTool;
            }
            
            if (this.EventWidgetUpdate != null) 
            {
                this.EventWidgetUpdate(this, "SmartCard", connection);
			}
		}
				
		
		/// <summary>
		/// Removes the connection's log view, then closes its explorer and drops it from the cache.
		/// The host receives a "SmartCard" update with null only when no connections remain.
		/// </summary>
		private void EventHandlerConnectionRemoved(Connection connection, StatusInfo info)
		{			
			/* remove the connection logger */
			mainForm.removeConnection(connection);			
							
            if (listExplorerTools.ContainsKey(connection.ConnectionName))
            {
                CExplorerTool explorerTool = listExplorerTools[connection.ConnectionName];
                explorerTool.closeExplorerTool(false);
                listExplorerTools.Remove(connection.ConnectionName);         
            }
            
			if (!(session.Connections.Count > 0))
			{
                if (this.EventWidgetUpdate != null) 
                {
                    this.EventWidgetUpdate(this, "SmartCard", null);
				}
			}
		}		
		#endregion	
		
		/// <summary>
		/// Passes a panel's command description to the host as a "CommandDescription" update.
		/// </summary>
		private void EventHandlerDescriptionNotifier(string description)
		{
            if (this.EventWidgetUpdate != null)
            {
                this.EventWidgetUpdate(this, "CommandDescription", description);
			}
		}
	}
	
	/// <summary>
	/// Caught by newPcscConnection when the connection being added already exists in the session.
	/// </summary>
	public class SessionExceptionConnectionExists : SessionException
	{
        public SessionExceptionConnectionExists() 
            : base("The connection already exists")
        {
        }
	}
}
