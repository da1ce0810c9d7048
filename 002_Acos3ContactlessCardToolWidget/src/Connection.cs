using System.Linq;
using System.Text;
using System.Resources;
using System.Reflection;

using RALNONO.SmartCard.Acos3Combi;
using RALNONO.SmartCard;
using RALNONO.SmartCardReader;
using RALNONO;
using RALNONO.Utilities;

namespace Acos3ContactlessCardToolWidget
{
    /// <summary>
    /// An object that manages the connection to a contactless card. It inherits the Acos3Combi object.
    /// </summary>
    public abstract class Connection : Acos3Combi
    {
        /// <summary>
        /// The name of the card reader that is connected to the card.
        /// </summary>
        protected string _connectionName;

        /// <summary>
        /// The logger that logs the communication with the card.
        /// </summary>
        protected ILogger _logger;

        /// <summary>
        /// Event triggered after connecting to the card.
        /// </summary>
        public event delConnectionOperation EventConnected;

        /// <summary>
        /// Event triggered after a reset.
        /// </summary>
        public event delConnectionOperation EventReset;

        /// <summary>
        /// Event triggered after disconnecting from the card.
        /// </summary>
        public event delConnectionOperation  EventDisconnected;

        /// <summary>
        /// Event triggered after the file system is updated.
        /// </summary>
        public event delConnectionFileSystemUpdated EventFileSystemUpdated;

        /// <summary>
        /// Event triggered after a file is selected.
        /// </summary>
        public event delFileSelected EventFileSelected;

        /// <summary>
        /// Event triggered after a file record is updated.
        /// </summary>
        public event delFileRecordUpdated EventFileRecordUpdated;

        /// <summary>
        /// The status of the last connection operation.
        /// </summary>
        protected StatusInfo _lastReturnStatus;

        /// <summary>
        /// The status word from the APDU response of the last operation.
        /// </summary>
        protected SWStatus _lastSWStatus;

        /// <summary>
        /// The resource where all application messages reside during runtime.
        /// </summary>
        ResourceManager localResource = new ResourceManager("Acos3ContactlessCardToolWidget.UIMessages", Assembly.GetExecutingAssembly());

        /// <summary>
        /// The last command processed by the card.
        /// </summary>
        protected string _currentCommand;

        /// <summary>
        /// The file system of the card.
        /// </summary>
        protected Acos3FileSystem _fileSystem;

        /// <summary>
        /// Initializes an instance of the Connection class using default values.
        /// </summary>
        public Connection()
        {
            _connectionName = string.Empty;
            // The logger starts as null, and every card command writes to it without a check, so
            // Logger must be set before any command is sent.
            _logger = null;
            _fileSystem = null;
            _icCodeSubmitted = false;           
            // File 00 00 stands for "nothing selected yet". Its high byte is not 0xFF, so
            // writeRecord will not touch the cached file system until a real file has been
            // selected.
            _selectedFile = new Acos3FileId((byte)0x00, (byte)0x00);
        }

        /// <summary>
        /// Gets the name of the card reader that is connected to the card.
        /// </summary>
        public string  ConnectionName
        {
            get { return _connectionName; }
        }
               
        /// <summary>
        /// Gets/sets the logger used by this object.
        /// </summary>
        public ILogger Logger
        {
            get { return _logger; }
            set { _logger = value; }
        }

        /// <summary>
        /// Gets the value indicating whether or not the issuer code has been submitted.
        /// </summary>
        public bool IsSubmittedIssuerCode
        {
            get { return _icCodeSubmitted; }
        }

        /// <summary>
        /// Gets/sets the file system of the card.
        /// </summary>
        public Acos3FileSystem FileSystem
        {
            get { return _fileSystem; }
            set 
            { 
                // Setting this attaches the file system to this connection. Setting it to null
                // throws on the next line, so use clearCard to drop it instead.
                _fileSystem = value;
                _fileSystem.Acos3 = this;
                if (EventFileSystemUpdated != null)
                    EventFileSystemUpdated(this);
            }
        }

