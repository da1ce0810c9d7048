/*
 * Runs smart card commands from a Windows Forms tool. Most command methods open a dialog, and only
 * when the user accepts do they pass the entered values to the shared Connection, which sends the
 * command to the card. The Connection, the ILogger and the FormNotifier are set through properties
 * and shared by every method, so ActiveConnection and Notifier must be assigned before any command
 * runs. Overloads that take plain arguments run a command without a dialog. Several commands can
 * follow a successful reply with GET RESPONSE and log the fetched bytes split into labelled
 * fields.
 */
using System;
using System.Text;
using System.Resources;
using System.Reflection;

using RALNONO.SmartCard;
using RALNONO.SmartCard.Acos6Sam;
using RALNONO.Utilities;

namespace Acos6SamCardToolWidget
{
	public class CCardCommands
	{
		/// <summary>
		/// Every card command goes through this link. It is null until ActiveConnection is
		/// assigned, so calling any command before then throws a NullReferenceException.
		/// </summary>
		private Connection _connection;
		/// <summary>
		/// Receives the ASCII, random number and GET RESPONSE log lines written by this class. It
		/// is replaced whenever ActiveConnection is assigned, so a logger set earlier through
		/// Logger is lost.
		/// </summary>
		private ILogger _logger;
		/// <summary>
		/// Shows the yes/no confirmations and the read error messages. Only the Notifier property
		/// assigns it, so methods that prompt or report fail while it is still null.
		/// </summary>
		private FormNotifier _notifier;

        /// <summary>
        /// Looks up the localized text keys used in prompts and log lines. GetString returns null
        /// for a missing key, and both AppendLine and string concatenation treat that null as empty
        /// text, so a missing key shows a blank line or a bare value instead of throwing.
        /// </summary>
        public System.Resources.ResourceManager locRM;
		
		public CCardCommands()
		{
			_connection = null;
			_logger = null;

            // The base name must match the name of the resources embedded in this assembly.
            // Otherwise the first GetString call throws MissingManifestResourceException.
            locRM = new ResourceManager("Acos6SamCardToolWidget.UIMessages", Assembly.GetExecutingAssembly());
		}
		
		/// <summary>
		/// The setter also copies the new connection's logger into _logger. Assign Logger after
		/// this property if a different logger is wanted. Assigning null throws when the setter
		/// reads its Logger.
		/// </summary>
		public Connection ActiveConnection
		{
			set
			{
				_connection = value;
				_logger = _connection.Logger;
			}
		}
		
		/// <summary>
		/// This is the only property here that can be read back, and it returns whichever logger
		/// was assigned last, either directly or through ActiveConnection.
		/// </summary>
		public ILogger Logger
		{
			set
			{
				_logger = value;
			}
			
			get
			{
				return _logger;
			}
		}

		public FormNotifier Notifier
		{
			set
			{
				_notifier = value;
			}
		}

        #region "COMMON COMMANDS"
		/// <summary>
		/// The serial number, ID number and version outputs land in locals that are then dropped,
		/// so these methods return nothing and log nothing themselves.
		/// </summary>
		public void getCardSerialNumber()
		{
			byte[] cardSn;
			_connection.getCardSerialNumber(out cardSn);
		}
		
		public void getCardIdNumber()
		{
			byte[] cardIdNumber;
			_connection.getCardIdNumber(out cardIdNumber);
		}
		
		public void getCardVersion()
		{
			byte[] cardVersion;
			_connection.getCardVersion(out cardVersion);
		}
		
		public void getEepromSize()
		{
			byte[] eepromSizeData = new byte[2];
			
			_connection.getCardEepromSize(out eepromSizeData);
		}
		
		public void getFileCount()
		{
			Int32 fileCount = 0;
			_connection.getFileCount(out fileCount);
		}
		
		public void getFileInformation()
		{
			byte[] fileInformationData = new byte[8];
			
			FormGetFileInformation formGetFileInformation = new FormGetFileInformation(this);
			
			formGetFileInformation.ShowDialog();
			
			// The file information is read only on Accept, using the index picked in the dialog.
			// Cancelling sends nothing to the card.
			if (formGetFileInformation.UserResponse == USER_RESPONSE.Accept)
				_connection.getFileInformation(formGetFileInformation.SelectedFileIndex, out fileInformationData);
		}
		
