using System;
using System.Resources;
using System.Reflection;
using RALNONO.SmartCard;
using RALNONO.SmartCardReader;

namespace RALNONO.SmartCard.Acos3Combi
{
    /// <summary>
	/// Summary description for Acos3Combi ACOS3 memory card.
	/// </summary>
	public class Acos3Combi : SmartCard
	{
        // resource manager
        private ResourceManager localResource = new ResourceManager("RALNONO.SmartCard.Acos3Combi.UIMessages", Assembly.GetExecutingAssembly());

        /// <summary>
		/// Initialize the object with default card type
        /// </summary>
		public Acos3Combi() : base (CARD_TYPE.Combi)
		{
		}

        /// <summary>
		/// Initialize the object with reader object and card type.
		/// </summary>
		/// <param name="reader">The initialized SmartCardReaderObject object.</param>
        public Acos3Combi(ISmartCardReader reader) : base(CARD_TYPE.Combi, reader)
		{
		}

        /// <summary>
		/// Get the serial number of the card.
		/// </summary>
        /// <param name="cardSerialNumber">The serial number of the card if no error has been encountered.
        ///                  An 8 byte array.</param>
        /// <returns>An Apdu with the command data, response data, and response status.</returns>
        public virtual Apdu getCardSerialNumber(out byte[] cardSerialNumber)
        {
            cardSerialNumber = null;    // set default null

            // Create Acos3Combi Apdu command
            ApduCommand acos3Apdu = new ApduCommand((byte)SC.CLA.ACOS3, (byte)SC.INS.ACOS3_GET_CARD_ATR, 
                                                0x00, 0x00, (byte)0x08);

            // Send the Acos3 command to the card
            Apdu resultApduData = protectedTransmit(acos3Apdu);
            ApduResponse result = (ApduResponse)resultApduData.Response;
            // Success starts false and is set only on a recognised success status, so every other
            // path reports failure together with a description.
            result.SW.Success = false;

            if (result.SW.SW1 == 0x90) // success
            {
                cardSerialNumber = new byte[8];
                // At least 8 data bytes are expected on 0x90; shorter data makes Array.Copy throw.
                Array.Copy(result.Data, cardSerialNumber, 8);
                result.SW.Success = true;
            }
            else if (result.SW.SW1 == 0x67 && result.SW.SW2 == 0x00) // Wrong P3
                result.SW.Description = localResource.GetString("WrongP3");
            else if (result.SW.SW1 == 0x6F && result.SW.SW2 == 0x00) // Invalid P1 or P2
                result.SW.Description = localResource.GetString("InvalidP1orP2");
            else // unknown SW
                result.SW.Description = localResource.GetString("UnknownSWStatus");

            // Fire the apdu transmit event
            notifyEventApduTransmit(new Apdu(acos3Apdu, result));

            return resultApduData;
        }

        /// <summary>
		/// Gets the 2 byte size of the Eeprom in your card.
		/// </summary>
		/// <param name="eepromSize">The 2 byte size of the Eeprom if no error has been encountered.</param>
		/// <returns>An Apdu with the command data, response data, and response status.</returns>
        public virtual Apdu getCardEepromSize(out int eepromSize)
        {
            eepromSize = 0; // set default 0

            // Create Acos3Combi Apdu command
            ApduCommand acos3Apdu = new ApduCommand((byte)SC.CLA.ACOS3, (byte)SC.INS.ACOS3_GET_CARD_ATR, 
                                                0x05, 0x00, 0x00);
            // Send the Acos3 command to the card
            Apdu resultApduData = protectedTransmit(acos3Apdu);
            ApduResponse result = (ApduResponse)resultApduData.Response;
            result.SW.Success = false;

            // The mask accepts any SW1 whose 0x90 bits are set, since the size travels in the
            // status word itself. The low nibble of SW1 is the high byte and SW2 is the low byte.
            if ((result.SW.SW1 & 0x90) == 0x90) // success
            {
                // Example: SW1 0x9A and SW2 0x00 give (0x0A << 8) + 0x00, which is 2560.
                eepromSize = (result.SW.SW1 & 0x0F) << 8;
                eepromSize += result.SW.SW2;
                result.SW.Success = true;
            }
            else if (result.SW.SW1 == 0x67 && result.SW.SW2 == 0x00) // Wrong P3
                result.SW.Description = localResource.GetString("WrongP3");
            else if (result.SW.SW1 == 0x6F && result.SW.SW2 == 0x00) // Invalid P1 or P2
                result.SW.Description = localResource.GetString("InvalidP1orP2");
            else // unknown SW
                result.SW.Description = localResource.GetString("UnknownSWStatus");

            // Fire the apdu transmit event
            notifyEventApduTransmit(new Apdu(acos3Apdu, result));

            return resultApduData;
        }


        /// <summary>
		/// Gets the version number of the card (OS Type: Proprietary or Propretary Combi, 
		/// Operating System Version, Hardware Version, Information)
		/// </summary>
		/// <param name="cardVersion">Array of bytes to store the version information.</param>
		/// <returns>An Apdu with the command data, response data, and response status.</returns>
        public virtual Apdu getCardVersion(out byte[] cardVersion)
        {
            cardVersion = null; // set default null

            // Create Acos3Combi Apdu command
            ApduCommand acos3Apdu = new ApduCommand((byte)SC.CLA.ACOS3, (byte)SC.INS.ACOS3_GET_CARD_ATR, 
                                                0x06, 0x00, 0x08);

            // Send the Acos3 command to the card
            Apdu resultApduData = protectedTransmit(acos3Apdu);
            ApduResponse result = (ApduResponse)resultApduData.Response;
            result.SW.Success = false;

            if (result.SW.SW1 == 0x90) // success
            {
                cardVersion = new byte[8];
                // At least 8 data bytes are expected on 0x90; shorter data makes Array.Copy throw.
                Array.Copy(result.Data, cardVersion, 8);
                result.SW.Success = true;
            }
            else if (result.SW.SW1 == 0x67 && result.SW.SW2 == 0x00) // Wrong P3
                result.SW.Description = localResource.GetString("WrongP3");
            else if (result.SW.SW1 == 0x6F && result.SW.SW2 == 0x00) // Invalid P1 or P2
                result.SW.Description = localResource.GetString("InvalidP1orP2");
            else // unknown SW
                result.SW.Description = localResource.GetString("UnknownSWStatus");

            // Fire the apdu transmit event
            notifyEventApduTransmit(new Apdu(acos3Apdu, result));

            return resultApduData;
        }

        /// <summary>
		/// Sets the card to its initial state. All files in EEPROM are deleted. 
		/// Only the System Master Key is restored to its initial value.
		/// </summary>
		/// <returns>An Apdu with the command data, response data, and response status.</returns>
		public virtual Apdu clearCard()
		{
            // Create Acos3Combi Apdu command
            ApduCommand acos3Apdu = new ApduCommand((byte)SC.CLA.ACOS3, (byte)SC.INS.ACOS3_CLEAR_CARD, 
                                                0x00, 0x00, 0x00);

            // Send the Acos3 command to the card
            Apdu resultApduData = protectedTransmit(acos3Apdu);
            ApduResponse result = (ApduResponse)resultApduData.Response;
            result.SW.Success = false;

            if (result.SW.SW1 == 0x90) // success
                result.SW.Success = true;
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x82) // IC code not satisfied or card is in user state
                result.SW.Description = localResource.GetString("ICCodenotsatisfiedorcardisinUserState");
            else // unknown SW
                result.SW.Description = localResource.GetString("UnknownSWStatus");

