/*
 * Wraps the card commands of the Acos6Sam base class so that a command's outcome is also written
 * to a logger with readable, localized text. Most overrides follow one order: run the base
 * command, replace the APDU's Description with a label from the UIMessages resources, log the
 * whole APDU, then, when the status word reports success, log a decoded value or a success line.
 * Where SW1 is 0x61, the log also tells the user to issue Get Response with SW2 as P3. Subclasses
 * supply connect, disconnect and reconnect and raise connection events through the protected
 * Notify methods, which also record the last status.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using RALNONO.SmartCard.Acos6Sam;
using RALNONO.SmartCard;
using RALNONO.Utilities;
using RALNONO.SmartCardReader;
using RALNONO;

namespace Acos6SamCardToolWidget
{
    /// <summary>
    /// Abstract layer between the Acos6Sam command set and a concrete reader connection. It adds
    /// logging and connection events but does not change what the base commands send or return.
    /// Each override hands back the base Apdu, or the base StatusInfo, after labelling it.
    /// </summary>
    public abstract class Connection : Acos6Sam
    {
        /// <summary>
        /// Set to the empty string by the constructor and exposed only through a getter, so only a
        /// subclass can give the connection its name.
        /// </summary>
        protected string                                _connectionName;
        /// <summary>
        /// Every command override calls this logger without a null check, and the constructor
        /// leaves it null. Logger must therefore be assigned before any card command, or the call
        /// throws NullReferenceException after the base command has already run.
        /// </summary>
        protected ILogger                               _logger = null;
        /// <summary>
        /// Each Notify method overwrites this before it raises its event, so it holds the status of
        /// the latest connect, reset or disconnect notification even when nobody is subscribed.
        /// </summary>
        protected StatusInfo                            _lastReturnStatus;
        protected SWStatus                              _lastSWStatus;
        protected string                                _currentCommand;
        /// <summary>
        /// Stored for callers through the FileSystem and CardInformation properties; no method in
        /// this class reads or changes these two fields.
        /// </summary>
        private Acos6SamFileComposite                   _fileSystem;
        private Acos6SamCardInformation                 _cardInformation;

        /// <summary>
        /// These three events are raised only by NotifyEventConnected, NotifyEventReset and
        /// NotifyEventDisconnected, so a subclass decides when each one fires.
        /// </summary>
        public event delConnectionOperation             EventConnected;
        public event delConnectionOperation             EventReset;
        public event delConnectionOperation             EventDisconnected;

        /// <summary>
        /// Source of every localized label and message in this class; the only hard-coded texts are
        /// the "APDU" label, the algorithm and mode tags, and " KB".
        /// </summary>
        private System.Resources.ResourceManager locRM;

        /// <summary>
        /// Builds no connection and sends nothing to a card; the card commands can be used only
        /// after a subclass's connect has run and Logger has been set.
        /// </summary>
        public Connection()
        {
            _connectionName = string.Empty;
            _logger = null;

            // Looks up the UIMessages resources embedded in this assembly. If a key is missing,
            // GetString returns null, and concatenating null yields just the other parts, so the
            // message appears without its label instead of throwing.
            locRM = new ResourceManager("Acos6SamCardToolWidget.UIMessages", Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// The params array lets each subclass define its own connection arguments; the Boolean
        /// result reports whether the connection was made.
        /// </summary>
        public abstract Boolean connect(params object[] connectionParameters);

        public abstract Boolean disconnect();

        public abstract Boolean reconnect();

        /// <summary>
        /// Read-only to callers; the value comes from _connectionName, which a subclass sets.
        /// </summary>
        public string ConnectionName
        {
            get { return _connectionName; }
        }

        public ILogger Logger
        {
            get { return _logger; }
            set { _logger = value; }
        }

        /// <summary>
        /// Plain storage for a file-system model that callers attach and read back; setting it
        /// sends nothing to the card.
        /// </summary>
        public Acos6SamFileComposite FileSystem
        {
            get { return _fileSystem; }
            set { _fileSystem = value; }
        }

        /// <summary>
        /// Plain storage for card information that callers attach and read back; nothing here fills
        /// it from the card.
        /// </summary>
        public Acos6SamCardInformation CardInformation
        {
            get { return _cardInformation; }
            set { _cardInformation = value; }
        }

        /// <summary>
        /// Transmit an APDU Command
        /// </summary>
        /// <param name="command">command to transmit</param>
        public override Apdu transmit(ApduCommand command)
        {
            // Sends through the base's protected path, then labels the APDU with the fixed,
            // non-localized text "APDU". That label must be set before the write, because the
            // logger sees the APDU as it is at that moment.
            Apdu apdu = base.protectedTransmit(command);
            ((TransmitCommand)apdu.Command).Description = "APDU";
            _logger.write(apdu);
            return apdu;
        }

        /// <summary>
        /// Transmit an APDU Command
        /// </summary>
        /// <param name="dataSend">data to send</param>
        /// <param name="dataSendLength">length of data to send</param>
        /// <param name="dataReceived">data received</param>
        /// <param name="dataReceivedLength">length of data received</param>
        public override StatusInfo transmit(byte[] dataSend, int dataSendLength, ref byte[] dataReceived, ref int dataReceivedLength)
        {
            // The raw overload returns only StatusInfo, so the base sends first and an Apdu is
            // assembled afterwards purely for the log. The received bytes reach the caller through
            // the ref parameters.
            StatusInfo si = base.protectedTransmit(dataSend, dataSendLength, ref dataReceived, ref dataReceivedLength);
            // Built after the base call on purpose: dataReceivedLength is a ref value and carries
            // whatever length the transmit left in it, so the logged command and response reflect
            // the exchange that actually took place.
            ApduCommand comm = new ApduCommand(dataSend, dataSendLength, dataReceivedLength);
            // Pairs the returned status with the received buffer so that the logger can show one
            // request/response entry, just as the ApduCommand overload does.
            ApduResponse res = new ApduResponse(si, dataReceived, dataReceivedLength);
            Apdu apdu = new Apdu(comm, res);
            ((TransmitCommand)apdu.Command).Description = "APDU";
            _logger.write(apdu);
            return si;
        }
        
        /// <summary>
        /// Get Card Serial Number
        /// </summary>
        /// <param name="cardSerialNumber">[out] card's serial number</param> 
        public override Apdu getCardSerialNumber(out byte[] cardSerialNumber)
        {
            // The out parameter is passed straight through from the base. The full APDU is logged
            // first, whatever its status, and the serial number is decoded only when the status
            // word reports success.
            Apdu apdu = base.getCardSerialNumber(out cardSerialNumber);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("GetCardInfoCardSerialNumber");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                byte[] data = cardSerialNumber;
                // The serial bytes are rendered as hex text after the localized label, followed by
                // a separate line break.
                _logger.write(locRM.GetString("CardSerialNumber") + Utilities.hexToString(data), LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }
        
        /// <summary>
        /// Get Card Version Information
        /// </summary>
        /// <param name="cardVersion">[out] card's version information</param>
        public override Apdu getCardVersion(out byte[] cardVersion)
        {
            // Logs the raw APDU first. The formatted version line is built only on success, and it
            // reads indexes 0 to 7, so the reply must hold at least 8 bytes.
            Apdu apdu = base.getCardVersion(out cardVersion);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("GetCardInfoCardVersion");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                byte[] data = cardVersion;
                // Converts the first four bytes with Utilities.hexToAscii to form the leading text
                // of the version message.
                string tmp = Utilities.hexToAscii(data, 0, 4);
                // The placeholders take data[4] as a plain decimal number, then data[5], data[6]
                // and data[7] as two-digit hex after "v". For example, bytes 04..07 of 06 01 02 0A
                // give "…6 v01.02.0A" after the ASCII part.
                string CardVer = locRM.GetString("CardVersion") + " {0}{1} v{2:X2}.{3:X2}.{4:X2}";
                string msg = String.Format(CardVer, tmp, data[4], data[5], data[6], data[7]);
                _logger.write(msg, LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }
        
        /// <summary>
        /// Get Card EEPROM Size Information
        /// </summary>
        /// <param name="eepromSize">[out] card's EEPROM size information</param>
        public override Apdu getCardEepromSize(out byte[] eepromSize)
        {
            // Unlike the other getters, this one gives no success check before decoding. The size
            // is computed from the out buffer whatever the status, and only a zero result
            // suppresses the message.
            Apdu apdu = base.getCardEepromSize(out eepromSize);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("GetCardInfoEEPROMSize");
            _logger.write(apdu);
            int sizeInKB = 0;
            // Takes byte 0 as the high byte and byte 1 as the low byte. For example, 00 40 gives
            // 64 and 01 00 gives 256, which are logged as "64 KB" and "256 KB".
            sizeInKB = ((int)eepromSize[0] << 8) + (int)eepromSize[1];
            // A zero size, for example when both bytes are 00, writes no size line; the APDU
            // itself has already been logged.
            if (sizeInKB != 0)
            {
                _logger.write(locRM.GetString("CardEEPROMSize") + sizeInKB.ToString() + " KB", LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }
        
        /// <summary>
        /// Get Card ID Number
        /// </summary>
        /// <param name="cardIdNumber">[out] card's ID number</param>
        public override Apdu getCardIdNumber(out byte[] cardIdNumber)
        {
            // Same pattern as the serial number: the out value comes from the base unchanged, and
            // on success it is logged as hex text under the ID-number label.
            Apdu apdu = base.getCardIdNumber(out cardIdNumber);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("GetCardInfoCardIDNumber");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                byte[] data = cardIdNumber;
                _logger.write(locRM.GetString("CardIDNumber") + Utilities.hexToString(data), LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }

        /// <summary>
        /// Issue a Get File Information command.
        /// </summary>
        /// <param name="fileInfo">[out] An array of bytes containing the File Information.</param>
        public override Apdu getFileInformation(byte fileIndex, out byte[] fileInfo)
        {
            // On success the reply is read as an 8-byte layout: 0 is the file descriptor byte, 1
            // the data coding byte, 2 and 3 the file ID, 4 and 5 type-specific values, 6 the short
            // file ID, and 7 the LCSI. Fewer than 8 bytes would throw while the message is built.
            Apdu apdu = base.getFileInformation(fileIndex, out fileInfo);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("GetCardInfoFileInformation");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(locRM.GetString("FileInformation"), LOG_MESSAGE_TYPE.Information);
                // Both texts start empty, so any descriptor byte that the switch does not list
                // gives a blank type after the dash and an empty line where the extra info would
                // go.
                string type = string.Empty;
                string extraInfo = string.Empty;

                // The descriptor byte picks both the type name and how bytes 4 and 5 are labelled:
                // a size for binary, dedicated and master files, and a maximum record length plus
                // a record count for the record-based kinds.
                switch (fileInfo[0])
                {
                    case 0x01: // binary
                        type = locRM.GetString("BinaryEF");
                        // Bytes 4 and 5 are printed as two separate hex pairs, not combined into
                        // one number; for example, 00 80 appears as "00 80".
                        extraInfo = string.Format(locRM.GetString("FileSize") + " {0:X2} {1:X2}", fileInfo[4], fileInfo[5]);
                        break;
                    case 0x02: // linear fixed
                        type = locRM.GetString("LinearFixedEF");
                        // The two-line template is built first and filled in a second step, so
                        // that each value lands after its own label with a newline between them.
                        // For example, 10 and 05 give "…10" and "…05" on separate lines.
                        extraInfo = locRM.GetString("MaxRecordLength") + " {0:X2}" + Environment.NewLine + locRM.GetString("NumberofRecords") + " {1:X2}";
                        extraInfo = string.Format(extraInfo, fileInfo[4], fileInfo[5]);
                        break;
                    case 0x04: // linear variable
                        type = locRM.GetString("LinearVariableEF");
                        extraInfo = locRM.GetString("MaxRecordLength") + " {0:X2}" + Environment.NewLine + locRM.GetString("NumberofRecords") + " {1:X2}";
                        extraInfo = string.Format(extraInfo, fileInfo[4], fileInfo[5]);
                        break;
                    case 0x06: // cyclic
                        type = locRM.GetString("CyclicEF");
                        extraInfo = locRM.GetString("MaxRecordLength") + " {0:X2}" + Environment.NewLine + locRM.GetString("NumberofRecords") + " {1:X2}";
                        extraInfo = string.Format(extraInfo, fileInfo[4], fileInfo[5]);
                        break;
                    case 0x0C: // linear variable
                        // The same record-length and record-count layout as the plain linear
                        // variable case; only the type label differs.
                        type = locRM.GetString("InternalLinearVariableEFKeyFile");
                        extraInfo = locRM.GetString("MaxRecordLength") + " {0:X2}" + Environment.NewLine + locRM.GetString("NumberofRecords") + " {1:X2}";
                        extraInfo = string.Format(extraInfo, fileInfo[4], fileInfo[5]);
                        break;
                    case 0x0E: // cyclic
                        // The same record-length and record-count layout as the plain cyclic case;
                        // only the type label differs.
                        type = locRM.GetString("InternalCyclicEFPurseFile");
                        extraInfo = locRM.GetString("MaxRecordLength") + " {0:X2}" + Environment.NewLine + locRM.GetString("NumberofRecords") + " {1:X2}";
                        extraInfo = string.Format(extraInfo, fileInfo[4], fileInfo[5]);
                        break;
                    case 0x38: // dedicated
                        type = locRM.GetString("DedicatedFile");
                        // Dedicated and master files report bytes 4 and 5 as a size, as binary
                        // files do, not as record fields.
                        extraInfo = string.Format(locRM.GetString("FileSize") + " {0:X2} {1:X2}", fileInfo[4], fileInfo[5]);
                        break;
                    case 0x3F: // master file
                        type = locRM.GetString("MasterFile");
                        extraInfo = string.Format(locRM.GetString("FileSize") + " {0:X2} {1:X2}", fileInfo[4], fileInfo[5]);
                        break;
                }

                // Assembles all eight fields into one block, each on its own line, in the order of
                // the reply bytes, except that bytes 4 and 5 come from the type-specific text.
                StringBuilder msg = new StringBuilder();
                msg.AppendLine(locRM.GetString("FileDescriptorByteFDB") + fileInfo[0].ToString("X2") + " - " + type);
                msg.AppendLine(locRM.GetString("DataCodedByteDCB") + fileInfo[1].ToString("X2"));
                // The file ID is printed as two separate hex bytes, for example "3F 00", not as
                // one combined value.
                msg.AppendLine(locRM.GetString("FileID") + fileInfo[2].ToString("X2") + " " + fileInfo[3].ToString("X2"));
                msg.AppendLine(extraInfo);
                msg.AppendLine(locRM.GetString("ShortFileID") + fileInfo[6].ToString("X2"));
                msg.AppendLine(locRM.GetString("LCSI") + fileInfo[7].ToString("X2"));
                // Logged as Data rather than Information, which marks this block as decoded card
                // content rather than a status note.
                _logger.write(msg.ToString(), LOG_MESSAGE_TYPE.Data);
            }
            return apdu;
        }
        
        /// <summary>
        /// Issue Get File Count Command
        /// </summary>
        /// <param name="fileCount">[out] number of files</param> 
        public override Apdu getFileCount(out int fileCount)
        {
            // fileCount is filled by the base. The count line, which reads the count of files in
            // the MF or DF currently selected, is written only on success, as a single writeLine
            // call.
            Apdu apdu = base.getFileCount(out fileCount);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("GetCardInfoFileCount");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.writeLine(locRM.GetString("NumberofFilesinSelectedMFDF") + fileCount.ToString(),
                    LOG_MESSAGE_TYPE.Information);
            return apdu;
        }
        
        /// <summary>
        /// Clear Card
        /// </summary>
        public override Apdu clearCard()
        {
            // The only override that logs an explicit Error message when the status is not
            // success. The closing line break is written in both branches.
            Apdu apdu = base.clearCard();
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("ClearCard");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.write(locRM.GetString("CardisclearedandsettoPrePersostate"), LOG_MESSAGE_TYPE.Information);
            else
                _logger.write(locRM.GetString("Clearcardfailed"), LOG_MESSAGE_TYPE.Error);
            _logger.writeLine();
            return apdu;
        }
        
        /// <summary>
        /// Create File 
        /// </summary>
        /// <param name="fileDefinitionTlv">File Definition as TLV Format</param>
        /// <param name="lengthOfTlv">length of TLV data</param>
        public override Apdu createFile(byte[] fileDefinitionTlv, byte lengthOfTlv)
        {
            // Passes the TLV definition and its length to the base unchanged; only a successful
            // status adds the create-OK line.
            Apdu apdu = base.createFile(fileDefinitionTlv, lengthOfTlv);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("CreateFile");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.writeLine(locRM.GetString("CreateFileOK"), LOG_MESSAGE_TYPE.Information);
            return apdu;
        }
        
        /// <summary>
        /// Select File
        /// </summary>
        /// <param name="dfName">DF Name</param>
        /// <param name="lengthOfDFName">length of DF name</param>
        public override Apdu selectFile(byte[] dfName, byte lengthOfDFName)
        {
            // Selection by DF name. On success, a 61xx status adds a hint that SW2 is the P3
            // length to use in Get Response to read the FCI template, since ISO 7816-4 uses 61XX
            // to say that XX response bytes are waiting.
            Apdu apdu = base.selectFile(dfName, lengthOfDFName);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("SelectFileByDFName");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(locRM.GetString("SelectFileOK"), LOG_MESSAGE_TYPE.Information);
                // Checked only inside the success branch, so the hint appears only when the status
                // counts as success and SW1 is 0x61. For example, 61 1C gives the hint with P3
                // "1C".
                if (apdu.Response.SW.SW1 == 0x61)
                {
                    _logger.write(locRM.GetString("IssueGetResponseP3") + apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("togetthefilesFCITemplate"),
                        LOG_MESSAGE_TYPE.Information);
                }
                _logger.writeLine();
            }
            return apdu;
        }
        
        /// <summary>
        /// Select File
        /// </summary>
        /// <param name="fileId">File ID</param>
        public override Apdu selectFile(byte[] fileId)
        {
            // Same flow as the DF-name overload, including the 61xx hint. The overloads differ
            // only in their arguments and in the resource key used for the label.
            Apdu apdu = base.selectFile(fileId);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("SelectFileByFileID");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(locRM.GetString("SelectFileOK"), LOG_MESSAGE_TYPE.Information);
                if (apdu.Response.SW.SW1 == 0x61)
                {
                    _logger.write(locRM.GetString("IssueGetResponseP3") + apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("togetthefilesFCITemplate"),
                        LOG_MESSAGE_TYPE.Information);
                }
                _logger.writeLine();
            }
            return apdu;
        }
        
        /// <summary>
        /// Instruct the card to activate itself for usage after its creation, clearing
        /// or termination.
        /// </summary>
        public override Apdu activateCard()
        {
            // The status line is written only on success; failure leaves just the logged APDU.
            Apdu apdu = base.activateCard();
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("ActivateCard");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.writeLine(locRM.GetString("CardisactivatedAllsecuritysettingsareineffect"),
                    LOG_MESSAGE_TYPE.Information);
            return apdu;
        }
        
        /// <summary>
        /// Deactivate a card, activate it by calling the ActivateCard instruction
        /// </summary>
        public override Apdu deactivateCard()
        {
            // Logs the deactivated line only on success. The method makes no state change on the
            // Connection object itself.
            Apdu apdu = base.deactivateCard();
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("DeactivateCard");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.writeLine(locRM.GetString("Cardisdeactivated"), LOG_MESSAGE_TYPE.Information);
            return apdu;
        }
        
        /// <summary>
        /// Instructs the card to activate an EF file for usage.
        /// </summary>
        /// <param name="fileId">ID of file to activate</param>
        public override Apdu activateFile(FileId fileId)
        {
            // The file ID's ToString text is appended to the label and also inserted between the
            // two parts of the success message.
            Apdu apdu = base.activateFile(fileId);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("ActivateFile") + fileId.ToString();
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.writeLine(locRM.GetString("Thefile") + " " + fileId.ToString() + " " + locRM.GetString("isactivated"),
                    LOG_MESSAGE_TYPE.Information);
            return apdu;
        }
        
        /// <summary>
        /// Instructs the card to deactivate an EF file
        /// </summary>
        /// <param name="fileId">ID of file to deactivate</param>
        public override Apdu deactivateFile(FileId fileId)
        {
            // Same as activateFile, but with the deactivate label and message keys; the label here
            // has a space before the file ID.
            Apdu apdu = base.deactivateFile(fileId);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("DeactivateFile") + " " + fileId.ToString();
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.writeLine(
                    locRM.GetString("Thefile") + " " + fileId.ToString() + " " + locRM.GetString("isdeactivated"),
                    LOG_MESSAGE_TYPE.Information);
            return apdu;
        }
        
        /// <summary>
        /// Terminate DF
        /// </summary>
        /// <param name="fileIdOfDf">File ID of DF</param>
        public override Apdu terminateDedicatedFile(FileId fileIdOfDf)
        {
            // The DF's file ID appears only in the success message; the APDU label is the plain
            // TerminateDF text.
            Apdu apdu = base.terminateDedicatedFile(fileIdOfDf);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("TerminateDF");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.writeLine(locRM.GetString("TheDF") + " " + fileIdOfDf.ToString() + " " + locRM.GetString("hasbeenterminated"),
                    LOG_MESSAGE_TYPE.Information);
            return apdu;
        }

        /// <summary>
        /// Terminate an EF file
        /// </summary>
        /// <param name="fileIdOfEf">File ID of EF</param>
        public override Apdu terminateElementaryFile(FileId fileIdOfEf)
        {
            // Mirrors terminateDedicatedFile for an elementary file, using the TheEF prefix in the
            // success message.
            Apdu apdu = base.terminateElementaryFile(fileIdOfEf);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("TerminateEF");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.writeLine(locRM.GetString("TheEF") + " " + fileIdOfEf.ToString() + " " + locRM.GetString("hasbeenterminated"),
                    LOG_MESSAGE_TYPE.Information);
            return apdu;
        }

        /// <summary>
        /// Delete File
        /// </summary>
        /// <param name="fileId">file id of the file to delete</param>
        public override Apdu deleteFile(FileId fileId)
        {
            // The file ID appears only in the success message; the APDU label is the plain
            // DeleteFile text.
            Apdu apdu = base.deleteFile(fileId);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("DeleteFile");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.writeLine(locRM.GetString("Thefile") + " " + fileId.ToString() + " " + locRM.GetString("hasbeendeleted"),
                    LOG_MESSAGE_TYPE.Information);
            return apdu;
        }
        
        /// <summary>
        /// Issue a Get Response Instruction
        /// </summary>
        /// <param name="lengthOfResponse">The length of response. </param>
        /// <param name="responseData">[out] The response data of the card</param>
        public override Apdu getResponse(byte lengthOfResponse, out byte[] responseData)
        {
            // The response bytes come back through the out parameter and are not logged
            // separately; only the APDU entry and a success line are written.
            Apdu apdu = base.getResponse(lengthOfResponse, out responseData);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("GetResponse");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.writeLine(locRM.GetString("GetResponseOK"), LOG_MESSAGE_TYPE.Information);
            }
            return apdu;
        }
        
        /// <summary>
        /// Read  Binary
        /// </summary>
        /// <param name="highOffset">The high offset.</param>
        /// <param name="lowOffset">The low offset.</param>
        /// <param name="lengthToRead">Amount of bytes to read from the transparent file</param>
        /// <param name="data">[out] Output buffer</param>
        public override Apdu readBinary(byte highOffset, byte lowOffset, byte lengthToRead, out byte[] data)
        {
            // Both offset bytes and the length go to the base unchanged. The read data comes back
            // through the out parameter, and on success only an OK line is logged, not the data.
            Apdu apdu = base.readBinary(highOffset, lowOffset, lengthToRead, out data);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("ReadBinary");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(locRM.GetString("ReadBinaryOK"), LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }
        
        /// <summary>
        /// Update Binary
        /// </summary>
        /// <param name="highOffset">high offset</param>
        /// <param name="lowOffset">low offset</param>
        /// <param name="lengthOfData">length of data to write</param>
        /// <param name="data">Data to be written</param>
        public override Apdu updateBinary(byte highOffset, byte lowOffset, byte lengthOfData, byte[] data)
        {
            // The data and its stated length go to the base unchanged; the success line reports
            // only that the update was accepted.
            Apdu apdu = base.updateBinary(highOffset, lowOffset, lengthOfData, data);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("UpdateBinary");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.writeLine(locRM.GetString("UpdateBinaryOK"), LOG_MESSAGE_TYPE.Information);
            return apdu;
        }
        
        /// <summary>
        /// Read Record
        /// </summary>
        /// <param name="recordNumber">Record number to read</param>
        /// <param name="sfi">SFI</param>
        /// <param name="recordReference">Record Reference</param> 
        /// <param name="lengthToRead">Length of Data to READ</param> 
        /// <param name="data">[out] Data read</param>
        public override Apdu readRecord(byte recordNumber, byte sfi, RECORD_REFERENCE recordReference, byte lengthToRead, out byte[] data)
        {
            // All addressing arguments go straight to the base. The record data returns through
            // the out parameter, and on success the log gets an OK line and a line break.
            Apdu apdu = base.readRecord(recordNumber, sfi, recordReference, lengthToRead, out data);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("ReadRecord");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(locRM.GetString("ReadRecordOK"), LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }
        
        /// <summary>
        /// Update Record
        /// </summary>
        /// <param name="recordNumber">Record number to update</param>
        /// <param name="sfi">SFI</param>
        /// <param name="recordReference">Record Reference</param>
        /// <param name="lengthOfData">Length of Data</param>
        /// <param name="data">Data written/to write</param>
        public override Apdu updateRecord(byte recordNumber, byte sfi, RECORD_REFERENCE recordReference, byte lengthOfData, byte[] data)
        {
            // Same addressing arguments as readRecord, passed through unchanged; success adds one
            // OK line.
            Apdu apdu = base.updateRecord(recordNumber, sfi, recordReference, lengthOfData, data);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("UpdateRecord");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.writeLine(locRM.GetString("UpdateRecordOK"), LOG_MESSAGE_TYPE.Information);
            return apdu;
        }
        
        /// <summary>
        /// Append Record
        /// </summary>
        /// <param name="dataToAppend">Data to append</param>
        /// <param name="lengthOfData">Length of data to append</param>
        public override Apdu appendRecord(byte[] dataToAppend, byte lengthOfData)
        {
            // Takes no record number or SFI argument, only the data and its length; success adds
            // one OK line.
            Apdu apdu = base.appendRecord(dataToAppend, lengthOfData);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("AppendRecord");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.writeLine(locRM.GetString("AppendRecordOK"), LOG_MESSAGE_TYPE.Information);
            return apdu;
        }
        
        /// <summary>
        /// Verify
        /// </summary>
        /// <param name="pinId">PIN Id</param>
        /// <param name="lengthOfPIN">Length of PIN</param>
        /// <param name="pin">PIN</param>
        public override Apdu verify(byte pinId, byte lengthOfPIN, byte[] pin)
        {
            // PIN ID, length and bytes are passed to the base unchanged; only the result line
            // depends on the status.
            Apdu apdu = base.verify(pinId, lengthOfPIN, pin);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("Verify");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.writeLine(locRM.GetString("VerifyOK"), LOG_MESSAGE_TYPE.Information);
            return apdu;
        }
        
        /// <summary>
        /// Change PIN
        /// </summary>
        /// <param name="pinId">PIN Id</param>
        /// <param name="lengthOfPIN">Length of PIN</param>
        /// <param name="newPin">New PIN</param> 
        public override Apdu changePin(byte pinId, byte lengthOfPIN, byte[] newPin)
        {
            // Same arguments as verify, but with a new PIN; success is reported with one line.
            Apdu apdu = base.changePin(pinId, lengthOfPIN, newPin);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("ChangePIN");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.writeLine(locRM.GetString("ChangePINOK"), LOG_MESSAGE_TYPE.Information);
            return apdu;
        }
        
        
        /// <summary>
        /// Get Challenge
        /// </summary>
        /// <param name="challengeLength">length of challenge</param>
        /// <param name="challengeData">[out] challenge data</param>
        public override Apdu getChallenge(CHALLENGE_LENGTH challengeLength, out byte[] challengeData)
        {
            // The challenge bytes return through the out parameter; the log records the APDU and,
            // on success, an OK line.
            Apdu apdu = base.getChallenge(challengeLength, out challengeData);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("GetChallenge");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.writeLine(locRM.GetString("GetChallengeOK"), LOG_MESSAGE_TYPE.Information);
            return apdu;
        }
        
        /// <summary>
        /// Mutual Authentication
        /// </summary>
        /// <param name="internalKeyIndex">Internal key record number</param>
        /// <param name="externalKeyIndex">External key record number</param>
        /// <param name="encryptedBlock">Encrypted block</param>
        /// <param name="terminalRandomNumber">Terminal Random number</param>
        public override Apdu mutualAuthenticate(byte internalKeyIndex, byte externalKeyIndex, byte[] encryptedBlock, byte[] terminalRandomNumber)
        {
            // The encrypted block and terminal random number go to the base unchanged; only the
            // status word drives what is logged afterwards.
            Apdu apdu = base.mutualAuthenticate(internalKeyIndex, externalKeyIndex, encryptedBlock, terminalRandomNumber);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("MutualAuthentication");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(locRM.GetString("MutualAuthenticationOK"), LOG_MESSAGE_TYPE.Information);
                // Unlike the other commands with a Get Response hint, this one writes the hint on
                // every success without checking SW1, so SW2 is printed as P3 whatever its value.
                _logger.writeLine(locRM.GetString("IssueGetResponseP3") + apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("togetxDESRNDtKs"),
                    LOG_MESSAGE_TYPE.Information);
            }
            return apdu;
        }
        
        /// <summary>
        /// External Authentication
        /// </summary>
        /// <param name="externalKeyIndex">External key record number</param>
        /// <param name="encryptedBlock">Encrypted block</param>
        public override Apdu externalAuthenticate(byte externalKeyIndex, byte[] encryptedBlock)
        {
            // On success a 61xx status adds a Get Response hint; other success statuses add only
            // the OK line and a break.
            Apdu apdu = base.externalAuthenticate(externalKeyIndex, encryptedBlock);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("ExternalAuthentication");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(locRM.GetString("ExternalAuthenticationOK"), LOG_MESSAGE_TYPE.Information);
                if (apdu.Response.SW.SW1 == 0x61)
                    _logger.write(locRM.GetString("IssueGetResponseP3") + apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("stogetxDESRNDtKs"),
                        LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }
        
        /// <summary>
        /// Generate Key
        /// </summary>
        /// <param name="deviationData">Data for deviation</param>
        /// <param name="masterKeyIndex">index of master key record</param>
        public override Apdu generateKey(byte[] deviationData, byte masterKeyIndex)
        {
            // On success a 61xx status tells the user to issue Get Response with SW2 as P3 to
            // obtain the derived key.
            Apdu apdu = base.generateKey(deviationData, masterKeyIndex);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("GenerateKey");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(locRM.GetString("GenerateKeyOK"), LOG_MESSAGE_TYPE.Information);
                if (apdu.Response.SW.SW1 == 0x61)
                    _logger.write(locRM.GetString("IssueGetResponseP3") + apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("togetderivedkey"),
                        LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }
        
        /// <summary>
        /// Diversify Key
        /// </summary>
        /// <param name="targetKey">target key to diversify</param>
        /// <param name="masterKeyIndex">master key record number for diversification</param>
        /// <param name="data">[bulk (1st half),account (1st half),card,initial vector,terminal,secret code (2nd half),account (2nd half),bulk (2nd half)]</param>
        public override Apdu diversifyKeyData(TARGET_KEY targetKey, byte masterKeyIndex, byte[] data)
        {
            // The label is built in two parts: the DiversifyKeyData text, then " - " and the
            // target-key name from the switch. For example, CardKey gives "<DiversifyKeyData> -
            // <CardKey>".
            Apdu apdu = base.diversifyKeyData(targetKey, masterKeyIndex, data);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("DiversifyKeyData");
            // Any TARGET_KEY value not listed leaves the label without a suffix; the APDU is still
            // logged.
            switch (targetKey)
            {
                case TARGET_KEY.BulkEncryption:
                    ((TransmitCommand)apdu.Command).Description += " - " + locRM.GetString("BulkEncryption");
                    break;
                case TARGET_KEY.AccountKey:
                    ((TransmitCommand)apdu.Command).Description += " - " + locRM.GetString("AccountKey");
                    break;
                case TARGET_KEY.CardKey:
                    ((TransmitCommand)apdu.Command).Description += " - " + locRM.GetString("CardKey");
                    break;
                case TARGET_KEY.InitialVector:
                    ((TransmitCommand)apdu.Command).Description += " - " + locRM.GetString("InitialVector");
                    break;
                case TARGET_KEY.SecretCode:
                    ((TransmitCommand)apdu.Command).Description += " - " + locRM.GetString("SecretCode");
                    break;
                case TARGET_KEY.TerminalKey:
                    ((TransmitCommand)apdu.Command).Description += " - " + locRM.GetString("TerminalKey");
                    break;
            }
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(locRM.GetString("DiversifyKeyDataOK"), LOG_MESSAGE_TYPE.Information);
                // After the OK text, the status word's own Description is logged as a second line,
                // instead of a fixed message.
                _logger.writeLine(apdu.Response.SW.Description, LOG_MESSAGE_TYPE.Information);
            }
            return apdu;
        }
        
        /// <summary>
        /// Encrypt
        /// </summary>
        /// <param name="mode">crypto mode</param>
        /// <param name="keyToUse">key to use for encryption</param>
        /// <param name="algorithm">algorithm to use for encryption</param>
        /// <param name="data">plaintext data to encrypt</param>
        public override Apdu encrypt(CRYPTO_MODE mode, CRYPTO_KEY keyToUse, ENCRYPTION_ALGORITHM algorithm, byte[] data)
        {
            // The label grows in a fixed order: the Encrypt text, then the algorithm, the mode and
            // the key. For example, TriDES, CBC and SessionKey give "<Encrypt> - 3DES, CBC,
            // <EncryptwithSessionKey>".
            Apdu apdu = base.encrypt(mode, keyToUse, algorithm, data);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("Encrypt");
            // Only DES and TriDES add an algorithm tag; other values leave that part out.
            switch (algorithm)
            {
                case ENCRYPTION_ALGORITHM.DES:
                    ((TransmitCommand)apdu.Command).Description += " - DES";
                    break;
                case ENCRYPTION_ALGORITHM.TriDES:
                    ((TransmitCommand)apdu.Command).Description += " - 3DES";
                    break;
            }
            // The ECB, CBC and MAC tags are fixed text, while RetailMAC and SecureMessaging use
            // localized names.
            switch (mode)
            {
                case CRYPTO_MODE.ECB:
                    ((TransmitCommand)apdu.Command).Description += ", ECB";
                    break;
                case CRYPTO_MODE.CBC:
                    ((TransmitCommand)apdu.Command).Description += ", CBC";
                    break;
                case CRYPTO_MODE.MAC:
                    ((TransmitCommand)apdu.Command).Description += ", MAC";
                    break;
                case CRYPTO_MODE.RetailMAC:
                    ((TransmitCommand)apdu.Command).Description += ", " + locRM.GetString("RetailMAC");
                    break;
                case CRYPTO_MODE.SecureMessaging:
                    ((TransmitCommand)apdu.Command).Description += ", " + locRM.GetString("ACOS3SM");
                    break;
            }
            // Only the four listed keys add a key description; any other value ends the label at
            // the mode tag.
            switch (keyToUse)
            {
                case CRYPTO_KEY.SessionKey:
                    ((TransmitCommand)apdu.Command).Description += ", " + locRM.GetString("EncryptwithSessionKey");
                    break;
                case CRYPTO_KEY.DiversifiedSecretCode:
                    ((TransmitCommand)apdu.Command).Description += ", " + locRM.GetString("EncryptwithDiversifiedSecretCode");
                    break;
                case CRYPTO_KEY.BulkEncryptionKey:
                    ((TransmitCommand)apdu.Command).Description += ", " + locRM.GetString("EncryptwithBulkEncryptionKey");
                    break;
                case CRYPTO_KEY.ReturnSecretCodeSessionKey:
                    ((TransmitCommand)apdu.Command).Description += ", " + locRM.GetString("ReturnENCScKs");
                    break;
            }
            // The APDU is logged only after all three switches have finished, so the logged label
            // includes every suffix.
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(locRM.GetString("EncryptOK"), LOG_MESSAGE_TYPE.Information);
                // On success a 61xx status adds a Get Response hint with SW2 as P3 for fetching
                // the result.
                if (apdu.Response.SW.SW1 == 0x61)
                    _logger.write(locRM.GetString("IssueGetResponseP3") + apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("togettheresult"),
                        LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }
        
        /// <summary>
        /// Decrypt
        /// </summary>
        /// <param name="mode">crypto mode</param>
        /// <param name="keyToUse">key to use for decryption</param>
        /// <param name="algorithm">algorithm to use for decryption</param>
        /// <param name="data">ciphertext data to decrypt</param>
        public override Apdu decrypt(CRYPTO_MODE mode, CRYPTO_KEY keyToUse, ENCRYPTION_ALGORITHM algorithm, byte[] data)
        {
            // Builds the label exactly as encrypt does, in the order algorithm, mode, key, but
            // with decrypt keys. For example, DES, ECB and BulkEncryptionKey give "<Decrypt> -
            // DES, ECB, <DecryptwithBulkEncryptionKey>".
            Apdu apdu = base.decrypt(mode, keyToUse, algorithm, data);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("Decrypt");
            switch (algorithm)
            {
                case ENCRYPTION_ALGORITHM.DES:
                    ((TransmitCommand)apdu.Command).Description += " - DES";
                    break;
                case ENCRYPTION_ALGORITHM.TriDES:
                    ((TransmitCommand)apdu.Command).Description += " - 3DES";
                    break;
            }
            switch (mode)
            {
                case CRYPTO_MODE.ECB:
                    ((TransmitCommand)apdu.Command).Description += ", ECB";
                    break;
                case CRYPTO_MODE.CBC:
                    ((TransmitCommand)apdu.Command).Description += ", CBC";
                    break;
                case CRYPTO_MODE.MAC:
                    ((TransmitCommand)apdu.Command).Description += ", MAC";
                    break;
                case CRYPTO_MODE.RetailMAC:
                    ((TransmitCommand)apdu.Command).Description += ", " + locRM.GetString("RetailMAC");
                    break;
                case CRYPTO_MODE.SecureMessaging:
                    ((TransmitCommand)apdu.Command).Description += ", " + locRM.GetString("ACOS3SM");
                    break;
            }
            // The decrypt-specific resource keys differ from encrypt's only in their wording; any
            // key value not listed adds nothing.
            switch (keyToUse)
            {
                case CRYPTO_KEY.SessionKey:
                    ((TransmitCommand)apdu.Command).Description += ", " + locRM.GetString("DecryptwithSessionKey");
                    break;
                case CRYPTO_KEY.DiversifiedSecretCode:
                    ((TransmitCommand)apdu.Command).Description += ", " + locRM.GetString("DecryptwithDiversifiedSecretCode");
                    break;
                case CRYPTO_KEY.BulkEncryptionKey:
                    ((TransmitCommand)apdu.Command).Description += ", " + locRM.GetString("DecryptwithBulkEncryptionKey");
                    break;
                case CRYPTO_KEY.ReturnSecretCodeSessionKey:
                    ((TransmitCommand)apdu.Command).Description += ", " + locRM.GetString("ReturnDECScKs");
                    break;
            }
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(locRM.GetString("DecryptOK"), LOG_MESSAGE_TYPE.Information);
                // As in encrypt, the Get Response hint appears only when the status is success and
                // SW1 is 0x61.
                if (apdu.Response.SW.SW1 == 0x61)
                    _logger.write(locRM.GetString("IssueGetResponseP3") + apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("togettheresult"),
                        LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }
    
        /// <summary>
        /// Prepare ACOS Authentication
        /// </summary>
        /// <param name="algorithm">Algorithm to use </param>
        /// <param name="cardChallenge">Card's challenge. </param>
        public override Apdu prepareAcosAuthentication(ENCRYPTION_ALGORITHM algorithm, byte[] cardChallenge)
        {
            // The success line reuses the GenerateKeyOK text; the 61xx hint then points to Get
            // Response for the result.
            Apdu apdu = base.prepareAcosAuthentication(algorithm, cardChallenge);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("PrepareAuthenticationACOS");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(locRM.GetString("GenerateKeyOK"), LOG_MESSAGE_TYPE.Information);
                if (apdu.Response.SW.SW1 == 0x61)
                    _logger.write(locRM.GetString("IssueGetResponseP3") + apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("togettheresult"),
                        LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }
        
        /// <summary>
        /// Prepare Mifare ULTRALIGHT C Authentication
        /// </summary>
        /// <param name="targetKey">method to choose the KEY</param> 
        /// <param name="algorithm">Algorithm to use </param>
        /// <param name="cardChallenge">Card's challenge. </param>
        public override Apdu prepareUltralightCAuthentication(TARGET_KEY targetKey, ENCRYPTION_ALGORITHM algorithm, byte[] cardChallenge)
        {
            // Starts as null so that the method can still return a value when the base call throws
            // before any APDU exists.
            Apdu apdu = null;
            // The try covers the base call, the labelling and the logging, so an Acos6SamException
            // from any of these is caught here and logged instead of propagating.
            try
            {
                apdu = base.prepareUltralightCAuthentication(targetKey, algorithm, cardChallenge);
                ((TransmitCommand)apdu.Command).Description = locRM.GetString("PrepareAuthenticationMifareUltralightC");
                // Only BulkEncryption and TerminalKey add a key suffix, appended directly with no
                // separator; any other target key leaves the base label.
                if (targetKey == TARGET_KEY.BulkEncryption)
                    ((TransmitCommand)apdu.Command).Description += locRM.GetString("usingBulkEncryptionKey");
                else if (targetKey == TARGET_KEY.TerminalKey)
                    ((TransmitCommand)apdu.Command).Description += locRM.GetString("usingTerminalKey");

                _logger.write(apdu);
                if (apdu.Response.SW.Success)
                {
                    _logger.write(locRM.GetString("GenerateKeyOK"), LOG_MESSAGE_TYPE.Information);
                    if (apdu.Response.SW.SW1 == 0x61)
                        _logger.write(locRM.GetString("IssueGetResponseP3") + apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("togettheresult"),
                            LOG_MESSAGE_TYPE.Information);
                    _logger.writeLine();
                }
            }
            catch (Acos6SamException e)
            {
                // The exception message is logged as an Error, and the method goes on to return
                // whatever apdu holds.
                _logger.writeLine(e.Message, LOG_MESSAGE_TYPE.Error);
            }
            // Callers must handle null here: if the base call threw, apdu was never assigned. This
            // is the only override that catches exceptions.
            return apdu;
        }
        
        /// <summary>
        /// Verify ACOS Authentication
        /// </summary>
        /// <param name="algorithm">Algorithm to verify </param>
        /// <param name="desKsRndT">desKsRndT from previous command</param>
        public override Apdu verifyAcosAuthentication(ENCRYPTION_ALGORITHM algorithm, byte[] desKsRndT)
        {
            // desKsRndT is the value from the earlier ACOS preparation step and goes to the base
            // unchanged; success adds the verify-OK line.
            Apdu apdu = base.verifyAcosAuthentication(algorithm, desKsRndT);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("VerifyAuthenticationACOS");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.writeLine(locRM.GetString("VerifyAuthenticationOK"), LOG_MESSAGE_TYPE.Information);
            return apdu;
        }
        
        /// <summary>
        /// Verify Mifare ULTRALIGHT C Authentication
        /// </summary>
        /// <param name="algorithm">Algorithm to verify </param>
        /// <param name="ekRndA">ekRndA from previous command</param>
        public override Apdu verifyUltralightCAuthentication(ENCRYPTION_ALGORITHM algorithm, byte[] ekRndA)
        {
            // ekRndA is the value from the earlier Ultralight C preparation step; the success text
            // is shared with verifyAcosAuthentication.
            Apdu apdu = base.verifyUltralightCAuthentication(algorithm, ekRndA);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("VerifyAuthenticationMIFAREUltralightC");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.writeLine(locRM.GetString("VerifyAuthenticationOK"), LOG_MESSAGE_TYPE.Information);
            return apdu;
        }

        /// <summary>
        /// Issue a Verify ACOS Inquire Account Command. Passes customized parameters
        /// (MAC, Balance, ATREF, MAX BALANCE, TTREF_CREDIT, TTREF_DEBIT)into the SM for
        /// internal verification. This is called by the host based paramters after calling
        /// PrepareAcosInquireAccount.
        /// </summary>
        /// <param name="dataBlock">data block</param>
        public override Apdu verifyAcosInquireAccount(ENCRYPTION_ALGORITHM algorithm, Boolean inqAuthIsOn, Boolean inqAccMacIsOn, byte[] dataBlock)
        {
            // The three mode arguments and the data block go to the base unchanged. Success logs
            // that the MAC was verified.
            Apdu apdu = base.verifyAcosInquireAccount(algorithm, inqAuthIsOn, inqAccMacIsOn, dataBlock);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("VerifyACOSInquireAccount");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.writeLine(locRM.GetString("VerifyACOSInquireAccountOKMACverified"), LOG_MESSAGE_TYPE.Information);
            return apdu;
        }
        
        /// <summary>
        /// Issue a Verify ACOS Inquire Account Command. Passes SM generated parameters
        /// (MAC, Balance, ATREF, MAX BALANCE, TTREF_CREDIT, TTREF_DEBIT) into the SM for
        /// internal verification. This is called by the host after calling PrepareAcosInquireAccount.
        /// </summary>
        public override Apdu verifyAcosInquireAccount(ENCRYPTION_ALGORITHM algorithm, Boolean inqAuthIsOn, Boolean inqAccMacIsOn, byte[] referenceData, byte[] mac, byte transactionType,
            byte[] balance, byte[] atref, byte[] maxBalance, byte[] ttrefCredit, byte[] ttrefDebit)
        {
            // This overload adds no label and no log entry. The APDU goes back exactly as the base
            // built it, so a call through it leaves no trace in the logger.
            Apdu apdu = base.verifyAcosInquireAccount(algorithm, inqAuthIsOn, inqAccMacIsOn, referenceData, mac, transactionType,
                balance, atref, maxBalance, ttrefCredit, ttrefDebit);
            return apdu;
        }

        /// <summary>
        /// Issue Prepare ACOS Account Transaction Credit
        /// </summary>
        /// <param name="algorithm">algorithm to use for authentication</param>
        /// <param name="transAuthIsEnabled">flag, true to indicate Trans_Auth is On, false, else</param>
        /// <param name="amount">amount to credit</param>
        /// <param name="ttrefCredit">new TTREF_Credit</param>
        /// <param name="atref">new ATREF</param>
        public override Apdu prepareAcosCreditTransaction(ENCRYPTION_ALGORITHM algorithm, Boolean transAuthIsEnabled,
            byte[] amount, byte[] ttrefCredit, byte[] atref)
        {
            // On success a 61xx status adds a hint to issue Get Response for the data block, with
            // SW2 as P3.
            Apdu apdu = base.prepareAcosCreditTransaction(algorithm, transAuthIsEnabled, amount, ttrefCredit, atref);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("PrepareACOSAccountTransactionCredit");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(locRM.GetString("CreditTransactionOK"), LOG_MESSAGE_TYPE.Information);
                if (apdu.Response.SW.SW1 == 0x61)
                    _logger.write(locRM.GetString("IssueGetResponseP3") + apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("togetthedatablock"),
                        LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }

        /// <summary>
        /// Issue Prepare ACOS Account Transaction Debit. Passes the new TTREF, the new
        /// balance and the new ATREF to the SM to generate the debit certificate.
        /// </summary>
        /// <param name="algorithm">algorithm to use for authentication</param>
        /// <param name="transAuthIsEnabled">flag, true to indicate Trans_Auth is On, false, else</param>
        /// <param name="amount">amount to debit</param>
        /// <param name="ttrefDebit">new TTREF_Debit</param>
        /// <param name="atref">new ATREF</param>
        public override Apdu prepareAcosDebitTransaction(ENCRYPTION_ALGORITHM algorithm, Boolean transAuthIsEnabled,
            byte[] amount, byte[] ttrefDebit, byte[] atref)
        {
            // Mirrors the credit preparation: the amount, new TTREF and ATREF go to the base
            // unchanged, and on 61xx the Get Response hint is logged.
            Apdu apdu = base.prepareAcosDebitTransaction(algorithm, transAuthIsEnabled, amount, ttrefDebit, atref);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("PrepareACOSAccountTransactionDebit");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(locRM.GetString("DebitTransactionOK"), LOG_MESSAGE_TYPE.Information);
                if (apdu.Response.SW.SW1 == 0x61)
                    _logger.write(locRM.GetString("IssueGetResponseP3") + apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("togetthedatablock"),
                        LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }

        /// <summary>
        /// Issue Verify Debit Certificate[For Host Based Authentication]. This command
        /// passes the debit certificate, the amount, the new balance, the new ATREF and
        /// the new TTREF_debit to the SM for internal verification. This is called
        /// after calling PrepareAcosDebitTransaction.
        /// </summary>
        public override Apdu verifyDebitCertificate(ENCRYPTION_ALGORITHM algorithm, Boolean transAuthIsEnabled,
            byte[] debitCertificate, byte[] amount, byte[] newBalance, byte[] atref, byte[] ttrefDebit)
        {
            // All certificate and balance fields go to the base unchanged; only a successful
            // status logs the certificate-verified line.
            Apdu apdu = base.verifyDebitCertificate(algorithm, transAuthIsEnabled, debitCertificate,
                amount, newBalance, atref, ttrefDebit);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("VerifyDebitCertificate");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
                _logger.writeLine(locRM.GetString("DebitCertificateVerified"), LOG_MESSAGE_TYPE.Information);
            return apdu;
        }
        
        /// <summary>
        /// Get Master Key
        /// </summary>
        /// <param name="keyId">key record number</param>
        /// <param name="targetRandomNumber">Target's Random number</param>
        public override Apdu getMasterKey(byte keyId, byte[] targetRandomNumber)
        {
            // On success a 61xx status adds a Get Response hint for fetching the key result, with
            // SW2 as P3.
            Apdu apdu = base.getMasterKey(keyId, targetRandomNumber);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("GetKeyMasterKey");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(locRM.GetString("GetKeyOK"), LOG_MESSAGE_TYPE.Information);
                if (apdu.Response.SW.SW1 == 0x61)
                    _logger.write(locRM.GetString("IssueGetResponseP3") + apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("togettheresult"),
                        LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }
        
        /// <summary>
        /// Get Diversified Key
        /// </summary>
        /// <param name="keyId">key record number</param>
        /// <param name="targetRandomNumber">Target's Random number</param>
        /// <param name="targetSerialNumber">Target's serial number</param>
        public override Apdu getDiversifiedKey(byte keyId, byte[] targetRandomNumber, byte[] targetSerialNumber)
        {
            // Same as getMasterKey, but also passes the target serial number to the base; the
            // logging and hint are identical.
            Apdu apdu = base.getDiversifiedKey(keyId, targetRandomNumber, targetSerialNumber);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("GetKeyDiversifiedKey");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.write(locRM.GetString("GetKeyOK"), LOG_MESSAGE_TYPE.Information);
                if (apdu.Response.SW.SW1 == 0x61)
                    _logger.write(locRM.GetString("IssueGetResponseP3") + apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("togettheresult"),
                        LOG_MESSAGE_TYPE.Information);
                _logger.writeLine();
            }
            return apdu;
        }
        
        /// <summary>
        /// Set Key
        /// </summary>
        /// <param name="keyId">key record number</param>
        /// <param name="sourceRandomNumber">Source's Random number</param>
        /// <param name="encryptedKeyData">Encrypted key data</param>
        /// <param name="mac">Mac</param>
        public override Apdu setKey(byte keyId, byte[] sourceRandomNumber, byte[] encryptedKeyData, byte[] mac)
        {
            // The key ID, random number, encrypted key and MAC go to the base unchanged; success
            // logs a single OK line.
            Apdu apdu = base.setKey(keyId, sourceRandomNumber, encryptedKeyData, mac);
            ((TransmitCommand)apdu.Command).Description = locRM.GetString("SetKey");
            _logger.write(apdu);
            if (apdu.Response.SW.Success)
            {
                _logger.writeLine(locRM.GetString("SetKeyOK"), LOG_MESSAGE_TYPE.Information);
            }
            return apdu;
        }

        /// <summary>
        /// Records the status first, so _lastReturnStatus is updated even when no handler is
        /// attached, then raises EventConnected with this connection as sender.
        /// </summary>
        protected void NotifyEventConnected(StatusInfo info)
        {
            _lastReturnStatus = info;

            // Copying the delegate into a local before the null check means an unsubscribe from
            // another thread between the check and the call cannot leave a null delegate to
            // invoke.
            delConnectionOperation ConnectionOperationEvent = EventConnected;

            if (ConnectionOperationEvent != null)
                ConnectionOperationEvent(this, info);
        }

        /// <summary>
        /// Same sequence as NotifyEventConnected: store the status, copy the delegate, then invoke
        /// it only if it is not null.
        /// </summary>
        protected void NotifyEventDisconnected(StatusInfo info)
        {
            _lastReturnStatus = info;

            delConnectionOperation ConnectionOperationEvent = EventDisconnected;

            if (ConnectionOperationEvent != null)
                ConnectionOperationEvent(this, info);
        }

        /// <summary>
        /// Same sequence again, for EventReset; any subclass that resets the card calls this so
        /// that listeners and _lastReturnStatus stay in step.
        /// </summary>
        protected void NotifyEventReset(StatusInfo info)
        {
            _lastReturnStatus = info;

            delConnectionOperation ConnectionOperationEvent = EventReset;

            if (ConnectionOperationEvent != null)
                ConnectionOperationEvent(this, info);
        }
    }
}