		public void clearCard()
		{
            StringBuilder displayMessage = new StringBuilder();

            displayMessage.AppendLine(this.locRM.GetString("ThiscommandwillattempttoclearthecardsdataandfilesandwillsetitbacktoitsPrepersostate"));
            displayMessage.AppendLine();
            displayMessage.AppendLine(this.locRM.GetString("Areyousureyouwanttoclearthecard"));

			// Display a simple confirmation before clearing the card
            if (this._notifier.AskYesNoQuestion(displayMessage.ToString()) == USER_RESPONSE.No) 
				return;
			
			Apdu apdu = _connection.clearCard();
			
			// Reconnect if Clear Card is successful
			if (apdu.Response.SW.Success)
			{
                this._connection.Logger.write(this.locRM.GetString("ResettingconnectionafterClearCardoperation"), LOG_MESSAGE_TYPE.Information);
				_connection.Logger.writeLine();
				_connection.reconnect();
			}
		}

		public void selectFile()
		{
			FormSelectFile formSelectFile = new FormSelectFile();
			
			formSelectFile.ShowDialog();
			
			if (formSelectFile.UserResponse == USER_RESPONSE.Accept)
			{
				// A file is selected either by its ID or by its name. The name is converted with
				// asciiToHex and sent with its byte count, and that count is cast to byte, so a
				// 300-byte name would go out with length 44 (300 - 256).
				if (formSelectFile.SelectByFileId) {
					_connection.selectFile(formSelectFile.SelectedFileId);
				}
				else {
					byte[] data = Utilities.asciiToHex(formSelectFile.SelectedFileName);
					
					_connection.selectFile(data, (byte) data.Length);
				}
			}
		}
		
		public void createFile()
		{
			FormCreateFile formCreateFile = new FormCreateFile();
			
			formCreateFile.ShowDialog();
			
			if (formCreateFile.UserResponse == USER_RESPONSE.Accept)
			{
				byte[] fileDefinition = formCreateFile.SelectedFileDefinition.getFileDefinitionBytes();
				
				// The definition length is cast to byte in the same way, so any length above 255
				// wraps around.
				_connection.createFile(fileDefinition, (byte) fileDefinition.Length);
			}
		}

        public void activateFile()
        {
            // Activate, deactivate, terminate and delete all follow the same pattern: one dialog
            // is set to the right mode, and after Accept a confirmation is shown. Unlike
            // clearCard, only a Yes answer sends the command.
            FormFileActivation formFileActivation = new FormFileActivation(this);

            formFileActivation.FormMode = FormFileActivation.FORM_MODE.Activate;
            formFileActivation.ShowDialog();

            if (formFileActivation.UserResponse == USER_RESPONSE.Accept)
            {
                StringBuilder displayMessage = new StringBuilder();

                displayMessage.AppendLine(this.locRM.GetString("ActivatingtheFilewillenableactivateallofitssecuritysettings"));
                displayMessage.AppendLine(this.locRM.GetString("Areyousureyouwanttoactivatethefile"));

                if (this._notifier.AskYesNoQuestion(displayMessage.ToString()) == USER_RESPONSE.Yes) 
                    _connection.activateFile(formFileActivation.SelectedFileID);
            }
        }

        public void deactivateFile()
        {
            FormFileActivation formFileActivation = new FormFileActivation(this);

            formFileActivation.FormMode = FormFileActivation.FORM_MODE.Deactivate;
            formFileActivation.ShowDialog();

            if (formFileActivation.UserResponse == USER_RESPONSE.Accept)
            {
                StringBuilder displayMessage = new StringBuilder();

                displayMessage.AppendLine(this.locRM.GetString("DeactivatingtheFilewilldisableallfileoperationsonthisfile"));
                displayMessage.AppendLine(this.locRM.GetString("Areyousureyouwanttodeactivatethefile"));

                if (this._notifier.AskYesNoQuestion(displayMessage.ToString()) == USER_RESPONSE.Yes) 
                    _connection.deactivateFile(formFileActivation.SelectedFileID);
            }
        }