            // Fire the apdu transmit event
            notifyEventApduTransmit(new Apdu(acos3Apdu, result));

            return resultApduData;
        }

        /// <summary>
		/// Get the data resulting from a previous command.
		/// </summary>
		/// <param name="lengthOfResponse">The length of the data resulting of this command.</param>
		/// <param name="responseData">Array of bytes to store the response data.</param>
		/// <returns>An Apdu with the command data, response data, and response status.</returns>
		public virtual Apdu getResponse(byte lengthOfResponse, out byte[] responseData)
		{
            responseData = null;    // set default null

            // Create Acos3Combi Apdu command
            ApduCommand acos3Apdu = new ApduCommand((byte)SC.CLA.ACOS3, (byte)SC.INS.ACOS3_GET_RESPONSE, 
                                                0x00, 0x00, lengthOfResponse);
            acos3Apdu.Description = localResource.GetString("GetResponse");

            // Send the Acos3 command to the card
            Apdu resultApduData = protectedTransmit(acos3Apdu);
            ApduResponse result = (ApduResponse)resultApduData.Response;
            result.SW.Success = false;

            if (result.SW.SW1 == 0x90) // success
            {
                result.SW.Success = true;
                // A short or missing reply leaves the tail of responseData at zero rather than
                // shrinking the array.
                responseData = new byte[lengthOfResponse];
                if (result.Data != null)
                {
                    if (result.Data.Length >= lengthOfResponse)
                        Array.Copy(result.Data, 0, responseData, 0, lengthOfResponse);
                    else
                        Array.Copy(result.Data, 0, responseData, 0, result.Data.Length);
                }
            }
            else
            {
                if (result.SW.SW1 == 0x6C) // Wrong expected data length
                    result.SW.Description = localResource.GetString("WrongexpecteddatalengthIssuecommandagainwithP3") + result.SW.SW2.ToString("X2");
                else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x85) // No data available
                    result.SW.Description = localResource.GetString("Nodataavailable");
                else if (result.SW.SW1 == 0x62 && result.SW.SW2 == 0x81) // Part of retrieved data may be corrupted
                    result.SW.Description = localResource.GetString("Partofthedatamaybecorrupted");
                else
                    result.SW.Description = localResource.GetString("UnknownSWStatus"); // unknown SW
            }

            // Fire the apdu transmit event
            notifyEventApduTransmit(new Apdu(acos3Apdu, result));

