/*
 * Starts the tool and manages one widget session at a time. RunCardTool opens a PC/SC context,
 * creates the reader, card and widget plugin folders if missing, loads their libraries through
 * LibraryManager, then runs the main MDI form until it closes. OpenSession lets the user pick a
 * widget, hooks its load and update events and loads it with the current driver; CloseSession
 * unhooks and unloads it and replaces the driver with one on a fresh context. The widget's update
 * events supply the active card, which is shared with the APDU console controller. RunCardTool
 * must run first, since it sets mainForm and mainPcscDriver for every other method.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.Resources;
using System.Reflection;

using RALNONO;
using RALNONO.Gui;
using RALNONO.SmartCard;
using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;

namespace DalveVan
{
    public class ControllerCardTool
    {
        /// <summary>
        /// Folder scanned by LoadWidgetLibraries; RunCardTool creates it if it is missing.
        /// </summary>
        private string DLL_SOURCE_WIDGETS =
            AppDomain.CurrentDomain.BaseDirectory + "widgets";

        private string DLL_SOURCE_PCSC_READERS =
            AppDomain.CurrentDomain.BaseDirectory + "readers";

        private string DLL_SOURCE_CARDS =
            AppDomain.CurrentDomain.BaseDirectory + "cards";

        private String MUTEX_NAME = "RALNONOSmaRT";

        /// <summary>
        /// Every confirmation, warning, error and success message to the user goes through this.
        /// </summary>
        private INotifier notifier;

        private LibraryManager libMgr = LibraryManager.Instance;

        private WidgetManager widgetMgr;

        FormMdiCardTool mainForm;

        private Mutex mutex = null;

        /// <summary>
        /// Non-null while a session is open; ShowWidgetAbout, ShowWidgetHelpFile and ExportLogFile
        /// dereference it without checking.
        /// </summary>
        private Widget currentWidget = null;

        /// <summary>
        /// Set only by the widget's "SmartCard" update event; it stays null until the widget
        /// reports a card.
        /// </summary>
        private SmartCard activeCard;

        private PcscDriver mainPcscDriver;

        /// <summary>
        /// Created on the first ShowAPDUConsole call and reused afterwards; CloseSession unloads it
        /// but keeps the reference.
        /// </summary>
        private ControllerAPDUConsole controllerApduConsole = null;

        private ResourceManager localResource;

        public ControllerCardTool()
        {
            widgetMgr = WidgetManager.Instance;
            notifier = new NotifierGeneric();
            // UI strings come from the DalveVan.UIMessages resources, looked up for the UI culture
            // that Main sets before this constructor runs.
            localResource = new global::System.Resources.ResourceManager("DalveVan.UIMessages", global::System.Reflection.Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Returns false if no PC/SC context could be established or if startup throws. Otherwise
        /// it blocks in the message loop and returns true once the main form has closed.
        /// </summary>
        public bool RunCardTool()
        {
            try
            {
                // Initialize PCSC driver
                if (!InitializePcscDriver())
                    return false;

                // A successful call can still leave a zero handle; the tool then only warns and
                // carries on.
                if (mainPcscDriver.HContext == 0)
                {
                    notifier.NotifyWarning(localResource.GetString("Nocontextwasestablishedwiththesmartcardresourcemanager") + Environment.NewLine +
                        localResource.GetString("PCSCcompliantreaderswillnotbeavailableforuse"));
                }

                if (Directory.Exists(DLL_SOURCE_PCSC_READERS) == false)
                    Directory.CreateDirectory(DLL_SOURCE_PCSC_READERS);

                if (Directory.Exists(DLL_SOURCE_CARDS) == false)
                    Directory.CreateDirectory(DLL_SOURCE_CARDS);

                if (Directory.Exists(DLL_SOURCE_WIDGETS) == false)
                    Directory.CreateDirectory(DLL_SOURCE_WIDGETS);

                // Cards load first, then readers (which are given the driver), then widgets. An
                // exception from any of these reaches the catch below and ends the run with false.
                libMgr.LoadCardLibraries(DLL_SOURCE_CARDS);
                libMgr.LoadPcscReaderLibraries(DLL_SOURCE_PCSC_READERS, mainPcscDriver);
                libMgr.LoadWidgetLibraries(DLL_SOURCE_WIDGETS);

                mainForm = new FormMdiCardTool(this);
                mainForm.LoadedWidget = null;

                // Blocks until the main form closes.
                Application.Run(mainForm);
            }
            catch (Exception)
            {
                // The user sees one generic message; the exception's details are not shown.
                notifier.NotifyError(localResource.GetString("Thisapplicationhasencounteredanerror"));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks the user to confirm. On yes it releases the PC/SC context and closes the main form.
        /// The answer is returned, so a caller can tell whether the exit goes ahead.
        /// </summary>
        public bool TerminateCardTool()
        {
            bool isExit = false;

            isExit = notifier.AskYesNo(localResource.GetString("Areyousureyouwanttoexit"));

            if (isExit)
            {
                if (mainPcscDriver != null)
                    mainPcscDriver.releaseContext();

                // ToBeClosed is set before Close so the form's closing handler lets this close go
                // through rather than asking again. When that handler asked (close box), it has set
                // ToBeClosed already and its close is under way: a second Close inside it would
                // close the MDI children twice.
                if (!mainForm.ToBeClosed)
                {
                    mainForm.ToBeClosed = true;
                    mainForm.Close();
                }
            }

            return isExit;
        }

        /// <summary>
        /// If a session is open, CloseSession(false) asks to close it. If the user declines,
        /// currentWidget is still set and the next check returns, keeping the old session.
        /// </summary>
        public void OpenSession()
        {
            if (currentWidget != null)
                CloseSession(false);

            if (currentWidget != null)
                return;

            // Show dialog to load a new widget
            ControllerSession controllerSession = new ControllerSession(libMgr);
            // currentWidget comes back null if the user cancels the dialog.
            controllerSession.ShowNewSession(out currentWidget);

            if (currentWidget != null)
                mainForm.EnableCloseConnectionButton = true;

            // The APDU console stays disabled until the widget raises a "SmartCard" update.
            mainForm.EnableToolAPDUConsole = false;

            if (currentWidget != null)
            {
                bool isWidgetLoaded = false;

                // The container and handlers are set before Load, so events the widget raises
                // during Load reach this controller.
                currentWidget.WidgetToLoad.WidgetContainer = mainForm;
                currentWidget.WidgetToLoad.EventWidgetLoaded += EventHandler_EventWidgetLoaded;
                currentWidget.WidgetToLoad.EventWidgetUpdate += EventHandler_EventWidgetUpdate;

                isWidgetLoaded = currentWidget.WidgetToLoad.Load(mainPcscDriver);

                if (isWidgetLoaded)
                {
                    mainForm.LoadedWidget = currentWidget;

                    // Check if widget is not multi-language version and UI culture is not en-US
                    if (Thread.CurrentThread.CurrentUICulture.Name != "en-US")
                    {
                        if (currentWidget.WidgetToLoad.Info.IsMultiLanguage == false)
                        {
                            MessageBox.Show(currentWidget.WidgetToLoad.Info._name + " widget does not support Chinese Language",
                                currentWidget.WidgetToLoad.Info._name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    // On a failed load the handlers are detached and the session is cleared. The
                    // dialog then opens again, so this repeats until a widget loads or the user
                    // cancels and currentWidget stays null.
                    currentWidget.WidgetToLoad.EventWidgetLoaded -= EventHandler_EventWidgetLoaded;
                    currentWidget.WidgetToLoad.EventWidgetUpdate -= EventHandler_EventWidgetUpdate;

                    mainForm.LoadedWidget = null;
                    currentWidget = null;

                    OpenSession();
                }
            }
        }

        /// <summary>
        /// Does nothing if no session is open or if the user declines. isOpenNewSession chains
        /// straight into OpenSession; OpenSession itself passes false because it opens the next
        /// session on its own.
        /// </summary>
        public void CloseSession(bool isOpenNewSession)
        {
            if (currentWidget != null)
            {
                if (!notifier.AskYesNo(localResource.GetString("Areyousureyouwanttoclosethecurrentsession")))
                    return;

                // The old context is released and a new driver is made, so the next widget loads
                // against a fresh context.
                if (mainPcscDriver != null)
                    mainPcscDriver.releaseContext();

                InitializePcscDriver();

                if (mainPcscDriver.HContext == 0)
                {
                    notifier.NotifyWarning(localResource.GetString("Nocontextwasestablishedwiththesmartcardresourcemanager") + Environment.NewLine +
                        localResource.GetString("PCSCcompliantreaderswillnotbeavailableforuse"));
                }

                // The console is unloaded before the widget so that it drops its use of the card
                // first.
                if (controllerApduConsole != null)
                    controllerApduConsole.Unload();

                // Handlers are removed before Unload, so events the widget raises while unloading
                // no longer reach this controller.
                currentWidget.WidgetToLoad.EventWidgetLoaded -= EventHandler_EventWidgetLoaded;
                currentWidget.WidgetToLoad.EventWidgetUpdate -= EventHandler_EventWidgetUpdate;
                mainForm.EnableToolAPDUConsole = false;
                currentWidget.WidgetToLoad.Unload();
                currentWidget = null;

                mainForm.LoadedWidget = null;
                mainForm._widget = null;

                mainForm.EnableCloseConnectionButton = false;

                if(isOpenNewSession)
                    OpenSession();
            }
        }

        /// <summary>
        /// Creates the named mutex, owned by this thread from the start. It returns true only if
        /// this call created it, and false if a mutex with that name already existed.
        /// </summary>
        private bool CreateMutexLock(String mutexName)
        {
            bool createdNew = false;
            mutex = new Mutex(true, mutexName, out createdNew);
            return createdNew;
        }

        /// <summary>
        /// Replaces mainPcscDriver on each call and asks for a user-scope context. On failure it
        /// warns with the driver's description and return code and returns false, leaving the new,
        /// context-less driver in the field.
        /// </summary>
        private bool InitializePcscDriver()
        {
            mainPcscDriver = new PcscDriver();
            StatusInfo pcscConnectionResult = mainPcscDriver.establishContext(
                RALNONO.SmartCardReader.Pcsc.SCARD_SCOPE.User);
            if (!pcscConnectionResult.IsSuccess)
            {
                notifier.NotifyWarning(
                    localResource.GetString("RALNONOSmartCardandReaderToolencounteredanerror") + Environment.NewLine +
                    Environment.NewLine +
                    localResource.GetString("Failedtoestablishacontextwiththesmartcardresourcemanager") + Environment.NewLine +
                    localResource.GetString("PCSCcompliantreaderswillnotbeavailableforuse") + Environment.NewLine +
                    Environment.NewLine +
                    pcscConnectionResult.Description + "[" + pcscConnectionResult.ReturnCode + "]");
                return false;
            }
            return true;
        }

        public void ShowDESCalculator()
        {
            FormDESCalculator desCalculator = FormDESCalculator.Instance;

            // A null Instance is treated as a calculator that is already open.
            if (desCalculator == null)
            {
                MessageBox.Show(localResource.GetString("AninstanceofDESCalculatorisalreadyrunning"));
            }
            else
                desCalculator.Show(mainForm);
        }

        /// <summary>
        /// The form singleton works as in ShowDESCalculator. The console controller is reused
        /// between openings and bound to whichever form instance is current.
        /// </summary>
        public void ShowAPDUConsole()
        {
            FormAPDUConsole form = FormAPDUConsole.Instance;

            if (form == null)
            {
                MessageBox.Show(localResource.GetString("AninstanceofAPDUConsoleisalreadyrunning"));
            }
            else
            {
                form.Owner = mainForm;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.ShowInTaskbar = false;

                if (controllerApduConsole == null)
                    controllerApduConsole = new ControllerAPDUConsole(activeCard, form, notifier);
                else
                    controllerApduConsole.Form = form;

                form.Controller = controllerApduConsole;

                // Refreshed even when the controller is reused, so the console sees a card
                // reported since it was last shown.
                controllerApduConsole.ActiveCard = activeCard;

                form.Show();
            }
        }

        public void ShowHelpFile()
        {
            // Only the English file's existence is checked. Under a non-en-US culture the -CN file
            // is opened without a check.
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"dalvevanhelp.chm") == false)
                notifier.NotifyWarning(localResource.GetString("TheRALNONOSmartCardandReaderToolHelpfiledalvevanhelpchmismissing"));
            else
            {
                if (Thread.CurrentThread.CurrentUICulture.Name == "en-US")
                    Help.ShowHelp(
                    mainForm,
                    AppDomain.CurrentDomain.BaseDirectory + @"dalvevanhelp.chm");
                else
                    Help.ShowHelp(
                    mainForm,
                    AppDomain.CurrentDomain.BaseDirectory + @"dalvevanhelp-CN.chm");
            }
        }

        /// <summary>
        /// Requires an open session, since it reads the current widget's info. The form is shown
        /// modally.
        /// </summary>
        public void ShowWidgetAbout()
        {
            string strWidgetName;
            string strWidgetDescription;
            string strWidgetVersion;

            FormAboutWidget formAboutWidget;
            formAboutWidget = new FormAboutWidget();

            strWidgetName = currentWidget.WidgetToLoad.Info.Name;
            strWidgetDescription = currentWidget.WidgetToLoad.Info.Description;
            strWidgetVersion = currentWidget.WidgetToLoad.Info.Version;

            formAboutWidget.WidgetName = strWidgetName;
            formAboutWidget.WidgetDescription = strWidgetDescription;
            formAboutWidget.WidgetVersion = strWidgetVersion;

            formAboutWidget.ShowDialog();
        }

        public void ShowWidgetHelpFile()
        {
            // Plain string concatenation with no separator added, so FilePath must already end
            // with one.
            string helpFile = currentWidget.WidgetToLoad.Info.FilePath + currentWidget.WidgetToLoad.Info.HelpFile;

            if (File.Exists(helpFile) == false)
            {
                notifier.NotifyWarning(localResource.GetString("RALNONOSmartCardandReaderToolcannotfindthehelpfile") + helpFile);
            }
            else
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                // Shell execute opens the file with whatever application is registered for its
                // type.
                p.StartInfo.UseShellExecute = true;
                p.StartInfo.FileName = helpFile;
                p.Start();
            }
        }


        /// <summary>
        /// Requires an open session, because the dialog title, filter and log header use the
        /// widget's name.
        /// </summary>
        public void ExportLogFile(String logText)
        {
            string fileName = String.Empty;

            SaveFileDialog fileToSave = new SaveFileDialog();
            fileToSave.Title = localResource.GetString("Export") + currentWidget.WidgetToLoad.Info.Name + localResource.GetString("Log");
            fileToSave.Filter = currentWidget.WidgetToLoad.Info.Name + " log (*.txt) | *.txt";
            fileToSave.DefaultExt = "log";
            fileToSave.InitialDirectory = System.AppDomain.CurrentDomain.BaseDirectory;

            if (fileToSave.ShowDialog() == DialogResult.Cancel)
                return;

            fileName = fileToSave.FileName;

            StringBuilder logContent = new StringBuilder();
            // The header is the widget name, " - ", and the current time in the culture's full
            // date/time pattern, followed by a blank line and then the caller's text.
            logContent.AppendLine(String.Format("{0} - {1:F}", currentWidget.WidgetToLoad.Info.Name, DateTime.Now));
            logContent.AppendLine();
            logContent.AppendLine(logText);

            // The file is written as UTF-16 and overwrites any existing file.
            TextWriter tw = null;

            try
            {
                tw = new StreamWriter(fileName, false, System.Text.Encoding.Unicode);
                tw.Write(logContent.ToString());
                tw.Flush();
                notifier.NotifySuccess(localResource.GetString("Logfilesavedto") + fileName);
            }
            catch (Exception e)
            {
                notifier.NotifyError(localResource.GetString("Failedtosavelogfilein") + fileName + Environment.NewLine + Environment.NewLine + e.Message);
            }
            finally
            { if (tw != null) tw.Close(); }
        }

        /// <summary>
        /// Event for Widget library User Interface
        /// </summary>
        /// <param name="widget">Widget library User Interface</param>
        /// <param name="args">Widget load result: success flag, error message</param>
        void EventHandler_EventWidgetLoaded(IWidget widget, params object[] args)
        {
            // args[0] is the success flag, and args[1] the error text, read only when loading
            // failed. Null or empty args are ignored, and a successful load shows nothing.
            string initResult;
            if (args != null && args.Length > 0)
            {
                bool isSuccessInit = (bool)args[0];
                if (!isSuccessInit)
                {
                    initResult = String.Format(localResource.GetString("failedtoinitialize"), widget.Info.Name, args[1].ToString());
                    notifier.NotifyError(initResult);
                }
            }
        }

        /// <summary>
        /// Dispatches on key. "CommandDescription" sets the form's description text. "SmartCard"
        /// stores the card, or clears it when args is null, enables the console and passes the card
        /// to it. "ExportLogFile" saves args[0] as a log. Any other key is ignored.
        /// </summary>
        void EventHandler_EventWidgetUpdate(IWidget widget, String key, params object[] args)
        {
            if (key == "CommandDescription")
            {
                mainForm.CommandDescription = args[0].ToString();
            }
            else if (key == "SmartCard")
            {
                if (args != null)
                    activeCard = (SmartCard)args[0];
                else
                    activeCard = null;

                mainForm.EnableToolAPDUConsole = true;

                if (controllerApduConsole != null)
                    controllerApduConsole.ActiveCard = activeCard;
            }
            else if (key == "ExportLogFile")
            {
                ExportLogFile((string)args[0]);
            }
        }
    }
}