        public void terminateFile()
        {
            FormFileActivation formFileActivation = new FormFileActivation(this);

            formFileActivation.FormMode = FormFileActivation.FORM_MODE.Terminate;
            formFileActivation.ShowDialog();

            if (formFileActivation.UserResponse == USER_RESPONSE.Accept)
            {
                StringBuilder displayMessage = new StringBuilder();

                // SelectedTerminateDF chooses both the warning text and whether the DF or the EF
                // terminate command is sent, using the same selected file ID.
                if (formFileActivation.SelectedTerminateDF)
                {
                    displayMessage.AppendLine(this.locRM.GetString("TerminatingtheDFwilldisableallfileoperationsonthisfile"));
                    displayMessage.AppendLine(this.locRM.GetString("AreyousureyouwanttoterminatetheDF"));

                    if (this._notifier.AskYesNoQuestion(displayMessage.ToString()) == USER_RESPONSE.Yes)
                        _connection.terminateDedicatedFile(formFileActivation.SelectedFileID);
                }
                else
                {
                    displayMessage.AppendLine(this.locRM.GetString("TerminatingtheEFwilldisableallfileoperationsonthisfile"));
                    displayMessage.AppendLine(this.locRM.GetString("AreyousureyouwanttoterminatethisEF"));

                    if (this._notifier.AskYesNoQuestion(displayMessage.ToString()) == USER_RESPONSE.Yes)
                        _connection.terminateElementaryFile(formFileActivation.SelectedFileID);
                }
            }
        }

        public void deleteFile()
        {
            FormFileActivation formFileActivation = new FormFileActivation(this);

            formFileActivation.FormMode = FormFileActivation.FORM_MODE.Delete;
            formFileActivation.ShowDialog();

            if (formFileActivation.UserResponse == USER_RESPONSE.Accept)
            {
                StringBuilder displayMessage = new StringBuilder();

                displayMessage.AppendLine(this.locRM.GetString("DeletingtheFilewillremoveitfromthecardsEEPROM"));
                displayMessage.AppendLine(this.locRM.GetString("Areyousureyouwanttodeletethefile"));

                if (this._notifier.AskYesNoQuestion(displayMessage.ToString()) == USER_RESPONSE.Yes)
                    _connection.deleteFile(formFileActivation.SelectedFileID);
            }
        }

		public void getResponse()
		{
			FormGetResponse formGetResponse = new FormGetResponse();
			
			formGetResponse.ShowDialog();
			
			if (formGetResponse.UserResponse == USER_RESPONSE.Accept)
			{
				// The expected length is a single byte, so at most 255 bytes can be requested.
				byte length = formGetResponse.SelectedLength;
				
				byte[] output;

				_connection.getResponse(length, out output);
			}
		}

		public void readBinary()
		{
			FormReadBinary formReadBinary = new FormReadBinary();
			
			formReadBinary.ShowDialog();
			
			if (formReadBinary.UserResponse == USER_RESPONSE.Accept)
			{
				byte[] output;
				
				// The offset is passed as two separate bytes, so offset 0x0123 goes out as high
				// 0x01 and low 0x23.
				Apdu apdu = _connection.readBinary(formReadBinary.SelectedOffsetHigh, formReadBinary.SelectedOffsetLow, formReadBinary.SelectedLength, out output);
				
				// An ASCII copy of the data is logged only when the read succeeds and the user
				// ticked the ASCII option.
				if (apdu.Response.SW.Success)
				{
					if (formReadBinary.SelectedShowInAscii)
					{
						_logger.write("ASCII: " + Utilities.hexToAscii(output, 0, output.Length), LOG_MESSAGE_TYPE.Information);
						_logger.writeLine();
					}
				}
			}
		}
		
		/// <summary>
		/// This overload has no dialog. On a failed status it sets data to null and reports through
		/// the notifier, so callers check for null instead of reading a status. _notifier must be
		/// set before it is called.
		/// </summary>
		public void readBinary(byte highoffset, byte lowoffset, byte length, out byte[] data)
		{
            data = null;
			Apdu apdu = _connection.readBinary(highoffset, lowoffset, length, out data);
			
			if (!apdu.Response.SW.Success)
			{
				data = null;
                this._notifier.NotifyError(this.locRM.GetString("ReadBinaryfailedPleaseseelogsforinformation"));
			}
		}