        /// <summary>
        /// Gets the serial number of the card.
        /// </summary>
        /// <param name="cardSerialNumber">The variable where the serial number will be saved, if successful.</param>
        /// <returns>The return code of the operation.</returns>
        public override Apdu getCardSerialNumber(out byte[] cardSerialNumber)
        {
            Apdu apdu = base.getCardSerialNumber(out cardSerialNumber);
            ((TransmitCommand)apdu.Command).Description = localResource.GetString("GetCardSerialNumber");
            _logger.write(apdu);            
            if (apdu.Response.SW.Success)
            {
                byte[] data = cardSerialNumber;
                // The serial number is written to the log as hexadecimal text.
                _logger.write(localResource.GetString("CardSerialNumber") + Utilities.hexToString(data), LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }

        /// <summary>
        /// Gets the IC information of the card.
        /// </summary>
        /// <param name="cardVersion">The IC information of the card.</param>
        /// <returns>The return code of the operation.</returns>
        public override Apdu getCardVersion(out byte[] cardVersion)
        {
            Apdu apdu = base.getCardVersion(out cardVersion);
            ((TransmitCommand)apdu.Command).Description = localResource.GetString("GetCardVersion");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                byte[] data = cardVersion;
                // The first four bytes are shown as text and bytes 4 to 7 as numbers, so a
                // successful response needs at least eight bytes. A shorter one would throw here.
                string display = Utilities.hexToAscii(data, 0, 4);
                display = string.Format(localResource.GetString("CardVersion"),
                    display, data[4], data[5], data[6], data[7]);
                _logger.write(display, LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }

        /// <summary>
        /// Gets the EEPROM size of the card.
        /// </summary>
        /// <param name="eepromSize">The EEPROM size of the card.</param>
        /// <returns>The return code of the operation.</returns>
        public override Apdu getCardEepromSize(out int eepromSize)
        {
            Apdu apdu = base.getCardEepromSize(out eepromSize);
            ((TransmitCommand)apdu.Command).Description = localResource.GetString("GetEEPROMSize");
            _logger.write(apdu);
            // Success is judged by a nonzero size rather than by the status word, so a failed read
            // that leaves the size at zero logs only the raw exchange.
            if (eepromSize != 0)
            {
                _logger.write(localResource.GetString("CardEEPROMSize") + eepromSize.ToString() + " KB", LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }

        /// <summary>
        /// Clears the card and resets the file system and issuer code state.
        /// </summary>
        /// <returns>The return code of the operation.</returns>
        public override Apdu clearCard()
        {
            Apdu apdu = base.clearCard();
            ((TransmitCommand)apdu.Command).Description = localResource.GetString("ClearCard");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                // A cleared card no longer has the file system or issuer code state it had before,
                // so both are dropped and listeners are told the file system changed. FileSystem
                // is null after this until it is set again.
                _fileSystem = null;
                _icCodeSubmitted = false;
                if (EventFileSystemUpdated != null)
                    EventFileSystemUpdated(this);
                _logger.write(localResource.GetString("Cardiscleared"), LOG_MESSAGE_TYPE.Information);
            }
            else
            {
                _logger.write(localResource.GetString("Clearcardfailed"), LOG_MESSAGE_TYPE.Error);
            }
            _logger.writeLine();    
            return apdu;
        }

        /// <summary>
        /// Selects the elementary file specified by the File Identifier.
        /// </summary>
        /// <param name="fid">The File Identifier of the file to select</param>
        /// <returns>The return code of the operation.</returns>
        public override Apdu selectFile(Acos3FileId fid)
        {
            Apdu apdu = base.selectFile(fid);
            ((TransmitCommand)apdu.Command).Description = localResource.GetString("SelectFile");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                // The selected file changes only when the card accepts the selection, so after a
                // failed select it still refers to the previous file. writeRecord uses it to
                // decide which cached file to update.
                _selectedFile = fid;
                _logger.write(localResource.GetString("FileSelected"), LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
                if (EventFileSelected != null)
                    EventFileSelected(_selectedFile);
            }
            return apdu;
        }

        /// <summary>
        /// Reads a record from the selected file.
        /// </summary>
        /// <param name="recordNo">The selected file's record number to read.</param>
        /// <param name="offset">The starting position from which to read the  data.</param>
        /// <param name="length">The number of bytes to read from the selected file.</param>
        /// <param name="dataRead">If successful, the variable where the data that was read would be placed.</param>
        /// <returns>The return code of the operation.</returns>
        public override Apdu readRecord(byte recordNo, byte offset, byte length, out byte[] dataRead)
        {
            Apdu apdu = base.readRecord(recordNo, offset, length, out dataRead);
            ((TransmitCommand)apdu.Command).Description = localResource.GetString("ReadRecord");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(localResource.GetString("ReadRecordOK"), LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }

        /// <summary>
        /// Writes the data to the specified record in the selected file.
        /// </summary>
        /// <param name="recordNo">The selected file's record number to write.</param>
        /// <param name="offset">The starting position where to write the data.</param>
        /// <param name="length">The length of the input data that is to be transferred to the selected file.</param>
        /// <param name="dataToWrite">The data that will be transmitted to the selected file.</param>
        /// <returns>The return code of the operation.</returns>
        public override Apdu writeRecord(byte recordNo, byte offset, byte length, byte[] dataToWrite)
        {
            Apdu apdu = base.writeRecord(recordNo, offset, length, dataToWrite);
            ((TransmitCommand)apdu.Command).Description = localResource.GetString("WriteRecord");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.writeLine(localResource.GetString("WriteRecordOK"), LOG_MESSAGE_TYPE.Information);
                // Only files whose identifier starts with 0xFF have a cached copy in the file
                // system. Low bytes 0x01 to 0x06 map to the six cached files below, and any other
                // low byte leaves the cache unchanged. The record event is raised whatever the
                // identifier is.
                if (_selectedFile.Msb == 0xFF && _fileSystem != null)
                {
                    // The cached file system is detached from this connection while its records
                    // are updated, so the updates change only the local copy and are not sent back
                    // to the card; it is reattached afterwards.
                    _fileSystem.Acos3 = null;
                    switch (_selectedFile.Lsb)
                    {
                        // The data written is passed on as given, whatever the length argument
                        // was, so the cached record reflects the full array rather than just the
                        // first length bytes.
                        case 0x01: _fileSystem.Manufacturer.updateRecord(recordNo, dataToWrite); break;
                        case 0x02: _fileSystem.Personalization.updateRecord(recordNo, dataToWrite); break;
                        case 0x03: _fileSystem.Security.updateRecord(recordNo, dataToWrite); break;
                        case 0x04: _fileSystem.UserManagement.updateRecord(recordNo, dataToWrite); break;
                        case 0x05: _fileSystem.Personalization.AccountFile.updateRecord(recordNo, dataToWrite); break;
                        case 0x06: _fileSystem.Personalization.AccountFile.AccountSecurityFile.updateRecord(recordNo, dataToWrite); break;
                    }
                    _fileSystem.Acos3 = this;
                }
                if (EventFileRecordUpdated != null)
                    EventFileRecordUpdated(_selectedFile, recordNo, dataToWrite);
            }
            
            return apdu;
        }

        /// <summary>
        /// Reads binary data from the selected file.
        /// </summary>
        /// <param name="highOffSet">The first part of the starting position from which to read the data.</param>
        /// <param name="lowOffSet">The second part of the starting position from which to read the data.</param>
        /// <param name="length">The number of bytes to read from the transparent file.</param>
        /// <param name="dataRead">If successful, the variable where the data that was read would be placed.</param>
        /// <returns>The return code of the operation.</returns>
        public override Apdu readBinary(byte highOffSet, byte lowOffSet, byte length, out byte[] dataRead)
        {
            Apdu apdu = base.readBinary(highOffSet, lowOffSet, length, out dataRead);
            ((TransmitCommand)apdu.Command).Description = localResource.GetString("ReadBinary");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(localResource.GetString("ReadBinaryOK"), LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }

        /// <summary>
        /// Writes the data to the selected file.
        /// </summary>
        /// <param name="highOffSet">The first part of the starting position where to write the data.</param>
        /// <param name="lowOffSet">The second part of the starting position where to write the data.</param>
        /// <param name="length">The length of the input data that is to be transferred to the selected file.</param>
        /// <param name="dataToWrite">The data that will be transmitted to the selected file.</param>
        /// <returns>The return code of the operation.</returns>
        public override Apdu writeBinary(byte highOffSet, byte lowOffSet, byte length, byte[] dataToWrite)
        {
            Apdu apdu = base.writeBinary(highOffSet, lowOffSet, length, dataToWrite);
            ((TransmitCommand)apdu.Command).Description = localResource.GetString("WriteBinary");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.writeLine(localResource.GetString("WriteBinaryOK"), LOG_MESSAGE_TYPE.Information);
            return apdu;
        }

        /// <summary>
        /// Submits a security code to the card and records whether the issuer code was accepted.
        /// </summary>
        /// <param name="codeType">The code type to submit.</param>
        /// <param name="codeToSubmit">The code that will be submitted.</param>
        /// <returns>The return code of the operation.</returns>
        public override Apdu submitCode(SECURITY_CODE_TYPE codeType, byte[] codeToSubmit)
        {
            Apdu apdu = base.submitCode(codeType, codeToSubmit);
            ((TransmitCommand)apdu.Command).Description = localResource.GetString("SubmitCode");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(localResource.GetString("SubmitCodeOK"), LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            // The flag follows the result of the latest issuer code submission, so a failed
            // submission clears an earlier success. Submitting any other code type leaves it
            // unchanged.
            if (codeType == SECURITY_CODE_TYPE.IssuerCode)
                _icCodeSubmitted = apdu.Response.SW.Success;
            return apdu;
        }

        /// <summary>
        /// Changes PIN (Issuer Code must be submitted previously).
        /// </summary>
        /// <param name="newPIN">The new PIN.</param>
        /// <returns>The return code of the operation.</returns>
        public override Apdu changePin(byte[] newPIN)
        {
            Apdu apdu = base.changePin(newPIN);
            ((TransmitCommand)apdu.Command).Description = localResource.GetString("ChangePIN");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(localResource.GetString("PINchanged"), LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }

        /// <summary>
        /// Starts a session.
        /// </summary>
        /// <param name="cardRandomNumber">The variable where the random number that was generated will be saved if successful.</param>
        /// <returns>The return code of the operation.</returns>
        public override Apdu startSession(out byte[] cardRandomNumber)
        {
            Apdu apdu = base.startSession(out cardRandomNumber);
            ((TransmitCommand)apdu.Command).Description = localResource.GetString("StartSession");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(localResource.GetString("SessionstartedCardrandomnumbergenerated"), LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }

        /// <summary>
        /// Sends the terminal authentication and authorization data to the card and the terminal random number.
        /// It also mutually authenticates the card and the terminal, 
        /// and initiate an access.
        /// </summary>
        /// <param name="encryptedData">The encrypted data from the terminal.</param>
        /// <param name="terminalRandomNumber">The terminal's random number.</param>
        /// <param name="responseData">The card's response to the terminal authenticate command.</param>
        /// <returns>The return code of the operation.</returns>
        public override Apdu authenticate(byte[] encryptedData, byte[] terminalRandomNumber, out byte[] responseData)
        {
            Apdu apdu = base.authenticate(encryptedData, terminalRandomNumber, out responseData);
            ((TransmitCommand)apdu.Command).Description = localResource.GetString("Authenticate");
            _logger.write(apdu);
            // A status of 61 xx means the card has xx more bytes ready to return. The logged value
            // is the length to pass to getResponse. Any other status is only logged as a raw APDU.
            if (apdu.Response.SW.SW1 == 0x61)
            {
                _logger.writeLine(localResource.GetString("MutualAuthenticationOKIssueGetResponseP3") + apdu.Response.SW.SW2.ToString("X2"), LOG_MESSAGE_TYPE.Information);   
            }
            else if (apdu.Response.SW.SW1 == 0x90)
            {
                _logger.writeLine("Mutual Authentication OK", LOG_MESSAGE_TYPE.Information);
            }
            return apdu;
        }

        /// <summary>
        /// Returns the response data of the previously sent command.
        /// </summary>
        /// <param name="lengthOfResponse">The maximum number of data that is to be received in response.</param>
        /// <param name="responseData">The response of the card when getResponse is sent.</param>
        /// <returns>The return code of the operation.</returns>
        public override Apdu getResponse(byte lengthOfResponse, out byte[] responseData)
        {
            Apdu apdu = base.getResponse(lengthOfResponse, out responseData);
            ((TransmitCommand)apdu.Command).Description = localResource.GetString("GetResponse");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.writeLine(localResource.GetString("GetResponseOK"), LOG_MESSAGE_TYPE.Information);
            }
            return apdu;
        }

        /// <summary>
        /// Enquires balance amount in user account.
        /// </summary>
        /// <param name="keyNo">The key file's number of the user account.</param>
        /// <param name="referenceData">The reference data.</param>
        /// <param name="responseData">If successful, the variable where the card's response to the inquire transaction will be placed.</param>
        /// <returns>The return code of the operation</returns>
        public override Apdu inquireAccount(ACCOUNT_KEY_NO keyNo, byte[] referenceData, out byte[] responseData)
        {
            Apdu apdu = base.inquireAccount(keyNo, referenceData, out responseData);
            ((TransmitCommand)apdu.Command).Description = localResource.GetString("InquireAccount");
            _logger.write(apdu);
            // This follows the same 61 xx and 90 xx handling as authenticate. Here a 61 status
            // means the account data has to be fetched with getResponse.
            if (apdu.Response.SW.SW1 == 0x61)
            {
                _logger.writeLine(localResource.GetString("InquireAccountOKIssueGetResponseP3") + apdu.Response.SW.SW2.ToString("X2"), LOG_MESSAGE_TYPE.Information);
            }
            else if (apdu.Response.SW.SW1 == 0x90)
            {
                _logger.writeLine("Inquire Account OK", LOG_MESSAGE_TYPE.Information);
            }
            return apdu;
        }

        /// <summary>
        /// Credits value in electronic purse.
        /// </summary>
        /// <param name="mac">The MAC field of the de/credit transaction.</param>
        /// <param name="amount">The amount that will be credited.</param>
        /// <param name="ttref">The currency code and transaction reference data.</param>
        /// <returns>The return code of the operation.</returns>
        public override Apdu credit(byte[] mac, byte[] amount, byte[] ttref)
        {
            Apdu apdu = base.credit(mac, amount, ttref);
            ((TransmitCommand) apdu.Command).Description = localResource.GetString("Credit");
            _logger.write(apdu);
            if (apdu.Response.SW.Success) 
                _logger.writeLine(localResource.GetString("CreditOK"), LOG_MESSAGE_TYPE.Information);
            return apdu;
        }


        /// <summary>
        /// Debits value from electronic purse.
        /// </summary>
        /// <param name="mac">The MAC field of the de/credit transaction.</param>
        /// <param name="amount">The amount that will be debited.</param>
        /// <param name="ttref">The currency code and transaction reference data.</param>
        /// <param name="generateDebitCertificate">The value indicating whether or not a debit certificate is to be generated.</param>
        /// <param name="responseData">The response data if debit certificate is to be generated.</param>
        /// <returns>The return code of the operation.</returns>
        public override Apdu debit(byte[] mac, byte[] amount, byte[] ttref, bool generateDebitCertificate, out byte[] responseData)
        {
            Apdu apdu = base.debit(mac, amount, ttref, generateDebitCertificate, out responseData);
            ((TransmitCommand)apdu.Command).Description = localResource.GetString("Debit");
            _logger.write(apdu);
            // A 61 status is logged only when a debit certificate was requested, because only then
            // is there response data to fetch.
            if (apdu.Response.SW.SW1 == 0x61)
            {
                if (generateDebitCertificate)
                    _logger.writeLine(localResource.GetString("DebitOKIssueGetResponseP3") + apdu.Response.SW.SW2.ToString("X2"), LOG_MESSAGE_TYPE.Information);
            }
            else if (apdu.Response.SW.SW1 == 0x90)
                _logger.writeLine(localResource.GetString("DebitOK"), LOG_MESSAGE_TYPE.Information);
            return apdu;
        }

        /// <summary>
        /// Revokes the previous debit transaction.
        /// </summary>
        /// <param name="mac">The MAC of the debit transaction to revoke.</param>
        /// <returns>The return code of the operation.</returns>
        public override Apdu revokeDebit(byte[] mac)
        {
            Apdu apdu = base.revokeDebit(mac);
            ((TransmitCommand)apdu.Command).Description = localResource.GetString("RevokeDebit");
            _logger.write(apdu);
            if (apdu.Response.SW.Success) _logger.writeLine(localResource.GetString("RevokeDebitOK"), LOG_MESSAGE_TYPE.Information);
            return apdu;
        }

        /// <summary>
        /// Sends an APDU directly to the card.
        /// </summary>
        /// <param name="command">The APDU command to be transmitted to the card.</param>
        /// <returns>The APDU containing the command and the card's response.</returns>
        public override Apdu transmit(ApduCommand command)
        {
            // protectedTransmit is called instead of base.transmit, which would go through the
            // overridden transmit methods again.
            Apdu apdu = base.protectedTransmit(command);
            ((TransmitCommand)apdu.Command).Description = "APDU";
            _logger.write(apdu);
            return apdu;
        }


        /// <summary>
        /// Sends an APDU directly to the card.
        /// </summary>
        /// <param name="dataSend">The APDU to be transmitted to the card.</param>
        /// <param name="dataSendLength">The length of the APDU.</param>
        /// <param name="dataReceived">The response received from the card.</param>
        /// <param name="dataReceivedLength">The response's length from the card.</param>
        /// <returns>The return code of the operation.</returns>
        public override StatusInfo transmit(byte[] dataSend, int dataSendLength, ref byte[] dataReceived, ref int dataReceivedLength)
        {
            // The raw exchange is logged as an Apdu after it is sent, so it appears in the same
            // format as the wrapped commands. The status is returned as it is, and nothing is
            // logged to mark success or failure.
            StatusInfo retCode = base.protectedTransmit(dataSend, dataSendLength, ref dataReceived, ref dataReceivedLength);
            // The response length passed here is the value after the transmit, so the command
            // records the length that was actually received.
            ApduCommand command = new ApduCommand(dataSend, dataSendLength, dataReceivedLength);
            ApduResponse response = new ApduResponse(retCode, dataReceived, dataReceivedLength);
            Apdu apdu = new Apdu(command, response);
            ((TransmitCommand)apdu.Command).Description = "APDU";
            _logger.write(apdu);
            return retCode;
        }

        /// <summary>
        /// Notifies that a Connect operation is finished.
        /// </summary>
        /// <param name="statusInfo">The status of the operation.</param>
        protected void NotifyEventConnected(StatusInfo statusInfo)
        {
            // The last status is stored before listeners run, so handlers see the result of this
            // operation.
            _lastReturnStatus = statusInfo;
            if (EventConnected != null)
                EventConnected(this, statusInfo);
        }

        /// <summary>
        /// Notifies that a disconnect operation is finished.
        /// </summary>
        /// <param name="statusInfo">The status of the operation.</param>
        protected void NotifyEventDisconnected(StatusInfo statusInfo)
        {
            // As with connect, the status is recorded before the event is raised.
            _lastReturnStatus = statusInfo;
            if (EventDisconnected != null)
                EventDisconnected(this, statusInfo);
        }

        /// <summary>
        /// Notifies that a reset operation is finished.
        /// </summary>
        /// <param name="statusInfo">The status of the operation.</param>
        protected void NotifyEventReset(StatusInfo statusInfo)
        {
            // As with connect, the status is recorded before the event is raised.
            _lastReturnStatus = statusInfo;
            if (EventReset != null)
                EventReset(this, statusInfo);
        }

        /// <summary>
        /// Connects to the contactless card.
        /// </summary>
        /// <param name="connectionParameters">An object array which contains the connection parameters.</param>
        /// <returns>The value indicating whether or not the operation is successful.</returns>
        public abstract bool connect(params object[] connectionParameters);

        /// <summary>
        /// Disconnects from the contactless card.
        /// </summary>
        /// <returns>The value indicating whether or not the operation is successful.</returns>
        public abstract bool disconnect();

        /// <summary>
        /// Resets the contactless card.
        /// </summary>
        /// <returns>The value indicating whether or not the operation is successful.</returns>
        public abstract bool reset();

        /// <summary>
        /// The value indicating whether or not the issuer code has been submitted.
        /// </summary>
        protected bool _icCodeSubmitted;

        /// <summary>
        /// The currently selected file.
        /// </summary>
        protected Acos3FileId _selectedFile;
    }
}
