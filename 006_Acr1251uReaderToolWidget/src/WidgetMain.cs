/*
 * Widget entry point that a host calls to load and unload the reader tool. Load builds the main
 * form and gets a PcscDriver, either from its first argument or by creating one with its own
 * user-scope context. It then raises EventWidgetLoaded, creates a Session on that driver and binds
 * each controller to its panel on the form; every panel except the connection panel starts
 * disabled. The form is added to the MDI container if WidgetContainer was set before Load,
 * otherwise it is shown as a modal dialog. Exported logs and other notifications reach the host
 * through EventWidgetUpdate, tagged with a string key.
 */
using System;
using RALNONO.Gui;
using RALNONO.SmartCardReader.Pcsc;



namespace Acr1251uReaderToolWidget
{
	public class WidgetMain:IWidget
	{
		public event delWidgetUpdate EventWidgetUpdate;
		public event delWidgetLoaded EventWidgetLoaded;
		public event delWidgetUnloaded EventWidgetUnloaded;

		/// <summary>
		/// Set by the host through WidgetContainer and left null when running standalone; Load uses
		/// this to choose between MDI and dialog display.
		/// </summary>
		WidgetMDI _widgetMdi;
		WidgetInfo _widgetInfo;
		PcscDriver _pcscDriver;
		FormMain _mainForm;
		Session session;

		public WidgetMain()
		{
            _widgetMdi = default(WidgetMDI);
			// Metadata is read from this assembly's type, and its Name later becomes the form
			// title.
			_widgetInfo = WidgetInfo.getDllInfo(GetType());
			_widgetInfo.HelpFile = "acr1251urtwhelpfile.chm";
			_widgetInfo.IsMultiLanguage = false;
		}

		public WidgetMDI WidgetContainer
		{
			set { _widgetMdi = value; }
		}

		public WidgetInfo Info
		{
			get { return _widgetInfo; }
		}

		public bool Load(params object[] args)
		{
			bool Result = true;
			String Message = String.Empty;

			_mainForm = new FormMain(this);
			WidgetForm form = _mainForm;
			
			// Connect to card
			_pcscDriver = new PcscDriver();
			// Only an argument whose exact runtime type is PcscDriver is adopted; a subclass would
			// not match. A supplied driver is used as-is, with no context established here.
			if (null != args && 0 < args.Length)
			{
				if (0 < args.Length)
				{
					//The passed first instance object is of type PcscDriver
					if (typeof(PcscDriver) == args[0].GetType())
					{
						_pcscDriver = (PcscDriver)args[0];
					}
				}
			}
			else
			{
				// With no arguments the widget creates and owns the driver, so it opens the
				// user-scope context itself.
				_pcscDriver.establishContext(SCARD_SCOPE.User);
			}

			//Notify Widget Loaded
			if (null != EventWidgetLoaded) EventWidgetLoaded(this, Result, Message);

			// Initialize Session
			if (Result)
			{
				// The session uses the chosen driver, and the main form serves as the notifier for
				// the error and information messages controllers raise.
				session = new Session(_pcscDriver);
				session.Notifier = _mainForm;

				// Assigning through UIPanel also sets the panel's Controller to the connection
				// controller; unlike the other panels, this one is not disabled.
				session.Controllers.Connection.UIPanel = _mainForm.UiConnectionPanel;

				session.Controllers.ControlTransmit.UiPanel = _mainForm.UiControlTransmitPanel;
				session.Controllers.ControlTransmit.UiPanel.Enabled = false;

				session.Controllers.DirectTransmit.UiPanel = _mainForm.UiDirectTransmitPanel;
				session.Controllers.DirectTransmit.UiPanel.Enabled = false;

				session.Controllers.DeviceSettings.UiPanel = _mainForm.UiDeviceSettingsPanel;
				session.Controllers.DeviceSettings.UiPanel.Enabled = false;

				session.Controllers.ApduTransmit.UiPanel = _mainForm.UiApduTransmitPanel;
				session.Controllers.ApduTransmit.UiPanel.Enabled = false;

                session.Controllers.NdefTool.UiPanel = _mainForm.UiNdefToolPanel;
                session.Controllers.NdefTool.UiPanel.Enabled = false;

                // All three transmit controllers send exported logs to NotifyExportLog, which
                // raises them to the host under the key "ExportLogFile".
                session.Controllers.ControlTransmit.EventOnExportLogs += new delEventOnExportLogs(NotifyExportLog);
                session.Controllers.DirectTransmit.EventOnExportLogs += new delEventOnExportLogs(NotifyExportLog);
                session.Controllers.ApduTransmit.EventOnExportLogs += new delEventOnExportLogs(NotifyExportLog);

                // Maximize Widget Inside an MDI
				_mainForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				// The control box is hidden and the layout set to fill for the MDI case; the
				// standalone branch below turns the control box back on.
				_mainForm.ControlBox = false;
				_mainForm.WidgetLayOutPosition = WidgetLayOuts.Fill;
				_mainForm.Text = _widgetInfo.Name;

				//Running inside an MDI host
				if(null != _widgetMdi)
				{
					_widgetMdi.WidgetAdd(ref form);
				}
                //Running on its own, show the form as a dialog
				else
				{
					_mainForm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
					_mainForm.ControlBox = true;
					// The form is modal here, so Load does not return until the standalone form is
					// closed.
					_mainForm.ShowDialog();
				}
			}

			return Result;
		}
		