		public void updateBinary()
		{
			FormUpdateBinary formUpdateBinary = new FormUpdateBinary(this);
			
			formUpdateBinary.ShowDialog();
			
			if (formUpdateBinary.UserResponse == USER_RESPONSE.Accept)
			{
				// The returned status is not inspected, so a failed update produces no notifier
				// message from this method.
				Apdu apdu = _connection.updateBinary(formUpdateBinary.SelectedHighOffset, formUpdateBinary.SelectedLowOffset, formUpdateBinary.SelectedLength, formUpdateBinary.SelectedData);
			}
		}
		
		public void readRecord()
		{
			FormReadRecord formReadRecord = new FormReadRecord();
			
			formReadRecord.ShowDialog();
			
			if (formReadRecord.UserResponse == USER_RESPONSE.Accept)
			{
				byte[] output;
				
				Apdu apdu = _connection.readRecord(formReadRecord.SelectedRecordNo, formReadRecord.SelectedSFI, 
				                                  formReadRecord.SelectedRecordReference, formReadRecord.SelectedLength, out output);
				
				if (apdu.Response.SW.Success)
				{
					if (formReadRecord.SelectedShowInAscii)
					{
						_logger.write("ASCII: " + Utilities.hexToAscii(output, 0, output.Length), LOG_MESSAGE_TYPE.Information);
						_logger.writeLine();
					}
				}
			}
		}
		
		/// <summary>
		/// This works like the readBinary overload: output is null after any failed status, and the
		/// notifier shows the error.
		/// </summary>
		public void readRecord(byte recordNo, byte sfi, RECORD_REFERENCE recordReference, byte length, out byte[] output)
		{
			output = null;

			Apdu apdu = _connection.readRecord(recordNo, sfi, recordReference, length, out output);
			
			if (!apdu.Response.SW.Success)
			{
				output = null;
                this._notifier.NotifyError(this.locRM.GetString("ReadRecordfailedPleaseseelogsforinformation"));
			}
		}
		
		public void updateRecord()
		{
			FormUpdateRecord formUpdateRecord = new FormUpdateRecord(this);
			
			formUpdateRecord.ShowDialog();
			
			if (formUpdateRecord.UserResponse == USER_RESPONSE.Accept)
			{
				Apdu apdu = _connection.updateRecord(formUpdateRecord.SelectedRecordNo, formUpdateRecord.SelectedSFI, 
				                                     formUpdateRecord.SelectedRecordReference, formUpdateRecord.SelectedLength, 
				                                     formUpdateRecord.SelectedData);
			}
		}

		public void appendRecord()
		{
			FormAppendRecord formAppendRecord = new FormAppendRecord(this);
			
			formAppendRecord.ShowDialog();
			
			if (formAppendRecord.UserResponse == USER_RESPONSE.Accept)
			{
				Apdu apdu = _connection.appendRecord(formAppendRecord.SelectedData, formAppendRecord.SelectedLength);
			}
		}
		
		public void verify()
		{
			FormVerify formVerify = new FormVerify(this);
			
			formVerify.ShowDialog();
			
			if (formVerify.UserResponse == USER_RESPONSE.Accept)
			{
				_connection.verify(formVerify.SelectedPINId, formVerify.SelectedLength, formVerify.SelectedPIN);
			}
		}
		
		/// <summary>
		/// This overload is a direct pass-through, with no dialog and no status check.
		/// </summary>
		public void verify(byte pinId, byte pinLength, byte[] pin)
		{
			_connection.verify(pinId, pinLength, pin);
		}

		public void changePIN()
		{
			FormChangePIN formChangePIN = new FormChangePIN(this);
			
			formChangePIN.ShowDialog();
			
			if (formChangePIN.UserResponse == USER_RESPONSE.Accept)
			{
				_connection.changePin(formChangePIN.SelectedPINId, formChangePIN.SelectedLength, formChangePIN.SelectedNewPIN);
			}
		}
		
		public void getChallenge()
		{
			FormGetChallenge formGetChallenge = new FormGetChallenge();
			
			formGetChallenge.ShowDialog();
			
			if (formGetChallenge.UserResponse == USER_RESPONSE.Accept)
			{
				getChallenge(formGetChallenge.SelectedChallengeLength);
			}
		}
		
