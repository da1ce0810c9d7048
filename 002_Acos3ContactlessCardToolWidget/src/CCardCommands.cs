/*
 * Turns tool-menu actions into card operations: most public methods show a modal dialog and, only
 * if the user accepts, pass the chosen values to the Connection and log decoded results through
 * the shared logger. The Connection, logger and notifier are shared state set through properties
 * after construction. ActiveConnection must be assigned before any command runs, and Notifier
 * before clearCard or the byte-returning read overloads can report anything. Several dialogs
 * receive this instance, and the overloads and compute methods return values to callers instead of
 * logging them. Status words are tested as SW1 0x90 for success and 0x61 for pending response
 * data.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RALNONO.SmartCard.Acos3Combi;
using RALNONO.SmartCard;
using System.Security.Cryptography;

namespace Acos3ContactlessCardToolWidget
{
    public class CCardCommands
    {
        /// <summary>
        /// Looks up localized prompts and log labels by key from the UIMessages resources embedded
        /// in this assembly.
        /// </summary>
        System.Resources.ResourceManager localResource = new System.Resources.ResourceManager("Acos3ContactlessCardToolWidget.UIMessages", System.Reflection.Assembly.GetExecutingAssembly());
        #region Private Members

        private Connection _connection = null;
        private ILogger _logger = null;
        private FormNotifier _notifier = null;


        #endregion

        #region Constructors

        /// <summary>
        /// Leaves the connection and logger unset, so ActiveConnection must be assigned before any
        /// command method, or the first dereference throws NullReferenceException.
        /// </summary>
        public CCardCommands()
        {
            _connection = null;
            _logger = null;
        }

        #endregion

        #region Properties

        public Connection ActiveConnection
        {
            set
            {
                // Setting the connection also replaces the logger with the connection's own,
                // overwriting any logger assigned earlier. Assigning null throws here when Logger
                // is read.
                _connection = value;
                _logger = _connection.Logger;
            }
        }

        public ILogger Logger
        {
            get { return _logger; }
            set { _logger = value; }
        }

        public FormNotifier Notifier
        {
            set { _notifier = value; }
        }

        #endregion

        #region ToolManager Commands

        #region getCardUid

        /// <summary>
        /// The UID out value is discarded; this method neither logs nor returns it.
        /// </summary>
        public void getCardUid()
        {
            byte[] uid;
            _connection.getCardSerialNumber(out uid);
        }

        #endregion

        #region getCardVersion

        public void getCardVersion()
        {
            byte[] version;
            _connection.getCardVersion(out version);
        }

        #endregion

        #region getEepromSize

        public void getEepromSize()
        {
            int size = 0;
            _connection.getCardEepromSize(out size);
        }

        #endregion

        #region clearCard

        /// <summary>
        /// Asks up to two questions: first to confirm the clear, then, if the issuer code has not
        /// been submitted on this connection, whether to submit it now. Answering No to either
        /// returns before any clear command is sent.
        /// </summary>
        public void clearCard()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(localResource.GetString("Thiscommandwillattempttoclearthecardsdatasecuritycodesandauthenticationkeys"));
            sb.AppendLine();
            sb.AppendLine(localResource.GetString("Areyousureyouwanttoclearthecard"));

            if (_notifier.AskYesNoQuestion(sb.ToString()) == USER_RESPONSE.No)
                return;

            if (!_connection.IsSubmittedIssuerCode)
            {
                sb = new StringBuilder();
                sb.AppendLine(localResource.GetString("ItisrequiredtosubmittheIssuerCodeICforthiscommandtocompletesuccessfully"));
                sb.AppendLine();
                sb.AppendLine(localResource.GetString("Doyouwishtocontinue"));
                if (_notifier.AskYesNoQuestion(sb.ToString()) == USER_RESPONSE.Yes)
                    submitCode();
                else
                    return;
            }

            // Reached after the confirmations, and after the submit-code dialog closes when that
            // path was taken.
            Apdu apdu = _connection.clearCard();
        }

        #endregion

        #region selectFile

        public void selectFile()
        {
            FormSelectFile form = new FormSelectFile();
            form.ShowDialog();

            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                Apdu apdu = _connection.selectFile(form.SelectedFileID);
                // SW1 0x91 is handled as a select whose SW2 holds the file's record number in the
                // management file, logged together with both file ID bytes; any other status logs
                // nothing here.
                if (apdu.Response.SW.SW1 == 0x91)
	                    _logger.writeLine(localResource.GetString("TheUserFileDefinitionBlockoffile")+ form.SelectedFileID.Msb.ToString("X2") + " " + form.SelectedFileID.Lsb.ToString("X2") + ") " + localResource.GetString("isrecord") + apdu.Response.SW.SW2.ToString() + localResource.GetString("intheUserFileManagementFile"), LOG_MESSAGE_TYPE.Information);
            }
        }

        #endregion

        #region readRecord

        public void readRecord()
        {
            FormReadRecord form = new FormReadRecord();
            form.ShowDialog();

            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                Byte[] data;
                Apdu apdu = _connection.readRecord(form.SelectedRecordNo, form.SelectedOffset, form.SelectedLength, out data);
                // The ASCII text is logged only when the card reports success and the checkbox was
                // ticked.
                if (apdu.Response.SW.Success)
                {
                    if (form.SelectedShowInAscii)
                    {
                        _logger.write("ASCII: " + RALNONO.Utilities.Utilities.hexToAscii(data, 0, data.Length), LOG_MESSAGE_TYPE.Information);
                        _logger.writeLine();
                    }
                }
            }
        }

        /// <summary>
        /// Non-interactive read: returns the bytes on success, or null after showing an error
        /// through the notifier, so callers must check for null.
        /// </summary>
        public byte[] readRecord(byte recordNo, byte offset, byte length)
        {
            Byte[] data = null;
            Apdu apdu = _connection.readRecord(recordNo, offset, length, out data);
            if (!apdu.Response.SW.Success)
            {
                data = null;
                _notifier.NotifyError(localResource.GetString("ReadrecordfailedPleaseseelogsforinformation"));
            }
            return data;
        }

        #endregion

        #region writeRecord

        public void writeRecord()
        {
            FormWriteRecord form = new FormWriteRecord(this);
            form.ShowDialog();

            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                Apdu apdu = _connection.writeRecord(form.SelectedRecordNo, form.SelectedOffset, form.SelectedLength, form.SelectedData);
            }
        }

        #endregion

        #region readBinary

        public void readBinary()
        {
            FormReadBinary form = new FormReadBinary();
            form.ShowDialog();

            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                Byte[] data;
                Apdu apdu = _connection.readBinary(form.SelectedOffsetHigh, form.SelectedOffsetLow, form.SelectedLength, out data);
                if (apdu.Response.SW.Success)
                {
                    if (form.SelectedShowInAscii)
                    {
                        _logger.write("ASCII: " + RALNONO.Utilities.Utilities.hexToAscii(data, 0, data.Length), LOG_MESSAGE_TYPE.Information);
                        _logger.writeLine();
                    }
                }
            }
        }

        /// <summary>
        /// Same contract as the readRecord overload, with the offset given as separate high and low
        /// bytes.
        /// </summary>
        public byte[] readBinary(byte highoffset, byte lowoffset, byte length)
        {
            Byte[] data = null;
             Apdu apdu = _connection.readBinary(highoffset, lowoffset, length, out data);
             if (!apdu.Response.SW.Success)
             {
                 data = null;
                 _notifier.NotifyError(localResource.GetString("ReadbinaryfailedPleaseseelogsforinformation"));
             }
             return data;
        }

        #endregion

        #region writeBinary

        public void writeBinary()
        {
            FormWriteBinary form = new FormWriteBinary(this);
            form.ShowDialog();

            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                Apdu apdu = _connection.writeBinary(form.SelectedHighOffset, form.SelectedLowOffset, form.SelectedLength, form.SelectedData);
            }
        }

        #endregion

        #region submitCode

        /// <summary>
        /// Returns true only when the user accepts and the card answers with SW1 0x90; cancelling
        /// or any other status yields false.
        /// </summary>
        public bool submitCode()
        {
            FormSubmitCode form = new FormSubmitCode();
            form.ShowDialog();

            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                Apdu apdu = _connection.submitCode(form.SelectedCodeType, form.SelectedCode);
                if (apdu.Response.SW.SW1 == 0x90)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region changePIN

        public void changePIN()
        {
            FormChangePIN form = new FormChangePIN();
            form.ShowDialog();

            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                Apdu apdu = _connection.changePin(form.SelectedNewPIN);
            }
        }

        #endregion

        #region startSession
        /// <summary>
        /// Returns the card's challenge bytes, or null when the status is not a success.
        /// </summary>
        public byte[] startSession()
        {
            Byte[] cardChallenge;
            Apdu apdu = _connection.startSession(out cardChallenge);

            if (!apdu.Response.SW.Success)
                cardChallenge = null;

            return cardChallenge;
        }
        #endregion

        #region authenticate

        public void authenticate()
        {
            FormAuthenticate form = new FormAuthenticate(this);
            form.ShowDialog();

            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                Byte[] terminalChallenge;
                Apdu apdu = _connection.authenticate(form.SelectedEncryptedData, form.SelectedTerminalRandomNumber, out terminalChallenge);

                // The terminal challenge returned by the card is logged only when SW1 is 0x90.
                if (apdu.Response.SW.SW1 == 0x90)
                    _logger.writeLine("Data: " + RALNONO.Utilities.Utilities.hexToString(terminalChallenge), LOG_MESSAGE_TYPE.Information);
            }
        }

        #endregion

        #region getResponse

        public void getResponse()
        {
            FormGetResponse form = new FormGetResponse();
            form.ShowDialog();

            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                Byte[] data;
                Apdu apdu = _connection.getResponse(form.SelectedLength, out data);

                if (apdu.Response.SW.Success)
                    _logger.writeLine(localResource.GetString("Data") + RALNONO.Utilities.Utilities.hexToString(data), LOG_MESSAGE_TYPE.Information);
            }
        }

        #endregion

        #region inquireAccount

        /// <summary>
        /// Returns a default-constructed record when the dialog is cancelled or the inquiry fails,
        /// and a record parsed from the card's reply otherwise.
        /// </summary>
        public Acos3InquireAccountData inquireAccount()
        {
            Byte[] inquireAccountParam;
            Acos3InquireAccountData record;
            record = new Acos3InquireAccountData();

            FormInquireAccount form = new FormInquireAccount();
            form.ShowDialog();

            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                Apdu apdu = _connection.inquireAccount(form.SelectedKeyNo, form.SelectedReferenceData, out inquireAccountParam);

                // SW1 0x61 means reply data is waiting on the card and SW2 gives its length, so a
                // GET RESPONSE of that length replaces both the status and the buffer before the
                // success check.
                if (apdu.Response.SW.SW1 == 0x61)
                {
                    apdu = _connection.getResponse(apdu.Response.SW.SW2, out inquireAccountParam);
                }

                if (apdu.Response.SW.Success)
                {
                    record = new Acos3InquireAccountData(inquireAccountParam);
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("MAC: " + RALNONO.Utilities.Utilities.hexToString(record.MAC));
                    sb.AppendLine(localResource.GetString("TransactionType") + record.TransactionType + " (0x" + ((Byte)record.TransactionType).ToString("X2") + ")");
                    sb.AppendLine(localResource.GetString("Balance") + RALNONO.Utilities.Utilities.hexToString(record.Balance));
                    sb.AppendLine("ATREF: " + RALNONO.Utilities.Utilities.hexToString(record.ATREF));
                    sb.AppendLine(localResource.GetString("MaxBalance") + RALNONO.Utilities.Utilities.hexToString(record.MaximumBalance));
                    sb.AppendLine("TTREF-C: " + RALNONO.Utilities.Utilities.hexToString(record.TTREFC));
                    sb.AppendLine("TTREF-D: " + RALNONO.Utilities.Utilities.hexToString(record.TTREFD));

                    _logger.write(sb.ToString(), LOG_MESSAGE_TYPE.Information);
                }
            }
            return record;
        }

        #endregion

        #region credit

        public void credit()
        {
            FormCredit form = new FormCredit(this);
            form.ShowDialog();

            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                // Call the Api
                Apdu apdu = _connection.credit(form.SelectedMAC, form.SelectedAmount, form.SelectedTTREFC);
                if (apdu.Response.SW.Success)
                {
                    // Turns the 3-byte big-endian amount into a number: the bytes fill positions 1
                    // to 3 of a 4-byte buffer, and reversing lets BitConverter read it on a
                    // little-endian machine. Example: 00 01 2C becomes 00 00 01 2C, reversed 2C 01
                    // 00 00, read as 0x12C = 300. SelectedAmount must hold at least three bytes or
                    // Array.Copy throws.
                    Byte[] hamount = new Byte[4];
                    Array.Copy(form.SelectedAmount, 0, hamount, 1, 3);
                    Array.Reverse(hamount);
                    UInt32 mamount = BitConverter.ToUInt32(hamount, 0);
                    _logger.writeLine(localResource.GetString("Amount") + mamount.ToString() + localResource.GetString("creditedtoaccount"), LOG_MESSAGE_TYPE.Information);
                }
            }
        }

        #endregion

        #region debit

        public void debit()
        {
            FormDebit form = new FormDebit(this);
            form.ShowDialog();

            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                // Call the Api
                Byte[] cert;
                Apdu apdu = _connection.debit(form.SelectedMAC, form.SelectedAmount, form.SelectedTTREFD, form.SelectedGenerateCertificate, out cert);
                if (apdu.Response.SW.Success)
                {
                    // Same 3-byte amount decoding as in credit; for example 00 00 64 is logged as
                    // 100.
                    Byte[] hamount = new Byte[4];
                    Array.Copy(form.SelectedAmount, 0, hamount, 1, 3);
                    Array.Reverse(hamount);
                    UInt32 mamount = BitConverter.ToUInt32(hamount, 0);
                    _logger.writeLine(localResource.GetString("Amount") + mamount.ToString() + localResource.GetString("debitedfromaccount"), LOG_MESSAGE_TYPE.Information);

                    // The certificate is handled only when the user asked for one. If SW1 is 0x61,
                    // it is fetched with GET RESPONSE using SW2 as the length, and the new status
                    // decides whether it is logged.
                    if (form.SelectedGenerateCertificate)
                    {
                        if (apdu.Response.SW.SW1 == 0x61)
                            apdu = _connection.getResponse(apdu.Response.SW.SW2, out cert);

                        if (apdu.Response.SW.Success)
                        {
                            _logger.writeLine(localResource.GetString("DebitCertificate") + RALNONO.Utilities.Utilities.hexToString(cert), LOG_MESSAGE_TYPE.Information);
                        }
                    }
                }
            }
        }

        #endregion

        #region revokeDebit

        public void revokeDebit()
        {
            FormRevokeDebit form = new FormRevokeDebit(this);
            form.ShowDialog();

            if (form.UserResponse == USER_RESPONSE.Accept)
            {
                // Call the Api
                Apdu apdu = _connection.revokeDebit(form.SelectedMAC);
            }
        }

        #endregion

        #region computeCreditMAC

        /// <summary>
        /// Passes straight through to the Connection's credit MAC calculation; the incremented
        /// ATREF comes back through the out parameter.
        /// </summary>
        public Byte[] computeCreditMAC(Byte[] amount, Byte[] ttrefC, Byte[] atref, Byte[] creditKey, ENCRYPTION_ALGORITHM algo, out Byte[] incrementedATREF)
        {
            Byte[] mac = _connection.calculateCreditMAC(amount, ttrefC, atref, creditKey, algo, out incrementedATREF);
            return mac;
        }

        #endregion

        #region computeDebitMAC

        /// <summary>
        /// Same pass-through as computeCreditMAC, using the debit reference and debit key.
        /// </summary>
        public Byte[] computeDebitMAC(Byte[] amount, Byte[] ttrefD, Byte[] atref, Byte[] debitKey, ENCRYPTION_ALGORITHM algo, out Byte[] incrementedATREF)
        {
            Byte[] mac = _connection.calculateDebitMAC(amount, ttrefD, atref, debitKey, algo, out incrementedATREF);
            return mac;
        }

        #endregion

        #region computeRevokeDebitMAC

        /// <summary>
        /// Same pass-through as computeCreditMAC, using the debit reference and revoke-debit key.
        /// </summary>
        public Byte[] computeRevokeDebitMAC(Byte[] amount, Byte[] ttrefD, Byte[] atref, Byte[] revokeDebitKey, ENCRYPTION_ALGORITHM algo, out Byte[] incrementedATREF)
        {
            Byte[] mac = _connection.calculateRevokeDebitMAC(amount, ttrefD, atref, revokeDebitKey, algo, out incrementedATREF);
            return mac;
        }

        #endregion

        #region encryptForAuthenticate

        /// <summary>
        /// Encrypts the card challenge with the terminal key in ECB mode. DES selects single DES,
        /// and every other algorithm value takes the triple-DES branch.
        /// </summary>
        public Byte[] encryptForAuthenticate(ENCRYPTION_ALGORITHM algorithm, Byte[] cardChallenge, Byte[] terminalKey)
        {
            Byte[] encryptedData = null;

            if (algorithm == ENCRYPTION_ALGORITHM.DES)
                encryptedData = RALNONO.Utilities.Utilities.encryptDes(cardChallenge, terminalKey, 8, CipherMode.ECB);
            else
                encryptedData = RALNONO.Utilities.Utilities.encrypt3Des(cardChallenge, terminalKey, 8, CipherMode.ECB, 8);

            return encryptedData;
        }

        #endregion

        #endregion
    }
}