		public bool Unload()
		{
			bool Result = true;
		
			// session and _mainForm are set only by Load, so Unload expects Load to have run
			// first.
			if( session.ActiveConnection != null )
			session.ActiveConnection.disconnect();

			_mainForm.Close();
			return Result;
		}

		private string AssemblyName
		{
			get
			{
				string StrAssemblyName = string.Empty;
				StrAssemblyName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
				return StrAssemblyName;
			}
		}

        private string AssemblyTitle
        {
            get
            {
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    System.Reflection.AssemblyTitleAttribute titleAttribute = (System.Reflection.AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                // Falls back to the file name of the assembly's CodeBase when the title attribute
                // is missing or empty.
                return System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        private string AssemblyVersion
        {
            get
            {
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        private string AssemblyDescription
        {
            get
            {
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((System.Reflection.AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        private string AssemblyGUID
        {
            get
            {
                object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Runtime.InteropServices.GuidAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((System.Runtime.InteropServices.GuidAttribute)attributes[0]).Value;
            }
        }

		private string AssemblyPath
		{
			get
			{
				String StrAssemblyPath = String.Empty;
				StrAssemblyPath = System.Reflection.Assembly.GetExecutingAssembly().Location.ToString();
				// A backslash is always appended, so a file name can be concatenated directly onto
				// the result.
				StrAssemblyPath = System.IO.Path.GetDirectoryName(StrAssemblyPath) + "\\";
				return StrAssemblyPath;
			}
		}

		public void NotifyWidgetLoaded(bool loadState,string message)
		{
			if (null != EventWidgetLoaded) EventWidgetLoaded(this,loadState,message);
		}

		public void NotifyWidgetUnloaded(params object[] args)
		{
			if (null != EventWidgetUnloaded) EventWidgetUnloaded(this, args);
		}

		public void NotifyWidgetUpdate(string key, params object[] args )
		{
			if (null != EventWidgetUpdate) EventWidgetUpdate(this, key,args);
		}

		public void NotifyCommandDescriptionChanged(string description)
		{
			// The fixed key "CommandDescription" tells the host which kind of update this is; the
			// description is passed as the single argument.
			if (null != EventWidgetUpdate) EventWidgetUpdate(this, "CommandDescription", description);
		}

		public void NotifyExportLog(string logs)
		{
			if (null != EventWidgetUpdate) EventWidgetUpdate(this, "ExportLogFile", logs);
		}
	}

}