		/// <summary>
		/// The random number is logged only on success, but the array is returned either way. On
		/// failure the caller gets whatever the connection assigned to output, which is not reset
		/// to null the way the read overloads reset theirs.
		/// </summary>
		public byte[] getChallenge(CHALLENGE_LENGTH length)
		{
			byte[] output = null;
			
			Apdu apdu = _connection.getChallenge(length , out output);
			
			if (apdu.Response.SW.Success)
			{
                this._logger.write(this.locRM.GetString("RandomNumber") + Utilities.hexToString(output), LOG_MESSAGE_TYPE.Information);
				this._logger.writeLine();
			}
			
			return output;
		}
		
		public void mutualAuthenticate()
		{
			FormMutualAuthenticate formMutualAuthenticate = new FormMutualAuthenticate(this);
			
			formMutualAuthenticate.ShowDialog();
			
			if (formMutualAuthenticate.UserResponse == USER_RESPONSE.Accept)
			{
				Apdu apdu = _connection.mutualAuthenticate(formMutualAuthenticate.ParameterInternalKeyIndex, 
				                                           formMutualAuthenticate.ParameterExternalKeyIndex, 
				                                           formMutualAuthenticate.ParameterEncryptedData,
				                                           formMutualAuthenticate.ParameterTerminalChallenge);
				
				// With auto GET RESPONSE ticked and a successful first command, GET RESPONSE asks
				// for the number of bytes given in SW2 of the first reply's status. If the first
				// command fails, nothing more is sent.
				if (formMutualAuthenticate.SelectedAutoGetResponse)
				{
					if (apdu.Response.SW.Success) {
						byte[] output = null;

						apdu = _connection.getResponse(apdu.Response.SW.SW2, out output);
						
						if (apdu.Response.SW.Success)
                            _logger.writeLine("xDES(RndT,Ks): " + Utilities.hexToString(output), LOG_MESSAGE_TYPE.Information);
					}
				}
			}
		}

		public void externalAuthenticate()
		{
			FormExternalAuthenticate formExternalAuthenticate = new FormExternalAuthenticate(this);
			
			formExternalAuthenticate.ShowDialog();
			
			if (formExternalAuthenticate.UserResponse == USER_RESPONSE.Accept)
			{
				Apdu apdu = _connection.externalAuthenticate(formExternalAuthenticate.ParameterExternalKeyIndex, formExternalAuthenticate.ParameterEncryptedData);
			}
		}

		public void generateKey()
		{
			FormGenerateKey formGenerateKey = new FormGenerateKey(this);
			
			formGenerateKey.ShowDialog();
			
			if (formGenerateKey.UserResponse == USER_RESPONSE.Accept)
			{
				Apdu apdu = _connection.generateKey(formGenerateKey.SelectedDeviationData, formGenerateKey.SelectedMasterKeyIndex);
				
				if (formGenerateKey.SelectedAutoGetResponse)
				{
					if (apdu.Response.SW.Success) {
						byte[] output = null;

						apdu = _connection.getResponse(apdu.Response.SW.SW2, out output);

						if (apdu.Response.SW.Success)
                            _logger.writeLine(this.locRM.GetString("DerivedKey") + Utilities.hexToString(output), LOG_MESSAGE_TYPE.Information);
					}
				}
			}
		}

		public void diversifyKeyData()
		{
			FormDiversifyKeyData formDiversifyKeyData = new FormDiversifyKeyData(this);
			
			formDiversifyKeyData.ShowDialog();
			
			if (formDiversifyKeyData.UserResponse == USER_RESPONSE.Accept)
			{
				Apdu apdu = _connection.diversifyKeyData(formDiversifyKeyData.SelectedTargetKey, formDiversifyKeyData.SelectedMasterKeyIndex, formDiversifyKeyData.SelectedData);
			}
		}

