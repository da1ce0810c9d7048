/*
 * Runs the dialogs that open or reconfigure a PC/SC reader connection, using the driver held by
 * the shared session. getNewConnection and changeConnectionSettings each build a fresh
 * FormNewPcscConnection, store it in a field, preset its choices and show it modally.
 * RefreshReaderList and the two event handlers write reader lists and error text into that stored
 * form, so they need one of those two methods to have created it first. Connect and reset results
 * reach the form through handlers that are attached only for the length of the call.
 */
using System;
using RALNONO.SmartCardReader;

namespace Acos3ContactlessCardToolWidget
{
    public class CPcscConnection
    {
        private RALNONO.SmartCardReader.Pcsc.PcscDriver driver;
        private Session session;
        /// <summary>
        /// Replaced by each dialog method and null until the first one runs; errors always go to
        /// the form created most recently.
        /// </summary>
        private FormNewPcscConnection formNewConnection;
        private System.Resources.ResourceManager localResource = new System.Resources.ResourceManager("Acos3ContactlessCardToolWidget.UIMessages", System.Reflection.Assembly.GetExecutingAssembly());



        public CPcscConnection(Session session)
        {
            this.session = session;
            this.driver = this.session.PcscDriver;
        }



        public void RefreshReaderList()
        {
            String[] readers; 
            int count = 0;
            // Release context before re-establishing
            driver.releaseContext();
            driver.establishContext(RALNONO.SmartCardReader.Pcsc.SCARD_SCOPE.User);
            RALNONO.StatusInfo returnStatus = driver.listReaders(out readers, out count);
            if (!returnStatus.IsSuccess)
            {
                // Message layout is the localized prefix, a newline, then "[code] - description"
                // taken from the driver's status.
                string errorMessage = string.Format(this.localResource.GetString("Failedtolistreaders") + Environment.NewLine + "[{0}] - {1}", returnStatus.ReturnCode, returnStatus.Description);
                formNewConnection.NotifyError(errorMessage);
            }

            // Runs after a failed listing too, so the form gets whatever listReaders left in
            // readers.
            formNewConnection.ListOfReaders = readers;
        }



        /// Creates a new connection object.
        public Connection getNewConnection()
        {
            ConnectionPcsc connection = null;
            bool returnStatus = false;

            // The form must exist before RefreshReaderList, which writes the reader list into it.
            formNewConnection = new FormNewPcscConnection(this);
            RefreshReaderList();

            formNewConnection.Text = localResource.GetString("ConnecttoaPCSCcompliantContactSmartCardReader");
            // New connections start out proposing shared access and the T0 protocol.
            formNewConnection.SelectedShareMode = RALNONO.SmartCardReader.Pcsc.SCARD_SHARE_MODE.Shared;
            formNewConnection.SelectedProtocol = RALNONO.SmartCardReader.Pcsc.SCARD_PROTOCOL.T0;
            formNewConnection.IsNewConnection = true;

            // Accepting with a failed connect reopens the dialog after EventConnected has already
            // shown the error. Cancelling returns null, so the caller gets either a connected
            // object or null.
            while (true)
            {
                formNewConnection.ShowDialog();
                if (formNewConnection.UserResponse == USER_RESPONSE.Accept)
                {
                    connection = new ConnectionPcsc(this.session.PcscDriver);
                    // The handler is attached only around connect, so failures are reported on
                    // this dialog. Removing a new delegate instance works because delegates
                    // compare by target and method.
                    connection.EventConnected += new delConnectionOperation(this.EventConnected);
                    returnStatus = connection.connect(formNewConnection.SelectedReader,
                        formNewConnection.SelectedShareMode, formNewConnection.SelectedProtocol);
                    connection.EventConnected -= new delConnectionOperation(this.EventConnected);

                    if (returnStatus)
                    {
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }
                else
                {
                    connection = null;
                    break;
                }
            }
            return connection;
        }



        /// Change the connection settings of the inputted connection object.
        public Connection changeConnectionSettings(Connection connectionToChange)
        {
            // First, cast the Connection object to ConnectionPcsc so that we can get its reader settings
            ConnectionPcsc connection = (ConnectionPcsc)connectionToChange;
            // Both casts throw InvalidCastException unless the connection is a ConnectionPcsc
            // whose reader is a PcscReader.
            RALNONO.SmartCardReader.Pcsc.PcscReader cardReader = (RALNONO.SmartCardReader.Pcsc.PcscReader)connection.SmartCardReader;

            bool returnStatus = false;

            formNewConnection = new FormNewPcscConnection(this);

            formNewConnection.Text = localResource.GetString("Changeconnectionsettings");
            formNewConnection.SelectedShareMode = cardReader.ShareMode;
            formNewConnection.SelectedProtocol = cardReader.Protocol;
            formNewConnection.IsNewConnection = false;
            formNewConnection.SelectedReader = connection.SmartCardReader.ReaderName;

            // Both branches leave the loop on the first pass.
            while (true)
            {
                formNewConnection.ShowDialog();
                if (formNewConnection.UserResponse == USER_RESPONSE.Accept)
                {
                    connection.EventReset += new delConnectionOperation(this.EventReset);
                    returnStatus = connection.reset(formNewConnection.SelectedShareMode, formNewConnection.SelectedProtocol);
                    connection.EventReset -= new delConnectionOperation(this.EventReset);

                    break;
                }
                else
                {
                    break;
                }
            }
            // The same object is returned whether the user accepted or cancelled and whatever
            // reset returned; a failed reset shows up only through EventReset.
            return connection;
        }



        // Event handle for connection operation completion
        private void EventConnected(Connection connection, RALNONO.StatusInfo returnStatus)
        {
            // For example, a failed connect shows the localized "failed to connect" line with
            // ConnectionName filled in, a blank line, then the code and description.
            if (!returnStatus.IsSuccess)
            {
                System.Text.StringBuilder messageBuilder = new System.Text.StringBuilder();
                messageBuilder.AppendLine(string.Format(localResource.GetString("Failedtoconnectto0"), connection.ConnectionName));
                messageBuilder.AppendLine();
                messageBuilder.AppendLine(string.Format("[{0}] - {1}", returnStatus.ReturnCode, returnStatus.Description));

                formNewConnection.NotifyError(messageBuilder.ToString());
            }
        }



        // Event handle for connection operation completion
        private void EventReset(Connection connection, RALNONO.StatusInfo returnStatus)
        {
            // Same message layout as EventConnected, but with the text for failing to change
            // connection settings.
            if (!returnStatus.IsSuccess)
            {
                System.Text.StringBuilder messageBuilder = new System.Text.StringBuilder();
                messageBuilder.AppendLine(string.Format(localResource.GetString("Failedtochangetheconnectionsettingsof0"), connection.ConnectionName));
                messageBuilder.AppendLine();
                messageBuilder.AppendLine(string.Format("[{0}] - {1}", returnStatus.ReturnCode, returnStatus.Description));

                formNewConnection.NotifyError(messageBuilder.ToString());
            }
        }
    }
}
