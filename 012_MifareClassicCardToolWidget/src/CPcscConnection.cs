/*
 * Shows a modal dialog where the user picks a PC/SC reader and share mode, then opens or reopens a
 * ConnectionPcsc with protocol T1 through the driver held by the Session passed in. Each public
 * method creates a fresh FormPcscConnection and stores it in formNewConnection, which
 * refreshReaderList and the two event handlers then use to fill the reader list and show errors.
 * getNewConnection keeps showing the dialog until a connect succeeds or the user declines, while
 * changeConnectionSettings shows it once for an existing connection. The handlers are attached
 * only around each connect or reconnect call, so failure messages reach the dialog that started
 * the attempt.
 */
using System;
using System.Text;
using System.Windows.Forms;

using RALNONO.SmartCardReader.Pcsc;

namespace MifareClassicCardToolWidget
{
    public class CPcscConnection
    {
        private PcscDriver driver;
        private Session session;
        private FormPcscConnection formNewConnection;

        public CPcscConnection(Session session)
        {
            this.session = session;
            this.driver = this.session.PcscDriver;
        }

        /// <summary>
        /// Precondition: formNewConnection must already exist, so this is only usable after one of
        /// the public methods has created the dialog. On a listing failure the error is shown, and
        /// whatever the failed call left in listOfReaders is still handed to the dialog.
        /// </summary>
        public void refreshReaderList()
        {
            string[] listOfReaders = null;
            int listOfReadersCount = 0;

            //
            // release and re-establishcontext needed
            // to detect the newly plugged in readers
            // and since winscard.dll caches the results of SCardListReaders
            //

            driver.releaseContext();
            driver.establishContext(SCARD_SCOPE.User);

            RALNONO.StatusInfo status = driver.listReaders(out listOfReaders, out listOfReadersCount);
            if (!status.IsSuccess)
            {
                string strError = string.Format(
                    "Failed to list readers." +
                    Environment.NewLine +
                    "[{0}] - {1}",
                    status.ReturnCode,
                    status.Description);
                formNewConnection.NotifyError(strError);
            }

            formNewConnection.ListOfReaders = listOfReaders;
        }

        public Connection getNewConnection()
        {
            ConnectionPcsc newConnection = null;
            bool bExecuteResult = false;

            // The form has to be created before refreshReaderList, because that method writes the
            // reader list and any error to formNewConnection.
            formNewConnection = new FormPcscConnection(this);

            refreshReaderList();

            formNewConnection.Text = "Connect to a PC/SC-compliant Contact Smart Card Reader";

            formNewConnection.SelectedShareMode = SCARD_SHARE_MODE.Shared;
            formNewConnection.IsNewConnection = true;

            while (true)
            {
                // ShowDialog blocks until the form closes, so UserResponse is read only after the
                // user has finished with the dialog.
                formNewConnection.ShowDialog();

                if (formNewConnection.UserResponse == USER_RESPONSE.Accept)
                {
                    newConnection = new ConnectionPcsc(session.PcscDriver);

                    // ConnectionPcsc.connect raises EventConnect whether it succeeds or fails.
                    // Subscribing only for this call lets a failure such as a missing card show up
                    // on the dialog, after which the loop opens it again.
                    newConnection.EventConnect += new delConnectionEvent(EventConnect);
                    bExecuteResult = newConnection.connect(
                        formNewConnection.SelectedReader,
                        formNewConnection.SelectedShareMode,
                        SCARD_PROTOCOL.T1);
                    newConnection.EventConnect -= new delConnectionEvent(EventConnect);

                    if (bExecuteResult)
                    {
                        break;
                    }

                    // connection failed, loop back to prompt for another connection
                }
                else
                {
                    // Any response other than Accept ends the loop, and the caller gets null
                    // rather than the last failed connection.
                    newConnection = null;
                    break;
                }
            }

            return newConnection;
        }

        public Connection changeConnectionSettings(Connection connectionToChange)
        {
            // Both casts throw InvalidCastException unless the connection is a ConnectionPcsc
            // whose reader is a PcscReader.
            ConnectionPcsc pcscConnection = (ConnectionPcsc)connectionToChange;
            PcscReader pcscReader = (PcscReader)pcscConnection.SmartCardReader;
            bool bExecuteResult = false;

            formNewConnection = new FormPcscConnection(this);

            formNewConnection.Text = "Change Share Mode";

            formNewConnection.SelectedShareMode = pcscReader.ShareMode;
            formNewConnection.IsNewConnection = false;
            // The current reader is preselected and IsNewConnection is false, so in this mode only
            // the share mode is changed.
            formNewConnection.SelectedReader = pcscConnection.SmartCardReader.ReaderName;

            while (true)
            {
                formNewConnection.ShowDialog();

                if (formNewConnection.UserResponse == USER_RESPONSE.Accept)
                {
                    pcscConnection.EventReconnect += new delConnectionEvent(EventReconnect);

                    bExecuteResult = pcscConnection.reconnect(
                        formNewConnection.SelectedShareMode,
                        SCARD_PROTOCOL.T1);

                    pcscConnection.EventReconnect -= new delConnectionEvent(EventReconnect);

                    // The loop always exits after one attempt, and the same connection object is
                    // returned. A failed reconnect is shown to the user only through
                    // EventReconnect.
                    break;
                }
                else
                {
                    break;
                }
            }
            return pcscConnection;
        }

        void EventConnect(Connection connection, RALNONO.StatusInfo returnStatus)
        {
            if (!returnStatus.IsSuccess)
            {
                StringBuilder strError = new StringBuilder();
                // On a failed connect ConnectionPcsc sets ConnectionName to the requested reader
                // name, so the message names the reader that was chosen.
                strError.AppendLine(string.Format("Failed to connect to {0}", connection.ConnectionName));
                strError.AppendLine();
                strError.AppendLine(string.Format("[{0}] - {1}", returnStatus.ReturnCode, returnStatus.Description));
                formNewConnection.NotifyError(strError.ToString());
            }
        }

        void EventReconnect(Connection connection, RALNONO.StatusInfo returnStatus)
        {
            if (!returnStatus.IsSuccess)
            {
                StringBuilder strError = new StringBuilder();
                strError.AppendLine(string.Format("Failed to change the connection settings of {0}", connection.ConnectionName));
                strError.AppendLine();
                strError.AppendLine(string.Format("[{0}] - {1}", returnStatus.ReturnCode, returnStatus.Description));
                formNewConnection.NotifyError(strError.ToString());
            }
        }
    }
}