		public void encrypt()
		{
			FormEncryptDecrypt formEncrytDecrypt = new FormEncryptDecrypt(this);
			// The same dialog serves both directions: FormMode 1 here for encrypt, and 2 in
			// decrypt.
			formEncrytDecrypt.FormMode = 1;
			
			formEncrytDecrypt.ShowDialog();
			
			if (formEncrytDecrypt.UserResponse == USER_RESPONSE.Accept)
			{
				Apdu apdu = _connection.encrypt(formEncrytDecrypt.SelectedCryptoMode, formEncrytDecrypt.SelectedKeyToUse, formEncrytDecrypt.SelectedAlgorithm, formEncrytDecrypt.SelectedData);

				if (formEncrytDecrypt.SelectedAutoGetResponse)
				{
					if (apdu.Response.SW.Success) {
						byte[] output = null;

						apdu = _connection.getResponse(apdu.Response.SW.SW2, out output);

						if (apdu.Response.SW.Success){
                            _logger.writeLine(this.locRM.GetString("EncryptedData") + Utilities.hexToString(output), LOG_MESSAGE_TYPE.Information);
                        }
					}
				}
			}
		}

		public void decrypt()
		{
			FormEncryptDecrypt formEncrytDecrypt = new FormEncryptDecrypt(this);
			formEncrytDecrypt.FormMode = 2;
			
			formEncrytDecrypt.ShowDialog();
			
			if (formEncrytDecrypt.UserResponse == USER_RESPONSE.Accept)
			{
				Apdu apdu = _connection.decrypt(formEncrytDecrypt.SelectedCryptoMode, formEncrytDecrypt.SelectedKeyToUse, formEncrytDecrypt.SelectedAlgorithm, formEncrytDecrypt.SelectedData);
				
				if (formEncrytDecrypt.SelectedAutoGetResponse)
				{
					if (apdu.Response.SW.Success) {
						byte[] output = null;
						
						apdu = _connection.getResponse(apdu.Response.SW.SW2, out output);
						
						if (apdu.Response.SW.Success){
                            _logger.writeLine(this.locRM.GetString("DecryptedData") + Utilities.hexToString(output), LOG_MESSAGE_TYPE.Information);
                        }
					}
				}
			}
		}

		public void prepareAuthentication()
		{
			FormPrepareAuthentication formPrepareAuthentication = new FormPrepareAuthentication(this);
			
			formPrepareAuthentication.ShowDialog();
			
			if (formPrepareAuthentication.UserResponse == USER_RESPONSE.Accept)
			{
				Apdu apdu = null;
				
				// Any target other than ACOS takes the Ultralight C branch, which also sends the
				// selected target key.
				if (formPrepareAuthentication.SelectedTargetCard == TARGET_CARD.ACOS)
				{
					apdu = _connection.prepareAcosAuthentication(formPrepareAuthentication.SelectedAlgorithm, formPrepareAuthentication.SelectedCardChallenge);
				}
				else
				{
					apdu = _connection.prepareUltralightCAuthentication(formPrepareAuthentication.SelectedTargetKey, formPrepareAuthentication.SelectedAlgorithm, formPrepareAuthentication.SelectedCardChallenge);
				}

				if (formPrepareAuthentication.SelectedAutoGetResponse)
				{
					if (apdu.Response.SW.Success) {
						byte[] output = null;

						apdu = _connection.getResponse(apdu.Response.SW.SW2, out output);
						
						if (apdu.Response.SW.Success)
						{
							if (formPrepareAuthentication.SelectedTargetCard == TARGET_CARD.ACOS){
                                // The ACOS reply is logged as two 8-byte fields, bytes 0 to 7 and
                                // then bytes 8 to 15, so a 16-byte response is expected.
                                _logger.write("ENC(RNDc, Kt): " + Utilities.hexToString(output, 0, 8), LOG_MESSAGE_TYPE.Information);
                                _logger.writeLine("RNDt: " + Utilities.hexToString(output, 8, 8), LOG_MESSAGE_TYPE.Information);
                            }
							else{
                                _logger.writeLine("ek(RndA + RndB') : " + Utilities.hexToString(output), LOG_MESSAGE_TYPE.Information);
                            }
						}
					}
				}
			}
		}
		
