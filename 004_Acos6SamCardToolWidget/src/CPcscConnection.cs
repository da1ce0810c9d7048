using System;
using System.Collections.Generic;
using System.Text;

using RALNONO;
using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;

namespace Acos6SamCardToolWidget
{
    /// <summary>
    /// Connection to PCSC-compliant 
    /// contact smart card drivers 
    /// </summary>
    public class CPcscConnection
    {
        /// <summary>
        /// PC/SC driver
        /// </summary>
        private PcscDriver driver;

        /// <summary>
        /// Session
        /// </summary>
        private Session session;

        /// <summary>
        /// Form used to get input and display list of readers
        /// </summary>
        private FormNewPcscConnection formNewConnection;

        /// <summary>
        /// Localization Resource Manager
        /// </summary>
        private System.Resources.ResourceManager locRM;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session"></param>
        public CPcscConnection(Session session)
        {
            this.session = session;
            this.driver = this.session.PcscDriver;
            this.locRM = new System.Resources.ResourceManager("Acos6SamCardToolWidget.UIMessages", System.Reflection.Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// List connected PCSC readers
        /// </summary>
        public void RefreshReaderList()
        {
            // Here we show the list of PCSC readers
            String[] strReaders = null;
            int dwReaders = 0;

            // The context is released and re-established on every refresh so that readers attached
            // since the last call are listed; releasing first keeps only one context open at a
            // time.
            driver.releaseContext();
            driver.establishContext(SCARD_SCOPE.User);

            StatusInfo info = driver.listReaders(out strReaders, out dwReaders);

            // On failure the error is shown but the list is still assigned below, so the form
            // receives whatever the driver left in strReaders, which starts as null.
            if (!info.IsSuccess)
            {
                String sErrorMessage = String.Format((locRM.GetString("Failedtolistreaders") + Environment.NewLine + "[{0}] - {1}"), info.ReturnCode, info.Description);
                formNewConnection.NotifyError(sErrorMessage);
            }

            formNewConnection.ListOfReaders = strReaders;
        }

        /// <summary>
        /// Get valid connection settings
        /// </summary>
        /// <returns>A PCSC connection settings</returns>
        public Connection getNewConnection()
        {
            // If the connection fails, repeat until
            // the user cancels or the connection succeeds
            ConnectionPcsc connection = null;
            bool bConnected = false;
            // A new form is created per request, and the event handlers report errors through this
            // field, so it must be set before connecting.
            formNewConnection = new FormNewPcscConnection(this);
            RefreshReaderList();

            // Initialize form
            formNewConnection.Text = locRM.GetString("ConnecttoaPCSCcompliantContactSmartCardReader");
            // Defaults for a new connection are shared access and the T=0 protocol; changing
            // settings instead starts from the reader's current values.
            formNewConnection.SelectedShareMode = SCARD_SHARE_MODE.Shared;
            formNewConnection.SelectedProtocol = SCARD_PROTOCOL.T0;
            formNewConnection.IsNewConnection = true;

            // The dialog reopens after each failed connect, keeping the user's previous choices,
            // until a connect succeeds or the user cancels.
            do
            {
                // Show the Dialog
                formNewConnection.ShowDialog();

                // If the user pressed Connect
                if (formNewConnection.UserResponse == USER_RESPONSE.Accept)
                {
                    // Initialize a connection
                    connection = new ConnectionPcsc(this.session.PcscDriver);

                    // Register to connection event
                    // NOTE: We will just let this
                    // class handle the event
                    connection.EventConnected += new delConnectionOperation(EventConnected);

                    // Connect
                    bConnected = connection.connect(
                        formNewConnection.SelectedReader,
                        formNewConnection.SelectedShareMode,
                        formNewConnection.SelectedProtocol
                        );

                    // IMPORTANT!!!: UNREGISTER to connection event
                    connection.EventConnected -= new delConnectionOperation(EventConnected);

                    // A failed connect has already been reported by EventConnected while the
                    // handler was registered, so the loop only needs to show the dialog again.
                    if (bConnected)
                        break;
                }
                else
                {
                    // Cancelling discards any connection object from an earlier failed attempt, so
                    // callers receive null rather than an unconnected connection.
                    connection = null;
                    break;
                }
            } while (!bConnected);

            // Return the generated connection,
            // NULL if the user cancelled
            return connection;
        }

        /// <summary>
        /// Request contact smart card reader connection 
        /// settings to be used on existing connection
        /// </summary>
        /// <param name="connectionToChange">Connection to change</param>
        /// <returns>The connection whose settings were requested</returns>
        public Connection changeConnectionSettings(Connection connectionToChange)
        {
            // The cast throws if the connection is not a PC/SC one, and the reader must be a
            // PcscReader for ShareMode and Protocol to be read.
            ConnectionPcsc connection = (ConnectionPcsc)connectionToChange;
            PcscReader reader = (PcscReader)connection.SmartCardReader;
            bool bConnected = false;
            formNewConnection = new FormNewPcscConnection(this);

            formNewConnection.Text = locRM.GetString("ChangeconnectionSettings");
            formNewConnection.SelectedShareMode = reader.ShareMode;
            formNewConnection.SelectedProtocol = reader.Protocol;
            formNewConnection.IsNewConnection = false;
            formNewConnection.SelectedReader = connection.SmartCardReader.ReaderName;

            do
            {
                formNewConnection.ShowDialog();

                if (formNewConnection.UserResponse == USER_RESPONSE.Accept)
                {
                    // Reset connection
                    connection.EventReset += new delConnectionOperation(EventReset);

                    // Only share mode and protocol are changed; the reader itself stays the same,
                    // since reconnect is given no reader name.
                    bConnected = connection.reconnect(formNewConnection.SelectedShareMode, formNewConnection.SelectedProtocol);

                    connection.EventReset -= new delConnectionOperation(EventReset);

                    // Unlike getNewConnection, this loop always exits after one accepted attempt,
                    // so a failed reconnect returns the same connection after the error is
                    // reported.
                    break;
                }
                else break;
            } while (!bConnected);

            // The same object passed in is returned, whether the user accepted, cancelled or the
            // reconnect failed.
            return connection;
        }

        /// <summary>
        /// This is the handler method for the event 
        /// raised after connecting to a reader
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="info"></param>
        private void EventConnected(Connection connection, StatusInfo info)
        {
            // Only failures are reported; success is left to the caller, which checks the return
            // value of connect.
            if (!info.IsSuccess)
            {
                StringBuilder strb = new StringBuilder();
                strb.AppendLine(String.Format(locRM.GetString("Failedtoconnectto"), connection.ConnectionName));
                strb.AppendLine();
                strb.AppendLine(String.Format("[{0}] - {1}", info.ReturnCode, info.Description));

                formNewConnection.NotifyError(strb.ToString());
            }
        }

        /// <summary>
        /// This is the handler method for the event 
        /// raised after changing connection settings.
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="info"></param>
        private void EventReset(Connection connection, StatusInfo info)
        {
            // Only failures are reported; the message names the connection whose settings could
            // not be changed.
            if (!info.IsSuccess)
            {
                StringBuilder strb = new StringBuilder();
                strb.AppendLine(String.Format(locRM.GetString("Failedtochangetheconnectionsettingsof"), connection.ConnectionName));
                strb.AppendLine();
                strb.AppendLine(String.Format("[{0}] - {1}", info.ReturnCode, info.Description));

                formNewConnection.NotifyError(strb.ToString());
            }
        }
    }
}