            return resultApduData;
		}

        /// <summary>
		/// Selects a file in the card based from the supplied File ID.
		/// </summary>
        /// <param name="id">Contains the FID (High and Low), SFID and LID of 
        /// the file you wish to access.</param>
		/// <returns>An Apdu with the command data, response data, and response status.</returns>
        public virtual Apdu selectFile(Acos3FileId id)
        {
            // Create Acos3Combi Apdu command
            ApduCommand acos3Apdu = new ApduCommand((byte)SC.CLA.ACOS3, (byte)SC.INS.ACOS3_SELECT, 0x00, 
                                                0x00, 0x02, id.getBytes(), 0x02);
            acos3Apdu.Description = localResource.GetString("SelectFile");

            // Send the Acos3 command to the card
            Apdu resultApduData = protectedTransmit(acos3Apdu);
            ApduResponse result = (ApduResponse)resultApduData.Response;
            result.SW.Success = false;

            if (result.SW.SW1 == 0x90) // success
                result.SW.Success = true;
            else if (result.SW.SW1 == 0x91) // User data file found
            {
                result.SW.Success = true;
                result.SW.Description = localResource.GetString("UserdatafileselectedThecorrespondingFileDefinitionBlock") 
                                        + localResource.GetString("isstoredinrecordno") + result.SW.SW2.ToString() + " "
                                        + localResource.GetString("intheUserFileManagementFileFF04");
            }
            else if (result.SW.SW1 == 0x6A && result.SW.SW2 == 0x82) // File does not exist
                result.SW.Description = localResource.GetString("Filedoesnotexist");
            else // unknown SW
                result.SW.Description = localResource.GetString("UnknownSWStatus");

            // Fire the apdu transmit event
            notifyEventApduTransmit(new Apdu(acos3Apdu, result));

            return resultApduData;
        }

        /// <summary>
		/// Read the specified record from the selected file (record file or DF FF04).
		/// </summary>
		/// <param name="recordNo">The record number of record file or P1 for DF FF04 (User File Management File)</param>
		/// <param name="offset">The Offset of the record to be read or P2 for DF FF04 (User File Management File)</param>
        /// <param name="length">The amount of bytes to read from the file.</param>
		/// <param name="dataRead">Array of bytes to store the data from file.</param>
		/// <returns>An Apdu with the command data, response data, and response status.</returns>
        public virtual Apdu readRecord(byte recordNo, byte offset, byte length, out byte[] dataRead)
        {
            dataRead = null;    // set default null

            // Create Acos3Combi Apdu command
            ApduCommand acos3Apdu = new ApduCommand((byte)SC.CLA.ACOS3, (byte)SC.INS.ACOS3_READ_RECORD, recordNo, 
                                                offset, length, length);
            acos3Apdu.Description = localResource.GetString("ReadRecord");

            // Send the Acos3 command to the card
            Apdu resultApduData = protectedTransmit(acos3Apdu);
            ApduResponse result = (ApduResponse)resultApduData.Response;
            result.SW.Success = false;

            if (result.SW.SW1 == 0x90) // success
            {
                dataRead = new byte[length];
                // This assumes the card returned at least length bytes on 0x90.
                Array.Copy(result.Data, dataRead, length);
                result.SW.Success = true;
            }
            else if (result.SW.SW1 == 0x67 && result.SW.SW2 == 0x00) // Specified length + offset is larger than the record's length
                result.SW.Description = localResource.GetString("Specifiedlengthplusoffsetislargerthantherecordslength");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x81) // Command incompatible with file structure
                result.SW.Description = localResource.GetString("Commandincompatiblewithfilestructure");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x82) // Security Status not satisfied
                result.SW.Description = localResource.GetString("SecuritystatusnotsatisfiedSecuritycodesnotsubmitted");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x85) // Coditions of use not satisfied 
                result.SW.Description = localResource.GetString("Nofileselected");
            else if (result.SW.SW1 == 0x6A && result.SW.SW2 == 0x83) // Record not found or File too short
                result.SW.Description = localResource.GetString("RecordnotfoundFiletooshort");
            else if (result.SW.SW1 == 0x6F && result.SW.SW2 == 0x00) // IO Error - Data to access resides in invalid address
                result.SW.Description = localResource.GetString("IOerrordatatoaccessresidesininvalidaddress");
            else // unknown SW
                result.SW.Description = localResource.GetString("UnknownSWStatus");

            // Fire the apdu transmit event
            notifyEventApduTransmit(new Apdu(acos3Apdu, result));

            return resultApduData;
        }

        /// <summary>
		/// Writes Data to the selected record file or DF FF04.
		/// </summary>
		/// <param name="recordNo">The record number of record file or P1 for DF FF04 (User File Management File)</param>
		/// <param name="offset">The Offset of the record to be read or P2 for DF FF04 (User File Management File)</param>
		/// <param name="length">The amount of bytes to be written to the record file.</param>
		/// <param name="dataToWrite">The data to be written to the record.</param>
		/// <returns>An Apdu with the command data, response data, and response status.</returns>
		public virtual Apdu writeRecord(byte recordNo, byte offset, byte length, byte[] dataToWrite)
		{
            // A longer array is accepted and truncated to length bytes; a shorter one throws
            // before anything is sent.
            if (dataToWrite.Length < length) // check if the passed array is equal to the specified length
                throw new RalnonoIncorrectParameterLengthException("dataToWrite", localResource.GetString("ThelengthofthearraydataToWritemustbeequaltolength"));

            // set properly the data
            byte[] data = new byte[length];
            Array.Copy(dataToWrite, data, length);

            // Create Acos3Combi Apdu command
            ApduCommand acos3Apdu = new ApduCommand((byte)SC.CLA.ACOS3, (byte)SC.INS.ACOS3_WRITE_RECORD, recordNo, 
                                                offset, length, data, length);
            acos3Apdu.Description = localResource.GetString("WriteRecord");

            // Send the Acos3 command to the card
            Apdu resultApduData = protectedTransmit(acos3Apdu);
            ApduResponse result = (ApduResponse)resultApduData.Response;
            result.SW.Success = false;

            if (result.SW.SW1 == 0x90) // success
                result.SW.Success = true;
            else if (result.SW.SW1 == 0x67 && result.SW.SW2 == 0x00) // Specified length + offset is larger than the record's length
                result.SW.Description = localResource.GetString("Specifiedlengthplusoffsetislargerthantherecordslength");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x81) // Command incompatible with file structure
                result.SW.Description = localResource.GetString("Commandincompatiblewithfilestructure");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x82) // Security Status not satisfied
                result.SW.Description = localResource.GetString("SecuritystatusnotsatisfiedSecuritycodesnotsubmitted");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x85) // Coditions of use not satisfied 
                result.SW.Description = localResource.GetString("Nofileselected");
            else if (result.SW.SW1 == 0x6A && result.SW.SW2 == 0x83) // Record not found or File too short
                result.SW.Description = localResource.GetString("RecordnotfoundFiletooshort");
            else if (result.SW.SW1 == 0x6F && result.SW.SW2 == 0x00) // IO Error - Data to access resides in invalid address
                result.SW.Description = localResource.GetString("IOerrordatatoaccessresidesininvalidaddress");
            else // unknown SW
                result.SW.Description = localResource.GetString("UnknownSWStatus");

            // Fire the apdu transmit event
            notifyEventApduTransmit(new Apdu(acos3Apdu, result));

            return resultApduData;
		}

        /// <summary>
		/// Read the specified amount of bytes starting from the offset position in the selected file.
		/// </summary>
		/// <param name="highOffSet">Holds the high byte of the 2 byte position where the reading begins.</param>
		/// <param name="lowOffSet">Holds the low byte of the 2 byte position where the reading begins.</param>
        /// <param name="length">The amount of bytes to read from the file.</param>
		/// <param name="dataRead">Array of bytes to store the data from file.</param>
		/// <returns>An Apdu with the command data, response data, and response status.</returns>
        public virtual Apdu readBinary(byte highOffSet, byte lowOffSet, byte length, out byte[] dataRead)
        {
            dataRead = null;    // set default null

            // Create Acos3Combi Apdu command
            ApduCommand acos3Apdu = new ApduCommand((byte)SC.CLA.ACOS3, (byte)SC.INS.ACOS3_READ_BINARY, highOffSet, 
                                                lowOffSet, length, length);

            // Send the Acos3 command to the card
            Apdu resultApduData = protectedTransmit(acos3Apdu);
            ApduResponse result = (ApduResponse)resultApduData.Response;
            result.SW.Success = false;

            if (result.SW.SW1 == 0x90) // success
            {
                dataRead = new byte[length];
                // This assumes the card returned at least length bytes on 0x90.
                Array.Copy(result.Data, dataRead, length);
                result.SW.Success = true;
            }
            else if (result.SW.SW1 == 0x67 && result.SW.SW2 == 0x00) // Specified length + offset is larger than the file's length
                result.SW.Description = localResource.GetString("Specifiedlengthplusoffsetislargerthantherecordslength");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x81) // Command incompatible with file structure
                result.SW.Description = localResource.GetString("Commandincompatiblewithfilestructure");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x82) // Security Status not satisfied
                result.SW.Description = localResource.GetString("SecuritystatusnotsatisfiedSecuritycodesnotsubmitted");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x85) // Coditions of use not satisfied 
                result.SW.Description = localResource.GetString("Nofileselected");
            else if (result.SW.SW1 == 0x6A && result.SW.SW2 == 0x83) // File too short
                result.SW.Description = localResource.GetString("FiletooshortOffsetislargerthanthefileslength");
            else if (result.SW.SW1 == 0x6F && result.SW.SW2 == 0x00) // IO Error - Data to access resides in invalid address
                result.SW.Description = localResource.GetString("IOerrordatatoaccessresidesininvalidaddress");
            else // unknown SW
                result.SW.Description = localResource.GetString("UnknownSWStatus");

            // Fire the apdu transmit event
            notifyEventApduTransmit(new Apdu(acos3Apdu, result));

            return resultApduData;
        }

        /// <summary>
		/// Writes Data to the selected binary file.
		/// </summary>
		/// <param name="highOffSet">Holds the high byte of the 2 byte position where the writing begins.</param>
		/// <param name="lowOffSet">Holds the low byte of the 2 byte position where the writing begins.</param>
		/// <param name="length">The amount of bytes to be written to the record file.</param>
		/// <param name="dataToWrite">The data to be written to the record.</param>
		/// <returns>An Apdu with the command data, response data, and response status.</returns>
		public virtual Apdu writeBinary(byte highOffSet, byte lowOffSet, byte length, byte[] dataToWrite)
        {
            // A longer array is accepted and truncated to length bytes; a shorter one throws
            // before anything is sent.
            if (dataToWrite.Length < length) // check if the passed array is equal to the specified length
                throw new RalnonoIncorrectParameterLengthException("dataToWrite", localResource.GetString("ThelengthofthearraydataToWritemustbeequaltolength"));

            // set properly the data
            byte[] data = new byte[length];
            Array.Copy(dataToWrite, data, length);

            // Create Acos3Combi Apdu command
            ApduCommand acos3Apdu = new ApduCommand((byte)SC.CLA.ACOS3, (byte)SC.INS.ACOS3_WRITE_BINARY, highOffSet, 
                                                lowOffSet, length, data, length);

            // Send the Acos3 command to the card
            Apdu resultApduData = protectedTransmit(acos3Apdu);
            ApduResponse result = (ApduResponse)resultApduData.Response;
            result.SW.Success = false;

            if (result.SW.SW1 == 0x90) // success
                result.SW.Success = true;
            else if (result.SW.SW1 == 0x67 && result.SW.SW2 == 0x00) // Specified length + offset is larger than the file's length
                result.SW.Description = localResource.GetString("Specifiedlengthplusoffsetislargerthantherecordslength");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x81) // Command incompatible with file structure
                result.SW.Description = localResource.GetString("Commandincompatiblewithfilestructure");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x82) // Security Status not satisfied
                result.SW.Description = localResource.GetString("SecuritystatusnotsatisfiedSecuritycodesnotsubmitted");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x85) // Coditions of use not satisfied 
                result.SW.Description = localResource.GetString("Nofileselected");
            else if (result.SW.SW1 == 0x6A && result.SW.SW2 == 0x83) // File too short
                result.SW.Description = localResource.GetString("FiletooshortOffsetislargerthanthefileslength");
            else if (result.SW.SW1 == 0x6F && result.SW.SW2 == 0x00) // IO Error - Data to access resides in invalid address
                result.SW.Description = localResource.GetString("IOerrordatatoaccessresidesininvalidaddress");
            else // unknown SW
                result.SW.Description = localResource.GetString("UnknownSWStatus");

            // Fire the apdu transmit event
            notifyEventApduTransmit(new Apdu(acos3Apdu, result));

            return resultApduData;
        }

        /// <summary>
		/// Provides the account data and credit, debit monetary units of the account. 
		/// This command requires that optional mutual authentication has been completed successfully before.
		/// </summary>
		/// <param name="keyNo">Indicates the desired account key -- Credit Key or Debit Key.</param>
		/// <param name="referenceData">An 4 byte array containing the access PIN and account data identifier.</param>
		/// <param name="responseData">A 27 byte array containing the response if no error has been encountered.</param>
		/// <returns>An Apdu with the command data, response data, and response status.</returns>
		public virtual Apdu inquireAccount(ACCOUNT_KEY_NO keyNo, byte[] referenceData, out byte[] responseData)
		{
            responseData = null;    // set default null

            // Create Acos3Combi Apdu command
            ApduCommand acos3Apdu = new ApduCommand((byte)SC.CLA.ACOS3, (byte)SC.INS.ACOS3_INQUIRE_ACCOUNT, (byte)keyNo,
                                                0x00, 0x04, referenceData, 0x04, 0x1B);
            
            // Send the Acos3 command to the card
            Apdu resultApduData = protectedTransmit(acos3Apdu);
            ApduResponse result = (ApduResponse)resultApduData.Response;
            result.SW.Success = false;

            // SW1 0x61 counts as success; SW2 gives how many bytes a following getResponse must
            // request.
            if (result.SW.SW1 == 0x61) // Response data available
            {
                result.SW.Description = localResource.GetString("IssueGetResponsewithP3") + result.SW.SW2.ToString("X2");
                result.SW.Success = true;
            }
            else if (result.SW.SW1 ==0x90) // success
            {
                result.SW.Description = "Inquire Account OK";
                result.SW.Success = true;
                responseData = new byte[0x1B];

                if (result.Data != null)
                {
                    // A reply shorter than 27 bytes leaves the remaining bytes of responseData at
                    // zero.
                    if (result.Data.Length >= 0x1B) 
                        Array.Copy(result.Data, 0, responseData, 0, 0x1B);
                    else
                        Array.Copy(result.Data, 0, responseData, 0, result.Data.Length);
                }
            }
            else if (result.SW.SW1 ==0x6A && result.SW.SW2 == 0x86) // incorrect parameter (wrong key number)
                result.SW.Description = localResource.GetString("KeyNoisinvalid");
            else if (result.SW.SW1 ==0x69 && result.SW.SW2 == 0x85) // Conditions of use not satisfied (no mutual authentication before)
                result.SW.Description = localResource.GetString("MutualAuthenticationhasnotbeencompleted");
            else
                result.SW.Description = localResource.GetString("UnknownSWStatus"); // unknown SW

            return resultApduData;
        }

        /// <summary>
		/// Credits an amount to the specified account. This command requires that mutual authentication 
		/// has been completed successfully before or the security status of the key is satisfied.
		/// </summary>
		/// <param name="mac">The MAC value. If the specified key is TDES, then the MAC length is 4 bytes.
		///                  If the specified key is DES, then the MAC length is 8 bytes.</param>
		/// <param name="amount">A 3 byte monetary value indicating the amount to be credited.</param>
		/// <param name="ttref">A 4 byte transaction terminal reference value.</param>
		/// <returns>An Apdu with the command data, response data, and response status.</returns>
		public virtual Apdu credit(byte[] mac, byte[] amount, byte[] ttref)
		{
            byte[] data = new byte[11];
            // Only the first 4 bytes of mac are sent, so mac, amount and ttref must hold at least
            // 4, 3 and 4 bytes or Array.Copy throws. The data field is the MAC, then the amount,
            // then the reference, 11 bytes in total.
            Array.Copy(mac, 0, data, 0, 4);
            Array.Copy(amount, 0, data, 4, 3);
            Array.Copy(ttref, 0, data, 7, 4);

            // Create Acos3Combi Apdu command
            ApduCommand acos3Apdu = new ApduCommand((byte)SC.CLA.ACOS3, (byte)SC.INS.ACOS3_CREDIT, 0x00,
                                                0x00, 0x0B, data, 0x0B);

            // Send the Acos3 command to the card
            Apdu resultApduData = protectedTransmit(acos3Apdu);
            ApduResponse result = (ApduResponse)resultApduData.Response;
            result.SW.Success = false;

            if (result.SW.SW1 == 0x90) // success
                result.SW.Success = true;
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0xF0) // inconsistent account data
                result.SW.Description = localResource.GetString("DatainaccountisinconsistentNoaccessunlessinIssuerMode");
            else if (result.SW.SW1 == 0x6A && result.SW.SW2 == 0x82) // Account does not exist
                result.SW.Description = localResource.GetString("Accountdoesnotexist");
            else if (result.SW.SW1 == 0x6F && result.SW.SW2 == 0x10) // Account transaction counter at maximum
                result.SW.Description = localResource.GetString("AccounttransactioncounteratmaximumNomoretransactionspossible");
            else if (result.SW.SW1 == 0x63) // possible results: wrong MAC, no backup has taken place
            {
                // Only the low nibble of SW2 is used as the retry count. Example: 0x63C2 reports 2
                // retries left.
                int retry = (result.SW.SW2 & 0x0F); // get the number of tries
                result.SW.Description = localResource.GetString("MACcryptographicchecksumiswrong") + retry.ToString() + localResource.GetString("remainingnumberofretries");
            }
            else if (result.SW.SW1 == 0x6B && result.SW.SW2 == 0x20) // amount is too large
                result.SW.Description = localResource.GetString("Amountistoolarge");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x83) // The specified credit key is locked.
                result.SW.Description = localResource.GetString("CreditKeyislocked");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x85) // no mutual authentication before
                result.SW.Description = localResource.GetString("MutualAuthenticationhasnotbeencompleted");
            else // unknown SW
                result.SW.Description = localResource.GetString("UnknownSWStatus");

            // Fire the apdu transmit event
            notifyEventApduTransmit(new Apdu(acos3Apdu, result));

            return resultApduData;
        }

        /// <summary>
		/// Credits an amount to the specified account. This command requires that mutual authentication 
		/// has been completed successfully before or the security status of the key is satisfied.
		/// The MAC will be calculated and will be passed to the credit(...) function.
		/// </summary>
		/// <param name="amount">A 3 byte monetary value indicating the amount to be credited.</param>
		/// <param name="ttrefC">A 4 byte transaction terminal reference value.</param>
		/// <param name="atref">The 6 byte account transaction reference as contained in account data.</param>
        /// <param name="algo">The algorithm to use for cryptographic functions.</param>
        /// <param name="creditKey">An 8 byte credit key value.</param>
		/// <returns>An Apdu with the command data, response data, and response status.</returns>
		public virtual Apdu credit(byte[] amount, byte[] ttrefC, byte[] atref, byte[] creditKey, ENCRYPTION_ALGORITHM algo)
        {
            byte[] incrementedATREF;

            // calculate MAC
            byte[] mac = calculateCreditMAC(amount, ttrefC, atref, creditKey, algo, out incrementedATREF);

            // Send the Acos3 command to the card
            Apdu resultApduData = credit(mac, amount, ttrefC);

            return resultApduData;
        }

        /// <summary>
		/// Debits an amount to the specified account. This command requires that mutual authentication 
		/// has been completed successfully before or the security status of the key is satisfied.
		/// </summary>
		/// <param name="mac">The MAC value. If the specified key is TDES, then the MAC length is 4 bytes.
		///                  If the specified key is DES, then the MAC length is 8 bytes.</param>
		/// <param name="amount">A 3 byte monetary value indicating the amount to be credited.</param>
		/// <param name="ttref">For debit operation ttref is a 4 byte transaction terminal reference value.
		///                    For revoke debit operation tres is a 4 byte transaction reference value.</param>
        /// <param name="generateDebitCertificate">True for Debit Certificate else False.</param>
		/// <param name="responseData">A 6 byte array containing the response if no error has been encountered. </param>
		/// <returns>An Apdu with the command data, response data, and response status.</returns>
		public virtual Apdu debit(byte[] mac, byte[] amount, byte[] ttref, bool generateDebitCertificate, out byte[] responseData)
		{
            responseData = null;    // set default null
            // P1 carries the certificate request: 0x01 asks the card for a debit certificate and
            // 0x00 does not.
            byte generateCertificate = 0x00; // no debit certificate yet

            if (generateDebitCertificate)
                generateCertificate = 0x01; // generate debit certificate

            byte[] data = new byte[11];
            // Same 11-byte layout as credit: 4 MAC bytes, 3 amount bytes, 4 reference bytes.
            Array.Copy(mac, 0, data, 0, 4);
            Array.Copy(amount, 0, data, 4, 3);
            Array.Copy(ttref, 0, data, 7, 4);

            // Create Acos3Combi Apdu command
            ApduCommand acos3Apdu = new ApduCommand((byte)SC.CLA.ACOS3, (byte)SC.INS.ACOS3_DEBIT, generateCertificate,
                                                0x00, 0x0B, data, 0x0B, 0x06);

            // Send the Acos3 command to the card
            Apdu resultApduData = protectedTransmit(acos3Apdu);
            ApduResponse result = (ApduResponse)resultApduData.Response;
            result.SW.Success = false;

            // With SW1 0x61 the debit has already been applied, and the certificate must be
            // fetched with getResponse using SW2 as its length.
            if (result.SW.SW1 == 0x61) // Response data available
            {
                result.SW.Description = localResource.GetString("DebitsuccessfulIssueGetResponsewithP3") + result.SW.SW2.ToString("X2") + localResource.GetString("togetdebitcertificate");
                result.SW.Success = true;
            }
            else if (result.SW.SW1 == 0x90) // success
            {
                result.SW.Success = true;
                responseData = new byte[0x06];

                if (result.Data != null)
                {
                    // A shorter certificate leaves the trailing bytes zero.
                    if (result.Data.Length >= 0x06) // debit certificate must be 6 bytes 
                        Array.Copy(result.Data, 0, responseData, 0, 0x06);
                    else
                        Array.Copy(result.Data, 0, responseData, 0, result.Data.Length);
                }
            }
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0xF0) // inconsistent account data
                result.SW.Description = localResource.GetString("DatainaccountisinconsistentNoaccessunlessinIssuerMode");
            else if (result.SW.SW1 == 0x6A && result.SW.SW2 == 0x82) // Account does not exist
                result.SW.Description = localResource.GetString("Accountdoesnotexist");
            else if (result.SW.SW1 == 0x6F && result.SW.SW2 == 0x10) // Account transaction counter at maximum
                result.SW.Description = localResource.GetString("AccounttransactioncounteratmaximumNomoretransactionspossible");
            else if (result.SW.SW1 == 0x63) // possible results: wrong MAC, no backup has taken place
            {
                // The low nibble of SW2 is the remaining retry count, for example 0x63C1 gives 1.
                int retry = (result.SW.SW2 & 0x0F); // get the number of tries
                result.SW.Description = localResource.GetString("MACcryptographicchecksumiswrong") + retry.ToString() + localResource.GetString("remainingnumberofretries");
            }
            else if (result.SW.SW1 == 0x6B && result.SW.SW2 == 0x20) // amount is too large
                result.SW.Description = localResource.GetString("Amountistoolarge");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x82) // Security status not satisfied (pin not submitted)
                result.SW.Description = localResource.GetString("SecuritystatusnotsatisfiedPINnotsubmitted");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x83) // The specified debit key is locked.
                result.SW.Description = localResource.GetString("DebitKeyislocked");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x85) // no mutual authentication before
                result.SW.Description = localResource.GetString("MutualAuthenticationhasnotbeencompleted");
            else // unknown SW
                result.SW.Description = localResource.GetString("UnknownSWStatus");

            // Fire the apdu transmit event
            notifyEventApduTransmit(new Apdu(acos3Apdu, result));

            return resultApduData;
        }

        /// <summary>
		/// Debits an amount to the specified account. This command requires that mutual authentication 
		/// has been completed successfully before or the security status of the key is satisfied.
		/// The MAC will be calculated and will be passed to the debit(...) function.
		/// </summary>
		/// <param name="amount">A 3 byte monetary value indicating the amount to be debited.</param>
		/// <param name="ttrefD">A 4 byte transaction terminal reference value.</param>
		/// <param name="atref">The 6 byte account transaction reference as contained in account data.</param>
        /// <param name="algo">The algorithm to use for cryptographic functions.</param>
        /// <param name="debitKey">An 8 byte debit key value.</param>
        /// <param name="generateDebitCertificate">Request a debit certificate.</param>
		/// <returns>An Apdu with the command data, response data, and response status.</returns>
		public virtual Apdu debit(byte[] amount, byte[] ttrefD, byte[] atref, byte[] debitKey, ENCRYPTION_ALGORITHM algo,
                                bool generateDebitCertificate)
        {
            byte[] responseData; // debit certificate
            byte[] incrementedATREF;

            // calculate MAC
            byte[] mac = calculateDebitMAC(amount, ttrefD, atref, debitKey, algo, out incrementedATREF);

            // Send the Acos3 command to the card
            Apdu resultApduData = debit(mac, amount, ttrefD, generateDebitCertificate, out responseData);

            return resultApduData;
        }

        /// <summary>
		/// Revokes a debit operation from the specified account. This command requires that mutual 
		/// authentication has been completed successfully before or the security status of the key is satisfied.
		/// The revoke Debit key == debit key, function will get calculated MAC. 
		/// </summary>
		/// <param name="mac">The MAC value. If the specified key is TDES, then the MAC length is 4 bytes.
		///                  If the specified key is DES, then the MAC length is 8 bytes.</param>
		/// <returns>An Apdu with the command data, response data, and response status.</returns>
		public virtual Apdu revokeDebit(byte[] mac)
		{
            // Create Acos3Combi Apdu command
            ApduCommand acos3Apdu = new ApduCommand((byte)SC.CLA.ACOS3, (byte)SC.INS.ACOS3_REVOKE_DEBIT, 0x00,
                                             0x00, 0x04, mac, 0x04);

            // Send the Acos3 command to the card
            Apdu resultApduData = protectedTransmit(acos3Apdu);
            ApduResponse result = (ApduResponse)resultApduData.Response;
            result.SW.Success = false;

            if (result.SW.SW1 == 0x90) // success
                result.SW.Success = true;
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0xF0) // inconsistent account data
                result.SW.Description = localResource.GetString("DatainaccountisinconsistentNoaccessunlessinIssuerMode");
            else if (result.SW.SW1 == 0x6A && result.SW.SW2 == 0x82) // Account does not exist
                result.SW.Description = localResource.GetString("Accountdoesnotexist");
            else if (result.SW.SW1 == 0x6F && result.SW.SW2 == 0x10) // Account transaction counter at maximum
                result.SW.Description = localResource.GetString("AccounttransactioncounteratmaximumNomoretransactionspossible");
            else if (result.SW.SW1 == 0x63) // possible results: wrong MAC, no backup has taken place
            {
                // The low nibble of SW2 is the remaining retry count.
                int retry = (result.SW.SW2 & 0x0F); // get the number of tries
                result.SW.Description = localResource.GetString("MACcryptographicchecksumiswrong") + retry.ToString() + localResource.GetString("remainingnumberofretries");
            }
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x66) // Command not available - option bit is not set.
                result.SW.Description = localResource.GetString("CommandnotavailableOptionbitisnotset");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x83) // The specified revoke debit key is locked.
                result.SW.Description = localResource.GetString("RevokeDebitKeyislocked");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x85) // no mutual authentication before
                result.SW.Description = localResource.GetString("MutualAuthenticationhasnotbeencompleted");
            else // unknown SW
                result.SW.Description = localResource.GetString("UnknownSWStatus");

            // Fire the apdu transmit event
            notifyEventApduTransmit(new Apdu(acos3Apdu, result));

            return resultApduData;
        }

        /// <summary>
		/// Revokes a debit operation from the specified account. This command requires that mutual 
		/// authentication has been completed successfully before or the security status of the key is satisfied.
		/// The MAC will be calculated and will be passed to the revokeDebit(...) function.
		/// </summary>
		/// <param name="amount">A 3 byte monetary value indicating the amount to be credited.</param>
		/// <param name="ttrefD">A 4 byte transaction terminal reference value.</param>
		/// <param name="atref">The 6 byte account transaction reference as contained in account data.</param>
        /// <param name="algo">The algorithm to use for cryptographic functions.</param>
        /// <param name="revokeDebitKey">An 8 byte revoke debit key value.</param>
		/// <returns>An Apdu with the command data, response data, and response status.</returns>
		public virtual Apdu revokeDebit(byte[] amount, byte[] ttrefD, byte[] atref, byte[] revokeDebitKey, ENCRYPTION_ALGORITHM algo)
        {
            byte[] incrementedATREF;

            // calculate MAC
            byte[] mac = calculateRevokeDebitMAC(amount, ttrefD, atref, revokeDebitKey, algo, out incrementedATREF); 

            // Send the Acos3 command to the card
            Apdu resultApduData = revokeDebit(mac);

            return resultApduData;
        }

        /// <summary>
		/// Generates an 8 byte random number, which has to be used or encrypted within the next authenticate process.
		/// </summary>
		/// <param name="cardRandomNumber">Byte array holding the 8 byte random number generated.</param>
		/// <returns>An Apdu with the command data, response data, and response status.</returns>
		public virtual Apdu startSession(out byte[] cardRandomNumber)
        {
            // The array is allocated before the call, so on failure the caller gets 8 zero bytes
            // rather than null.
            cardRandomNumber = new byte[8];

            // Create Acos3Combi Apdu command
            ApduCommand acos3Apdu = new ApduCommand((byte)SC.CLA.ACOS3, (byte)SC.INS.ACOS3_START_SESSION, 
                                                0x00, 0x00, 0x08, 0x08);

            // Send the Acos3 command to the card
            Apdu resultApduData = protectedTransmit(acos3Apdu);
            ApduResponse result = (ApduResponse)resultApduData.Response;
            result.SW.Success = false;

            if (result.SW.SW1 == 0x90) // success
            {
                // On 0x90 the card is expected to return at least 8 bytes; fewer makes Array.Copy
                // throw.
                Array.Copy(result.Data, cardRandomNumber, 8);
                result.SW.Success = true;
            }
            else if (result.SW.SW1 ==0x69 && result.SW.SW2 == 0x83) // The Terminal Authentication Key is locked. Authenticate process cannot be executed
                result.SW.Description = localResource.GetString("TerminalAuthenticationKeyislockedauthenticateprocesscannotbeexecuted");
            else // unknown SW
                result.SW.Description = localResource.GetString("UnknownSWStatus");

            // Fire the apdu transmit event
            notifyEventApduTransmit(new Apdu(acos3Apdu, result));

            return resultApduData;
        }

        /// <summary>
		/// The terminal uses this command to authenticate the card after recieving the ramdom number from
		/// StartSession. The card's random number have to be encrypted with the current key using the algorithm specified.
		/// </summary>
		/// <param name="encryptedCardRandomNumber">The 8 byte random number returned by the card after StartSession
		/// that has been encrypted with the current DES/TDES key.</param>
		/// <param name="terminalRandomNumber">An 8 byte terminal reandom number.</param>
        /// <param name="responseData">The retrieved 8 byte encrypted terminal random number.</param>
        /// <returns>An Apdu with the command data, response data, and response status.</returns>
		public virtual Apdu authenticate(byte[] encryptedCardRandomNumber, byte[] terminalRandomNumber, out byte[] responseData)
        {
            responseData = null; // set default
            // The command data is the 8 encrypted card random bytes followed by the 8 terminal
            // random bytes. Both arrays must hold at least 8 bytes.
            byte[] tempData = new byte[16];

            // fill in the data
            Array.Copy(encryptedCardRandomNumber, tempData, 8);
            Array.Copy(terminalRandomNumber, 0, tempData, 8, 8);

            // Create Acos3Combi Apdu command
            ApduCommand acos3Apdu = new ApduCommand((byte)SC.CLA.ACOS3, (byte)SC.INS.ACOS3_AUTHENTICATE, 0x00,
                                                0x00, 0x10, tempData, 0x10, 0x0A);

            // Send the Acos3 command to the card
            Apdu resultApduData = protectedTransmit(acos3Apdu);
            ApduResponse result = (ApduResponse)resultApduData.Response;
            result.SW.Success = false;

            // With SW1 0x61 the card is waiting for getResponse with SW2 as its length to return
            // the encrypted terminal random number.
            if (result.SW.SW1 == 0x61) // success
            {
                result.SW.Description = localResource.GetString("IssueGetResponsewithP3") + result.SW.SW2.ToString("X2") + localResource.GetString("togettheencryptedterminalnumber");
                result.SW.Success = true;
            }
            else if (result.SW.SW1 == 0x90) // success
            {
                result.SW.Description = "Mutual Authentication OK";
                result.SW.Success = true;
                responseData = new byte[8];

                if (result.Data != null)
                {
                    // A reply shorter than 8 bytes leaves the remaining bytes zero-filled.
                    if (result.Data.Length >= 0x08) // length must be 8 bytes 
                        Array.Copy(result.Data, 0, responseData, 0, 0x08);
                    else
                        Array.Copy(result.Data, 0, responseData, 0, result.Data.Length);
                }
            }
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x85) // Conditions of use not satisfied StartSession not executed immediately before executing Authenticate command
                result.SW.Description = localResource.GetString("StartSessionnotexecutedimmediatelybeforeexecutingAuthenticatecommand");
            else if (result.SW.SW1 == 0x63) // key is not correct
            {
                // The low nibble of SW2 is the remaining retry count for the key.
                int retry = (result.SW.SW2 & 0x0F); // get the number of tries
                result.SW.Description = localResource.GetString("KeyKtisnotcorrect") + retry.ToString() + localResource.GetString("remainingnumberofretries");
            }
            else // unknown SW
                result.SW.Description = localResource.GetString("UnknownSWStatus");

            return resultApduData;
        }

        /// <summary>
		/// Submits a security code and compares it with the security code already contained in the card.
		/// </summary>
		/// <param name="codeType">Indicates the code type submitted (Application PIN or System Master Key).</param>
		/// <param name="codeToSubmit">An 8 byte array containing the code to be submitted.</param>
		/// <returns>An Apdu with the command data, response data, and response status.</returns>
		public virtual Apdu submitCode(SECURITY_CODE_TYPE codeType, byte[] codeToSubmit)
        {
            // Create Acos3Combi Apdu command
            ApduCommand acos3Apdu = new ApduCommand((byte)SC.CLA.ACOS3, (byte)SC.INS.ACOS3_SUBMIT_CODE, (byte)codeType,
                                                0x00, 0x08, codeToSubmit, 0x08);

            // Send the Acos3 command to the card
            Apdu resultApduData = protectedTransmit(acos3Apdu);
            ApduResponse result = (ApduResponse)resultApduData.Response;
            result.SW.Success = false;

            if (result.SW.SW1 == 0x90) // success
                result.SW.Success = true;
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x85) // Conditions of use not satisfied - Mutual Authentication not completed successfully prior to SubmitCode command
                result.SW.Description = localResource.GetString("MutualAuthenticationnotcompletedsuccessfullypriortoSubmitCodecommand");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x83) // The specified code type is locked
                result.SW.Description = localResource.GetString("Thespecifiedcodeislocked");
            else if (result.SW.SW1 == 0x63) // wrong code
            {
                // The low nibble of SW2 is the remaining retry count. Example: 0x63C0 gives 0, and
                // further wrong codes lead to the locked status 0x6983.
                int retry = (result.SW.SW2 & 0x0F); // get the number of tries
                result.SW.Description = localResource.GetString("Wrongcode") + retry.ToString() + localResource.GetString("remainingnumberofretries");
            }
            else // unknown SW
                result.SW.Description = localResource.GetString("UnknownSWStatus");

            // Fire the apdu transmit event
            notifyEventApduTransmit(resultApduData);

            return resultApduData;
        }

        /// <summary>
		/// After a correct PIN submitting this command allows to change the application PIN (EFENCPIN).
		/// This command requires that mutual authentication has been completed successfully before
		/// (command submit PIN will not fail if the PIN is exactly 0x0000000000000000 or 9500000000000000). 
		/// </summary>
		/// <param name="newPIN">An 8 bytes array containing the PIN.</param>
		/// <returns>An Apdu with the command data, response data, and response status.</returns>
		public virtual Apdu changePin(byte[] newPIN)
		{
            // Create Acos3Combi Apdu command
            ApduCommand acos3Apdu = new ApduCommand((byte)SC.CLA.ACOS3, (byte)SC.INS.ACOS3_CHANGE_PIN, 0x00,
                                                0x00, 0x08, newPIN, 0x08);

            // Send the Acos3 command to the card
            Apdu resultApduData = protectedTransmit(acos3Apdu);
            ApduResponse result = (ApduResponse)resultApduData.Response;
            result.SW.Success = false;

            if (result.SW.SW1 == 0x90) // success
                result.SW.Success = true;
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x82) // Conditions of use not satisfied - PIN not submitted prior to issuing ChangePIN command
                result.SW.Description = localResource.GetString("PINnotsubmittedpriortoissuingChangePINcommand");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x85) // Conditions of use not satisfied - Mutual Authentication not completed successfully prior to ChangePIN command
                result.SW.Description = localResource.GetString("MutualAuthenticationnotcompletedpriortotoissuingChangePINcommand");
            else if (result.SW.SW1 == 0x69 && result.SW.SW2 == 0x66) // Command not available - option bit is not set
                result.SW.Description = localResource.GetString("CommandnotavailableOptionbitnotset");
            else if (result.SW.SW1 == 0x63) // wrong code
            {
                // The low nibble of SW2 is the remaining retry count.
                int retry = (result.SW.SW2 & 0x0F); // get the number of tries
                result.SW.Description = localResource.GetString("Wrongcode") + retry.ToString() + localResource.GetString("remainingnumberofretries");
            }
            else // unknown SW
                result.SW.Description = localResource.GetString("UnknownSWStatus");

            // Fire the apdu transmit event
            notifyEventApduTransmit(new Apdu(acos3Apdu, result));

            return resultApduData;
        }
        #region MAC calculation -- credit & debit - credit key & debit key can be the same

        /// <summary>
        /// Builds the credit MAC input from the CREDIT instruction byte, the amount, the terminal
        /// reference and atref with its counter increased by one. incrementedATREF returns that
        /// increased reference so the caller can compare it with the card's later account data.
        /// </summary>
        public byte[] calculateCreditMAC(byte[] amount, byte[] ttrefC, byte[] atref, byte[] creditKey, ENCRYPTION_ALGORITHM algo, out byte[] incrementedATREF)
        {
            bool TDES = false;
            byte[] data = new byte[16];
            data[0] = (byte)SC.INS.ACOS3_CREDIT;
            Array.Copy(amount, 0, data, 1, 3);
            Array.Copy(ttrefC, 0, data, 4, 4);

            incrementedATREF = new byte[6];
            byte[] aTREFlowBytePair = new byte[2];
            Array.Copy(atref, 4, aTREFlowBytePair, 0, 2);
            Array.Reverse(aTREFlowBytePair);
            // The two low bytes of the account transaction reference (offsets 4 and 5) hold a
            // big-endian counter. They are reversed because BitConverter reads in machine order,
            // which on .NET Framework is little-endian. Example: bytes 0x01 0x02 become the
            // counter 0x0102 (258).
            UInt16 counter = BitConverter.ToUInt16(aTREFlowBytePair, 0);
            // The sum is an int, so at 65535 the result is 65536 and Convert.ToUInt16 throws
            // OverflowException rather than wrapping to zero.
            counter = Convert.ToUInt16(counter + 1); // increase counter
            // The counter is written back as big-endian, so 259 becomes the bytes 0x01 0x03 at
            // offsets 4 and 5 of incrementedATREF.
            aTREFlowBytePair = BitConverter.GetBytes(counter);
            Array.Reverse(aTREFlowBytePair);

            // The first four bytes are copied from atref unchanged. Only the last two, the
            // counter, are replaced, so atref must be at least 6 bytes long.
            Array.Copy(atref, incrementedATREF, 6);
            Array.Copy(aTREFlowBytePair, 0, incrementedATREF, 4, 2);

            // The MAC block is laid out as follows: byte 0 is the instruction, bytes 1 to 3 the
            // amount, bytes 4 to 7 the terminal reference, bytes 8 to 13 the incremented
            // reference, and bytes 14 and 15 are zero. This makes 16 bytes, two 8-byte blocks.
            Array.Copy(incrementedATREF, 0, data, 8, 6);

            data[14] = 0x00; // always 0x00
            data[15] = 0x00; // always 0x00

            if (algo == ENCRYPTION_ALGORITHM.TriDES)
                TDES = true;

            // An 8-byte zero array is passed as the first argument to getMAC. The TDES flag is set
            // only for ENCRYPTION_ALGORITHM.TriDES; every other value is treated as single DES.
            byte[] mac = CryptoFunctions.getMAC(new byte[8], data, creditKey, TDES);

            return mac;
        }

        /// <summary>
        /// Same layout as calculateCreditMAC, but byte 0 carries the DEBIT instruction, so a MAC
        /// computed for one operation does not match the other even with equal keys and data.
        /// </summary>
        public byte[] calculateDebitMAC(byte[] amount, byte[] ttrefD, byte[] atref, byte[] debitKey, ENCRYPTION_ALGORITHM algo, out byte[] incrementedATREF)
        {
            bool TDES = false;
            byte[] data = new byte[16];
            data[0] = (byte) SC.INS.ACOS3_DEBIT;
            Array.Copy(amount, 0, data, 1, 3);
            Array.Copy(ttrefD, 0, data, 4, 4);

            incrementedATREF = new byte[6];
            byte[] aTREFlowBytePair = new byte[2];
            Array.Copy(atref, 4, aTREFlowBytePair, 0, 2);
            Array.Reverse(aTREFlowBytePair);
            // This is the same big-endian counter step as in the credit MAC. A counter of 65535
            // makes Convert.ToUInt16 throw.
            UInt16 counter = BitConverter.ToUInt16(aTREFlowBytePair, 0);
            counter = Convert.ToUInt16(counter + 1); // increase counter
            aTREFlowBytePair = BitConverter.GetBytes(counter);
            Array.Reverse(aTREFlowBytePair);

            Array.Copy(atref, incrementedATREF, 6);
            Array.Copy(aTREFlowBytePair, 0, incrementedATREF, 4, 2);

            Array.Copy(incrementedATREF, 0, data, 8, 6);

            data[14] = 0x00; // always 0x00
            data[15] = 0x00; // always 0x00

            if (algo == ENCRYPTION_ALGORITHM.TriDES)
                TDES = true;

            // The zero 8-byte array and the TDES flag follow the same rule as in
            // calculateCreditMAC.
            byte[] mac = CryptoFunctions.getMAC(new byte[8], data, debitKey, TDES);

            return mac;
        }

        /// <summary>
        /// Same layout as the credit and debit MACs, with the REVOKE_DEBIT instruction in byte 0.
        /// </summary>
        public byte[] calculateRevokeDebitMAC(byte[] amount, byte[] ttrefD, byte[] atref, byte[] revokeDebitKey, ENCRYPTION_ALGORITHM algo, out byte[] incrementedATREF)
        {
            bool TDES = false;
            byte[] data = new byte[16];
            data[0] = (byte) SC.INS.ACOS3_REVOKE_DEBIT;
            Array.Copy(amount, 0, data, 1, 3);
            Array.Copy(ttrefD, 0, data, 4, 4);

            incrementedATREF = new byte[6];
            byte[] aTREFlowBytePair = new byte[2];
            Array.Copy(atref, 4, aTREFlowBytePair, 0, 2);
            Array.Reverse(aTREFlowBytePair);
            // This is the same big-endian counter step; 65535 plus one throws OverflowException.
            UInt16 counter = BitConverter.ToUInt16(aTREFlowBytePair, 0);
            counter = Convert.ToUInt16(counter + 1); // increase counter
            aTREFlowBytePair = BitConverter.GetBytes(counter);
            Array.Reverse(aTREFlowBytePair);

            Array.Copy(atref, incrementedATREF, 6);
            Array.Copy(aTREFlowBytePair, 0, incrementedATREF, 4, 2);

            Array.Copy(incrementedATREF, 0, data, 8, 6);

            data[14] = 0x00; // always 0x00
            data[15] = 0x00; // always 0x00

            if (algo == ENCRYPTION_ALGORITHM.TriDES)
                TDES = true;

            // The zero 8-byte array and the TDES flag follow the same rule as in
            // calculateCreditMAC.
            byte[] mac = CryptoFunctions.getMAC(new byte[8], data, revokeDebitKey, TDES);

            return mac;
        }

        #endregion
    }
}