		public void verifyAuthentication()
		{
			FormVerifyAuthentication formVerifyAuthentication = new FormVerifyAuthentication(this);
			
			formVerifyAuthentication.ShowDialog();
			
			if (formVerifyAuthentication.UserResponse == USER_RESPONSE.Accept)
			{
				// As in prepareAuthentication, any card other than ACOS is verified through the
				// Ultralight C command.
				if (formVerifyAuthentication.SelectedCard == TARGET_CARD.ACOS)
					_connection.verifyAcosAuthentication(formVerifyAuthentication.SelectedAlgorithm, formVerifyAuthentication.SelectedData);
				else
					_connection.verifyUltralightCAuthentication(formVerifyAuthentication.SelectedAlgorithm, formVerifyAuthentication.SelectedData);
			}
		}

		public void verifyAcosInquireAccount()
		{
			FormVerifyAcosInquireAccount formVerifyAcosInquireAccount = new FormVerifyAcosInquireAccount(this);

			formVerifyAcosInquireAccount.ShowDialog();

			if (formVerifyAcosInquireAccount.UserResponse == USER_RESPONSE.Accept)
			{
				_connection.verifyAcosInquireAccount(formVerifyAcosInquireAccount.SelectedAlgorithm, formVerifyAcosInquireAccount.SelectedInqAuthIsEnabled, formVerifyAcosInquireAccount.SelectedInqAccMacIsEnabled, 
				                                     formVerifyAcosInquireAccount.SelectedReferenceData, formVerifyAcosInquireAccount.SelectedMAC, formVerifyAcosInquireAccount.SelectedTransactionType, 
				                                     formVerifyAcosInquireAccount.SelectedBalance, formVerifyAcosInquireAccount.SelectedATREF, formVerifyAcosInquireAccount.SelectedMaxBalance, 
				                                     formVerifyAcosInquireAccount.SelectedTTREFCredit, formVerifyAcosInquireAccount.SelectedTTREFDebit);
			}
		}

		public void prepareAcosAccountTransaction()
		{
			Apdu apdu = null;

			FormPrepareAccountTransaction formPrepareAccountTransaction = new FormPrepareAccountTransaction(this);
			
			formPrepareAccountTransaction.ShowDialog();
			
			if (formPrepareAccountTransaction.UserResponse == USER_RESPONSE.Accept)
			{
				// Transaction type 1 prepares a credit, and any other value prepares a debit.
				if (formPrepareAccountTransaction.SelectedTransactionType == 1)
				{
					apdu = _connection.prepareAcosCreditTransaction(formPrepareAccountTransaction.SelectedAlgorithm, formPrepareAccountTransaction.SelectedTransactionAuthIsEnabled,
						                                                        formPrepareAccountTransaction.SelectedAmount, formPrepareAccountTransaction.SelectedTTREF, 
						                                                        formPrepareAccountTransaction.SelectedATREF);
				}
				else
				{
					apdu = _connection.prepareAcosDebitTransaction(formPrepareAccountTransaction.SelectedAlgorithm, formPrepareAccountTransaction.SelectedTransactionAuthIsEnabled,
					                                                        formPrepareAccountTransaction.SelectedAmount, formPrepareAccountTransaction.SelectedTTREF, 
					                                                        formPrepareAccountTransaction.SelectedATREF);
				}
			
                // Unlike the other auto GET RESPONSE paths, this one sends GET RESPONSE whether or
                // not the prepare command succeeded, using SW2 from its status.
                if (formPrepareAccountTransaction.SelectedAutoGetResponse)
				{
					byte[] output = null;

					apdu = _connection.getResponse(apdu.Response.SW.SW2, out output);

					if (apdu.Response.SW.Success)
					{
						StringBuilder dataString = new StringBuilder();
						
						if (formPrepareAccountTransaction.SelectedTransactionType == 1)
                            _logger.write(this.locRM.GetString("CreditDataBlock"), LOG_MESSAGE_TYPE.Information);
						else
                            _logger.write(this.locRM.GetString("DebitDataBlock"), LOG_MESSAGE_TYPE.Information);
						
						// The reply layout is MAC in bytes 0 to 3, amount in bytes 4 to 6, and
						// TTREF in bytes 7 to 10, which is 11 bytes in total.
						dataString.AppendLine("MAC: " + Utilities.hexToString(output, 0, 4));
						dataString.AppendLine(this.locRM.GetString("Amount") + Utilities.hexToString(output, 4, 3));
						dataString.AppendLine("TTREF: " + Utilities.hexToString(output, 7, 4));

						_logger.write(dataString.ToString(), LOG_MESSAGE_TYPE.Data); 
					}
				}
			}
		}

		public void verifyDebitCertificate()
		{
			FormVerifyDebitCertificate formVerifyAccountTransaction = new FormVerifyDebitCertificate(this);
			
			formVerifyAccountTransaction.ShowDialog();
			
			if (formVerifyAccountTransaction.UserResponse == USER_RESPONSE.Accept)
			{
				_connection.verifyDebitCertificate(formVerifyAccountTransaction.SelectedAlgorithm, formVerifyAccountTransaction.SelectedTransactionAuthIsEnabled, 
				                                                     formVerifyAccountTransaction.SelectedDebitCertificate, formVerifyAccountTransaction.SelectedAmount, 
				                                                     formVerifyAccountTransaction.SelectedNewBalance, formVerifyAccountTransaction.SelectedATREF, 
				                                                     formVerifyAccountTransaction.SelectedTTREF);
			}
		}

		public void getKey()
		{
			FormGetKey formGetKey = new FormGetKey(this);
			
			formGetKey.ShowDialog();
			
			if (formGetKey.UserResponse == USER_RESPONSE.Accept)
			{
				Apdu apdu = null;
				
				// The master key request sends the key ID and the random number. The diversified
				// request also sends the serial number.
				if (formGetKey.SelectedGetMasterKey)
					apdu = _connection.getMasterKey(formGetKey.SelectedKeyId, formGetKey.SelectedRandomNumber);
				else
					apdu = _connection.getDiversifiedKey(formGetKey.SelectedKeyId, formGetKey.SelectedRandomNumber, formGetKey.SelectedSerialNumber);
				
				if (formGetKey.SelectedAutoGetResponse)
				{
					if (apdu.Response.SW.Success) {
						byte[] output = null;
						
						apdu = _connection.getResponse(apdu.Response.SW.SW2, out output);
						
						if (apdu.Response.SW.Success) {
                            _logger.write(this.locRM.GetString("EncryptedKeyDataBlock"), LOG_MESSAGE_TYPE.Information);

							StringBuilder data = new StringBuilder();
							
                            // The reply layout is the source random number in bytes 0 to 7, the
                            // encrypted key in bytes 8 to 23, and the MAC in bytes 24 to 27, which
                            // is 28 bytes in total.
                            data.AppendLine(this.locRM.GetString("RNDsource") + Utilities.hexToString(output, 0, 8));
                            data.AppendLine(this.locRM.GetString("EncryptedKey") + Utilities.hexToString(output, 8, 16));
                            data.AppendLine(this.locRM.GetString("MAC") + Utilities.hexToString(output, 24, 4));

							_logger.write(data.ToString(), LOG_MESSAGE_TYPE.Data); 
						}
					}
				}
			}
		}
	
		public void setKey()
		{
			FormSetKey formSetKey = new FormSetKey(this);
			
			formSetKey.ShowDialog();
			
			if (formSetKey.UserResponse == USER_RESPONSE.Accept)
			{
				_connection.setKey(formSetKey.SelectedKeyId, formSetKey.SelectedRandomNumber, 
				                   formSetKey.SelectedEncryptedData, formSetKey.SelectedMAC);
			}
		}
        #endregion

        #region "Crypto Methods"
        /// <summary>
        /// With DES, the card challenge is encrypted with single DES using an 8-byte key in ECB
        /// mode. Any other algorithm value takes the triple DES path with a 16-byte key, also in
        /// ECB. The result is returned to the caller and not logged.
        /// </summary>
        public byte[] encryptForMutualAuthentication(byte[] cardChallenge, byte[] terminalKey, ENCRYPTION_ALGORITHM algorithm)
        {
            byte[] result = null;

            if (algorithm == ENCRYPTION_ALGORITHM.DES)
                result = Utilities.encryptDes(cardChallenge, terminalKey, 8, System.Security.Cryptography.CipherMode.ECB);
            else
                result = Utilities.encrypt3Des(cardChallenge, terminalKey, 16, System.Security.Cryptography.CipherMode.ECB, 8);

            return result;
        }
		#endregion
	}
}
