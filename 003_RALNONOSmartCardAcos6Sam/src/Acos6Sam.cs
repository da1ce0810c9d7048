/*
 * Builds the command APDUs of a SAM smart card, sends them and turns each reply into a result a
 * caller can act on. Each method fills an ApduCommand and sends it through the inherited
 * protectedTransmit. It then maps the SW1/SW2 status bytes onto the Success flag and a localized
 * Description taken from locRM. Returned values arrive in an out parameter copied from the
 * response data, or in the status bytes themselves. A 61xx reply leaves output on the card, to be
 * fetched next with getResponse using SW2 as the length. The field-taking overloads pack
 * fixed-size data blocks and hand them to the block-taking version.
 */
using System;
using System.Resources;
using System.Reflection;
using RALNONO.SmartCardReader;
using RALNONO.Utilities;

namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// Subclass of SmartCard with one method per card command. All of them are virtual, so a
	/// derived class can replace the handling of a single command. Every transmitting method first
	/// forces Success to false and sets it true only on the status bytes it accepts, so a value
	/// left by protectedTransmit never leaks through. Any status a method does not list gets the
	/// UnknownSWStatus text.
	/// </summary>
	public class Acos6Sam : SmartCard
	{
		/// <summary>
		/// Resource lookup for every Description text, bound to the UIMessages resources of the
		/// executing assembly. ResourceManager.GetString returns null for a key it cannot find, so
		/// a missing key gives a null or shortened Description rather than an exception.
		/// </summary>
		ResourceManager locRM = new ResourceManager("RALNONO.SmartCard.Acos6Sam.UIMessages", Assembly.GetExecutingAssembly());			

		/// <summary>
		/// Passes only CARD_TYPE.Contact to the base constructor; no reader is supplied by this
		/// constructor.
		/// </summary>
		public Acos6Sam() : base(CARD_TYPE.Contact)
		{			
		}

		/// <summary>
		/// Hands both the contact card type and the given reader to the SmartCard base constructor.
		/// </summary>
		public Acos6Sam(ISmartCardReader reader) : base(CARD_TYPE.Contact, reader)
		{									
		}
		
#region Global Commands		

		/// <summary>
		/// Reads the 8-byte card serial number with a GET DATA under class byte 0x80. On success
		/// the bytes are copied out of the response data. On any other status cardSerialNumber
		/// stays null, so callers should check Success or null before using it.
		/// </summary>
		public virtual Apdu getCardSerialNumber(out byte[] cardSerialNumber)
		{				
			cardSerialNumber = null;
			// P1 selects which item GET DATA returns, and P3 asks for exactly 8 bytes, the same
			// count copied below; changing one without the other breaks the copy.
			ApduCommand apduCommand = new ApduCommand(0x80, (byte) GLOBAL_COMMANDS.GET_DATA, (byte) GLOBAL_GET_DATA_P1.CARD_SERIAL_NUMBER, 0x00, 0x08);
			// The Apdu returned here carries the card reply in Response; the status bytes read
			// below come from Response.SW.
			Apdu apdu = protectedTransmit(apduCommand);

			// Reset before branching so that only the accepted status can leave Success true,
			// whatever protectedTransmit stored.
			apdu.Response.SW.Success = false;
			
			// Only SW1 is compared for success, so any 90xx reply counts whatever SW2 holds. The
			// 6700 and 6F00 branches translate a wrong P3 and a wrong P1/P2; every other status
			// gets the unknown text.
			if (apdu.Response.SW.SW1 == 0x90)
			{
				cardSerialNumber = new byte[0x08];
				// The response is cast to TransmitResponse to reach its data, and the explicit
				// cast throws if it is another type. Array.Copy throws ArgumentException if Data
				// holds fewer than 8 bytes.
				Array.Copy(((TransmitResponse)apdu.Response).Data, cardSerialNumber, 0x08);
				apdu.Response.SW.Success = true;                
			}
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("WrongP3");
			else if (apdu.Response.SW.SW1 == 0x6F && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			// Raised only after Success and Description are final, so event listeners see the
			// interpreted result rather than the bare reply.
			notifyEventApduTransmit(apdu);
			return apdu;
		}
		
		/// <summary>
		/// Asks the card how many files it holds. The answer comes in the status word rather than
		/// in response data, which is why P3 is 0x00 and nothing is copied.
		/// </summary>
		public virtual Apdu getFileCount(out int fileCount)
		{									    
			fileCount = 0;
			ApduCommand apduCommand = new ApduCommand(0x80, (byte) GLOBAL_COMMANDS.GET_DATA, (byte) GLOBAL_GET_DATA_P1.FILE_COUNT, 0x00, 0x00);
			Apdu apdu = protectedTransmit(apduCommand);


			apdu.Response.SW.Success = false;
			
			if (apdu.Response.SW.SW1 == 0x90)
			{
				// SW2 is the count itself: a reply of 90 05 gives fileCount 5. As a single byte it
				// always lies between 0 and 255. On failure fileCount keeps the 0 set at the top.
				fileCount = Convert.ToInt32(apdu.Response.SW.SW2);
				apdu.Response.SW.Success = true;                
			}
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("WrongP3");
			else if (apdu.Response.SW.SW1 == 0x6F && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			return apdu;
		}		
		    
		/// <summary>
		/// Reads 8 bytes describing one file, chosen by fileIndex placed unchanged in P2. The index
		/// is not checked against getFileCount, so its range is whatever the card accepts there.
		/// </summary>
		public virtual Apdu getFileInformation(byte fileIndex, out byte[] fileInfo)
		{			
			fileInfo = null;
			ApduCommand apduCommand = new ApduCommand(0x80, (byte) GLOBAL_COMMANDS.GET_DATA, (byte) GLOBAL_GET_DATA_P1.FILE_INFORMATION, fileIndex, 0x08);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			if (apdu.Response.SW.SW1 == 0x90)
			{
				fileInfo = new byte[0x08];
				Array.Copy(((TransmitResponse)apdu.Response).Data, fileInfo, 0x08);
				// Besides returning the bytes, writes them as hex to the console after the
				// localized "out" text, on every successful call.
				Console.WriteLine(locRM.GetString("out") + " " + Utilities.Utilities.hexToString(fileInfo));
				apdu.Response.SW.Success = true;                
			}
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("WrongP3");
			else if (apdu.Response.SW.SW1 == 0x6F && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			return apdu;
		}
		
		/// <summary>
		/// Reads the EEPROM size, which the card returns inside the status bytes. The low nibble of
		/// SW1 and all of SW2 form a two-byte big-endian value returned in eepromSize.
		/// </summary>
		public virtual Apdu getCardEepromSize(out byte[] eepromSize)
		{			
			// Unlike the other GET DATA wrappers, the out array is never null. On failure the
			// caller receives two zero bytes, so only Success tells a failed read apart.
			eepromSize = new byte[2];
			ApduCommand apduCommand = new ApduCommand(0x80, (byte) GLOBAL_COMMANDS.GET_DATA, (byte) GLOBAL_GET_DATA_P1.CARD_EEPROM_SIZE, 0x00, 0x00);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			// The mask keeps bits 0x80 and 0x10 of SW1, so any SW1 from 0x90 to 0x9F takes this
			// branch, as do values such as 0xB0 or 0xF5 with both bits set. 0x67 and 0x6F fail the
			// mask and reach the error branches.
			if ((apdu.Response.SW.SW1 & 0x90) == 0x90)
			{
				eepromSize = new byte[2];
				// Example: a reply of 93 00 yields eepromSize {0x03, 0x00}, the value 0x0300,
				// while a plain 90 00 yields {0x00, 0x00}.
				eepromSize[0] = (byte) (apdu.Response.SW.SW1 & 0x0F); //high byte
				eepromSize[1] = apdu.Response.SW.SW2; //low byte
				apdu.Response.SW.Success = true;                
			}
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("WrongP3");
			else if (apdu.Response.SW.SW1 == 0x6F && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			return apdu;
		}		

		/// <summary>
		/// Reads an 8-byte version block with the same GET DATA pattern as the serial number;
		/// cardVersion stays null unless SW1 is 0x90.
		/// </summary>
		public virtual Apdu getCardVersion(out byte[] cardVersion)
		{
			cardVersion = null;
			ApduCommand apduCommand = new ApduCommand(0x80, (byte) GLOBAL_COMMANDS.GET_DATA, (byte) GLOBAL_GET_DATA_P1.CARD_VERSION, 0x00, 0x08);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			if (apdu.Response.SW.SW1 == 0x90)
			{
				cardVersion = new byte[0x08];
				// Needs at least 8 bytes of response data, or Array.Copy throws.
				Array.Copy(((TransmitResponse)apdu.Response).Data, cardVersion, 0x08);
				apdu.Response.SW.Success = true;                
			}
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("WrongP3");
			else if (apdu.Response.SW.SW1 == 0x6F && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			return apdu;
		}		
		
		/// <summary>
		/// Reads a 6-byte identification number; P3 and the copy length are both 0x06 and must stay
		/// equal.
		/// </summary>
		public virtual Apdu getCardIdNumber(out byte[] cardIdNumber)
		{			
			cardIdNumber = null;
			ApduCommand apduCommand = new ApduCommand(0x80, (byte) GLOBAL_COMMANDS.GET_DATA, (byte) GLOBAL_GET_DATA_P1.CARD_ID_NUMBER, 0x00, 0x06);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			if (apdu.Response.SW.SW1 == 0x90)
			{
				cardIdNumber = new byte[0x06];
				Array.Copy(((TransmitResponse)apdu.Response).Data, cardIdNumber, 0x06);
				apdu.Response.SW.Success = true;                
			}
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("WrongP3");
			else if (apdu.Response.SW.SW1 == 0x6F && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			return apdu;
		}		
		
		/// <summary>
		/// Fetches output the card is holding after a command answered 61xx, using GET RESPONSE
		/// with class byte 0x00. lengthOfResponse goes out as P3 and also sizes responseData, so it
		/// should be the SW2 reported by that earlier command.
		/// </summary>
		public virtual Apdu getResponse(byte lengthOfResponse, out byte[] responseData)
		{			
			responseData = null;
			ApduCommand apduCommand = new ApduCommand(0x00, (byte) GLOBAL_COMMANDS.GET_RESPONSE, 0x00, 0x00, lengthOfResponse);
			// The only command in this class given a Description of its own on the ApduCommand.
			apduCommand.Description = locRM.GetString("GetResponse");
			Apdu apdu = protectedTransmit(apduCommand);
			
			// Besides the 90 success, the branches translate 6Cxx (wrong length, with SW2 appended
			// in hex as the length to resend with), 6985, 6281 and 6A86; every other status is
			// unknown.
			apdu.Response.SW.Success = false;
			
			if (apdu.Response.SW.SW1 == 0x90)
			{
				apdu.Response.SW.Success = true;
				// Allocated at the requested length before any copy, so bytes the card did not
				// send stay zero.
				responseData = new byte[lengthOfResponse];
				// A 90 reply with no data leaves responseData as lengthOfResponse zero bytes
				// instead of throwing.
				if(((TransmitResponse)apdu.Response).Data != null)
				{
					// Copies whichever count is smaller. Asking for 0x10 bytes when the card
					// returns 8 copies those 8 and leaves the last 8 zero; when the card returns
					// more, only the first lengthOfResponse bytes are kept.
					if( ((TransmitResponse)apdu.Response).Data.Length >= lengthOfResponse)
						Array.Copy(((TransmitResponse)apdu.Response).Data, 0, responseData, 0, lengthOfResponse);
					else
						Array.Copy(((TransmitResponse)apdu.Response).Data, 0, responseData, 0,((TransmitResponse)apdu.Response).Data.Length );
				}
			}
			else if (apdu.Response.SW.SW1 == 0x6C)
				apdu.Response.SW.Description = locRM.GetString("WrongexpecteddatalengthIssuecommandagainwithP3") + apdu.Response.SW.SW2.ToString("X2");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x85)
				apdu.Response.SW.Description = locRM.GetString("Nodataavailable");
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x81)
				apdu.Response.SW.Description = locRM.GetString("Partofthedatamaybecorrupted");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("WrongP1P2");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			return apdu;
		}
#endregion Global Commands
		#region File Commands

		/// <summary>
		/// Sends the CLEAR command under class 0x80 with P1, P2 and P3 all zero and no data, and
		/// returns nothing beyond status. Only SW1 0x90 counts as success, and 6F00 is reported as
		/// the command not being available.
		/// </summary>
		public virtual Apdu clearCard()
		{				
			ApduCommand apduCommand = new ApduCommand(0x80, (byte) FILE_COMMANDS.CLEAR, 0x00, 0x00, 0x00);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			if (apdu.Response.SW.SW1 == 0x90)
			{
				apdu.Response.SW.Success = true;                
			}
			else if (apdu.Response.SW.SW1 == 0x6F && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("Commandnotavailable");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);

			return apdu;
		}

		/// <summary>
		/// Selects a file by its 2-byte identifier, with P1 0x00 and P3 0x02. Selection sets the
		/// current file on the card, which the later read, update, record and PIN commands depend
		/// on.
		/// </summary>
		public virtual Apdu selectFile(byte[] fileId)
		{											
			// The trailing 0x02 is passed as the data length next to P3 0x02; both must match the
			// 2-byte identifier.
			ApduCommand apduCommand = new ApduCommand(0x00, (byte) FILE_COMMANDS.SELECT, 0x00, 0x00, 0x02, fileId, 0x02);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			// Three replies count as success: 90, 91 and 61. The 91 and 61 cases also set a
			// Description, so a non-empty Description does not by itself mean failure.
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;                
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("Targetfileisblockedbutisselected");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Targetfilehaswrongchecksuminheader");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoMFfoundincard");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Filenotfound");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1P2");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("WrongP3P3notcompatibletoP1P2");
			else if (apdu.Response.SW.SW1 == 0x91)            
			{
				// A 91 reply still means the file was selected, so Success is set while the
				// Description reports the selection through the mode text of its key.
				apdu.Response.SW.Success = true;
				apdu.Response.SW.Description = locRM.GetString("UserFileselectedunderACOS3mode");
			}
			else if (apdu.Response.SW.SW1 == 0x61)
			{
				// A 61xx reply means the card has file-control data waiting. SW2 is appended in
				// hex so the caller knows the P3 for getResponse: 61 1A gives a message ending in
				// 1A, to be followed by getResponse(0x1A).
				apdu.Response.SW.Success = true;
				apdu.Response.SW.Description = locRM.GetString("FileselectedunderACOS6SAMmodeIssueGetReponsewithP3") +
											   apdu.Response.SW.SW2.ToString("X2")
											   + " " + locRM.GetString("inordertoretrievethefilesFCItemplate");
			}
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			return apdu;
		}
		
		/// <summary>
		/// Selects a directory by name instead of identifier. P1 is 0x04, and lengthOfDFName serves
		/// as both P3 and the count of name bytes sent. Status handling matches the identifier
		/// overload branch for branch.
		/// </summary>
		public virtual Apdu selectFile(byte[] dfName, byte lengthOfDFName)
		{						
			ApduCommand apduCommand = new ApduCommand(0x00, (byte) FILE_COMMANDS.SELECT, 0x04, 0x00, lengthOfDFName, dfName, lengthOfDFName);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;                
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("Targetfileisblockedbutisselected");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Targetfilehaswrongchecksuminheader");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoMFfoundincard");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Filenotfound");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1P2");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("WrongP3P3notcompatibletoP1P2");
			else if (apdu.Response.SW.SW1 == 0x91)            
			{
				apdu.Response.SW.Success = true;
				apdu.Response.SW.Description = locRM.GetString("UserFileselectedunderACOS3mode");
			}
			else if (apdu.Response.SW.SW1 == 0x61)
			{
				apdu.Response.SW.Success = true;
				// Same 61 handling as the identifier overload: the hex SW2 is the length to pass
				// to getResponse to fetch the file control template.
				apdu.Response.SW.Description = locRM.GetString("FileselectedunderACOS6SAMmodeIssueGetReponsewithP3") +
					apdu.Response.SW.SW2.ToString("X2")
					+ " " + locRM.GetString("inordertoretrievethefilesFCItemplate");
			}
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			return apdu;
		}		
		
		/// <summary>
		/// Creates a file from a definition TLV built by the caller. lengthOfTlv is sent as P3 and
		/// as the data length, and the 6700 text reports a mismatch between them and the TLV.
		/// </summary>
		public virtual Apdu createFile(byte[] fileDefinitionTlv, byte lengthOfTlv)
		{							
			ApduCommand apduCommand = new ApduCommand(0x00, (byte) FILE_COMMANDS.CREATE_FILE, 0x00, 0x00, lengthOfTlv, fileDefinitionTlv, lengthOfTlv);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			// Only 90 is success. The error chain separates 6A86 (P1/P2), 6A80 (inspected below),
			// 6283, 6982, 6A89 (identifier or name already used) and 6A84 (not enough room).
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;                
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("WrongP3MustbeconsistentwiththelengthoftheFCPTLV"); 
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP1P2"); 
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x80)
			{
				// For 6A80 the first TLV byte picks the message: anything other than 0x62 is
				// blamed on the tag, and a tag of 0x62 gets the text about an existing MF or other
				// cause. fileDefinitionTlv needs at least one element here, or the index throws.
				if (fileDefinitionTlv[0] != 0x62)
					apdu.Response.SW.Description = locRM.GetString("WrongFCPTagshouldbe0x62");
				else
					apdu.Response.SW.Description = locRM.GetString("CreatingMFbutMFalreadyexistsOR"); 
			}						 
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("CurrentDFisterminateddeactivated"); 
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Securityconditionnotsatisfied");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x89)
				apdu.Response.SW.Description = locRM.GetString("FileIDDFNamealreadyexists");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x84)
				apdu.Response.SW.Description = locRM.GetString("Notenoughfreespaceincardtocreatefile");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			return apdu;
		}
		
		/// <summary>
		/// Reads lengthToRead bytes from the selected transparent file at an offset split across P1
		/// (high byte) and P2 (low byte). For example, offset 0x0123 is passed as highOffset 0x01
		/// and lowOffset 0x23.
		/// </summary>
		public virtual Apdu readBinary(byte highOffset, byte lowOffset, byte lengthToRead, out byte[] data)
		{
			// Stays null on every failing status; only a 90 reply allocates and fills it.
			data = null;
			ApduCommand apduCommand = new ApduCommand(0x00, (byte) FILE_COMMANDS.READ_BINARY, highOffset, lowOffset, lengthToRead);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			// The 6Cxx branch adds SW2 in hex as the byte count the file can supply, so a caller
			// can retry with that length. 6282 reports a bad offset and 6B00 a bad P1/P2 or SFI.
			if (apdu.Response.SW.SW1 == 0x90)
			{
				apdu.Response.SW.Success = true;
				// Sized by the request rather than by what came back, so Array.Copy throws if the
				// card returned fewer than lengthToRead bytes.
				data = new byte[lengthToRead];
				Array.Copy(((TransmitResponse)apdu.Response).Data, 0, data, 0, lengthToRead);
			}
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Invalidoffset");
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("CurrentDForTargetEFisblocked");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3lengthexceedsfilesizelimit");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x81)
				apdu.Response.SW.Description = locRM.GetString("WrongfiletypetargetfilemustbeTransparentFile");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Targetfilesheaderblockhaswrongchecksumorsecurityconditionnotsatisfied");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoEFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("SFInotfound");
			else if (apdu.Response.SW.SW1 == 0x6B && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1P2orinvalidSFI");
			else if (apdu.Response.SW.SW1 == 0x6C)
				apdu.Response.SW.Description = locRM.GetString("WrongP3") + " " + apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("maximumbytesavailableinfiletoread");
			else if (apdu.Response.SW.SW1 == 0x6F && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("InvalidphysicaladdresswhendirectlyaccessingEEPROM");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			return apdu;
		}
		
		/// <summary>
		/// Writes lengthOfData bytes of data at the offset formed by highOffset and lowOffset, as
		/// in readBinary. The byte count is both P3 and the data length.
		/// </summary>
		public virtual Apdu updateBinary(byte highOffset, byte lowOffset, byte lengthOfData, byte[] data)
		{			
			ApduCommand apduCommand = new ApduCommand(0x00, (byte) FILE_COMMANDS.UPDATE_BINARY, highOffset, lowOffset, lengthOfData, data, lengthOfData);
			Apdu apdu = protectedTransmit(apduCommand);
			
			apdu.Response.SW.Success = false;
			
			// Status handling mirrors readBinary, except that the 6Cxx text names the bytes
			// available to update and 6F00 also covers a write failure.
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;                
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Invalidoffset");
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("CurrentDForTargetEFisblocked");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3lengthexceedsfilesizelimit");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x81)
				apdu.Response.SW.Description = locRM.GetString("WrongfiletypetargetfilemustbeTransparentFile");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Targetfilesheaderblockhaswrongchecksumorsecurityconditionnotsatisfied");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoEFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("SFInotfound");
			else if (apdu.Response.SW.SW1 == 0x6B && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1P2orinvalidSFI");
			else if (apdu.Response.SW.SW1 == 0x6C)
				apdu.Response.SW.Description = locRM.GetString("WrongP3") + apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("maximumbytesavailableinfiletoupdate"); 
			else if (apdu.Response.SW.SW1 == 0x6F && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("InvalidphysicaladdresswhendirectlyaccessingEEPROMorwritefailure");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			return apdu;
		}
		
		/// <summary>
		/// Reads one record, with recordNumber in P1 and P2 packing the short file identifier with
		/// the record reference mode. lengthToRead is P3 and no data is sent.
		/// </summary>
		public virtual Apdu readRecord(byte recordNumber, byte sfi, RECORD_REFERENCE recordReference, byte lengthToRead, out byte[] data)
		{
			data = null;

			// The sfi parameter is replaced by CryptoFunctions.getSubByte(sfi, 0, 5) before
			// packing, so only what that call keeps of the caller's byte reaches P2.
			sfi = CryptoFunctions.getSubByte(sfi, 0, 5);

			byte p2 = 0x00;
			// Packed by bitwise OR, so the reduced sfi and the RECORD_REFERENCE value must use
			// separate bits. For example, a reduced sfi of 0x08 with a reference of 0x04 gives P2
			// 0x0C, while overlapping bits would merge without any error.
			p2 = (byte) (Convert.ToInt32(sfi) | Convert.ToInt32(recordReference));

			ApduCommand apduCommand = new ApduCommand(0x00, (byte) FILE_COMMANDS.READ_RECORD, recordNumber, p2, lengthToRead);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			// On 90 the first lengthToRead bytes are copied as in readBinary. 6A83 reports a
			// missing record or bad reference, and 6Cxx gives the available byte count in SW2.
			if (apdu.Response.SW.SW1 == 0x90)
			{
				apdu.Response.SW.Success = true;
				data = new byte[lengthToRead];
				Array.Copy(((TransmitResponse)apdu.Response).Data, 0, data, 0, lengthToRead);
			}
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("CurrentDForTargetEFisblocked");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x81)
				apdu.Response.SW.Description = locRM.GetString("WrongfiletypetargetfilemustbeRecordbasedEF");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Targetfilesheaderblockhaswrongchecksumorsecurityconditionnotsatisfied");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoDForEFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("SFInotfound");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("Recordnotfoundorinvalidrecordreference");
			else if (apdu.Response.SW.SW1 == 0x6B && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1P2orinvalidSFIwheninACOS6SAMorClearmode");
			else if (apdu.Response.SW.SW1 == 0x6C)
				apdu.Response.SW.Description = locRM.GetString("WrongP3") + " " + apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("maximumbytesavailableinfiletoread");
			else if (apdu.Response.SW.SW1 == 0x6F && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("InvalidphysicaladdresswhendirectlyaccessingEEPROM");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			return apdu;
		}

		/// <summary>
		/// Writes one record, addressed exactly as in readRecord. P2 is built from the same reduced
		/// sfi and reference, and lengthOfData serves as both P3 and the data length.
		/// </summary>
		public virtual Apdu updateRecord(byte recordNumber, byte sfi, RECORD_REFERENCE recordReference, byte lengthOfData, byte[] data)
		{			
			sfi = CryptoFunctions.getSubByte(sfi, 0, 5);

			byte p2 = 0x00;
			p2 = (byte) (Convert.ToInt32(sfi) | Convert.ToInt32(recordReference));

			ApduCommand apduCommand = new ApduCommand(0x00, (byte) FILE_COMMANDS.UPDATE_RECORD, recordNumber, p2, lengthOfData, data, lengthOfData);
			Apdu apdu = protectedTransmit(apduCommand);
			
			apdu.Response.SW.Success = false;
			
			// Only 90 succeeds. The 6A86 and 6B00 branches give different texts for a bad P1/P2
			// depending on the card mode, and 6Cxx appends SW2 in hex.
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;                
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Invalidoffset");
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("CurrentDForTargetEFisblocked");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3lengthexceedsfilesizelimit");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x81)
				apdu.Response.SW.Description = locRM.GetString("WrongfiletypetargetfilemustbeRecordbasedFile");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Targetfilesheaderblockhaswrongchecksumorsecurityconditionnotsatisfied");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoDForEFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("SFInotfound");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("Recordnotfoundinvalidrecordreference");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1P2inACOS2mode");
			else if (apdu.Response.SW.SW1 == 0x6B && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1P2orinvalidSFIwheninACOS6SAMClearmode");
			else if (apdu.Response.SW.SW1 == 0x6C)
				apdu.Response.SW.Description = locRM.GetString("WrongP3") + " " + apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("maximumbytesavailableinfiletoupdate"); 
			else if (apdu.Response.SW.SW1 == 0x6F && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("InvalidphysicaladdresswhendirectlyaccessingEEPROMorwritefailure");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);

			return apdu;
		}
		
		/// <summary>
		/// Appends a new record with P1 and P2 zero, so the target is whatever file was last
		/// selected. 6A84 reports that no empty record is left and 6981 that the file is the wrong
		/// type.
		/// </summary>
		public virtual Apdu appendRecord(byte[] dataToAppend, byte lengthOfData)
		{			
			ApduCommand apduCommand = new ApduCommand(0x00, (byte) FILE_COMMANDS.APPEND_RECORD, 0x00, 0x00, lengthOfData, dataToAppend, lengthOfData);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;                
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("TargetDForTargetEFisblocked");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x81)
				apdu.Response.SW.Description = locRM.GetString("TargetfileisnotaLinearVariableEF");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Targetfilesheaderblockhaswrongchecksumorsecurityconditionnotsatisfied");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoEFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("Recordnotfound");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x84)
				apdu.Response.SW.Description = locRM.GetString("NomoreemptyrecordinEF");
			else if (apdu.Response.SW.SW1 == 0x6B && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1P2");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);

			return apdu;
		}
		
		public virtual Apdu activateFile(FileId fileId)
		{											
			// The identifier comes from FileId.getBytes(), with P3 and the data length both 0x02.
			ApduCommand apduCommand = new ApduCommand(0x00, (byte) FILE_COMMANDS.ACTIVATE_FILE, 0x00, 0x00, 0x02, fileId.getBytes(), 0x02);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			// Only 90 is success. 6400 reports the file as terminated, 6A82 as not found, and 6F00
			// an EEPROM failure.
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;                
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("TargetDForTargetEFisblocked");
			else if (apdu.Response.SW.SW1 == 0x64 && apdu.Response.SW.SW2 == 0x00)				
				apdu.Response.SW.Description = locRM.GetString("Targetfileisterminated");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3Mustbe02");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Targetfilesheaderblockhaswrongchecksumorsecurityconditionnotsatisfied");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("Nofileselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Filenotfound");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1P2");
			else if (apdu.Response.SW.SW1 == 0x6F && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("EEPROMfailure");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			return apdu;
		}

		/// <summary>
		/// Sends the same activate instruction as activateFile, but with P1 0x01 and no data, so no
		/// file is named. Its status table is the same as that of activateFile.
		/// </summary>
		public virtual Apdu activateCard()
		{											
			ApduCommand apduCommand = new ApduCommand(0x00, (byte) FILE_COMMANDS.ACTIVATE_FILE, 0x01, 0x00, 0x00);
			Apdu apdu = protectedTransmit(apduCommand);
			
			apdu.Response.SW.Success = false;
			
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;                
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("TargetDForTargetEFisblocked");
			else if (apdu.Response.SW.SW1 == 0x64 && apdu.Response.SW.SW2 == 0x00)				
				apdu.Response.SW.Description = locRM.GetString("Targetfileisterminated");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3Mustbe02");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Targetfilesheaderblockhaswrongchecksumorsecurityconditionnotsatisfied");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("Nofileselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Filenotfound");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1P2");
			else if (apdu.Response.SW.SW1 == 0x6F && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("EEPROMfailure");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			return apdu;
		}		
		
		/// <summary>
		/// Deactivates one file by 2-byte identifier; it is the counterpart of activateFile, using
		/// DEACTIVATE_FILE.
		/// </summary>
		public virtual Apdu deactivateFile(FileId fileId)
		{			
			ApduCommand apduCommand = new ApduCommand(0x00, (byte) FILE_COMMANDS.DEACTIVATE_FILE, 0x00, 0x00, 0x02, fileId.getBytes(), 0x02);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;                
			else if (apdu.Response.SW.SW1 == 0x64 && apdu.Response.SW.SW2 == 0x00)				
				apdu.Response.SW.Description = locRM.GetString("Targetfileisterminated");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("InvalidP3mustbe0x02");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Targetfilehaswrongchecksumorsecurityconditionnotsatisfied");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("Nofilespecified");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP12");
			else if (apdu.Response.SW.SW1 == 0x6F && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("EEPROMfailure");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			return apdu;
		}
		
		/// <summary>
		/// Same instruction as deactivateFile, with P1 0x01 and no data, matching the layout of
		/// activateCard.
		/// </summary>
		public virtual Apdu deactivateCard()
		{					
			ApduCommand apduCommand = new ApduCommand(0x00, (byte) FILE_COMMANDS.DEACTIVATE_FILE, 0x01, 0x00, 0x00);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;                
			else if (apdu.Response.SW.SW1 == 0x64 && apdu.Response.SW.SW2 == 0x00)				
				apdu.Response.SW.Description = locRM.GetString("Targetfileisterminated");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("InvalidP3mustbe0x02");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Targetfilehaswrongchecksumorsecurityconditionnotsatisfied");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("Nofilespecified");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1P2");
			else if (apdu.Response.SW.SW1 == 0x6F && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("EEPROMfailure");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			
			return apdu;
		}
		
		/// <summary>
		/// Terminates a directory given by identifier. The 6981 branch reports that the identified
		/// file is not of directory type.
		/// </summary>
		public virtual Apdu terminateDedicatedFile(FileId fileIdOfDf)
		{				
			ApduCommand apduCommand = new ApduCommand(0x00, (byte) FILE_COMMANDS.TERMINATE_DF, 0x00, 0x00, 0x02, fileIdOfDf.getBytes(), 0x02);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;                
			else if (apdu.Response.SW.SW1 == 0x64 && apdu.Response.SW.SW2 == 0x00)				
				apdu.Response.SW.Description = locRM.GetString("Targetfileisterminated");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3Mustbe02");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x81)
				apdu.Response.SW.Description = locRM.GetString("FileisnotDFType");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Targetfilesheaderblockhaswrongchecksumorsecurityconditionnotsatisfied");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("Nofileselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Filenotfound");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1P2");
			else if (apdu.Response.SW.SW1 == 0x6F && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("EEPROMfailure");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");
			notifyEventApduTransmit(apdu);
			return apdu;
		}		
		
		/// <summary>
		/// The elementary-file counterpart of terminateDedicatedFile, using TERMINATE_EF. 6981
		/// reports that the file is not an elementary file.
		/// </summary>
		public virtual Apdu terminateElementaryFile(FileId fileIdOfEf)
		{						
			ApduCommand apduCommand = new ApduCommand(0x00, (byte) FILE_COMMANDS.TERMINATE_EF, 0x00, 0x00, 0x02, fileIdOfEf.getBytes(), 0x02);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;                
			else if (apdu.Response.SW.SW1 == 0x64 && apdu.Response.SW.SW2 == 0x00)				
				apdu.Response.SW.Description = locRM.GetString("Targetfileisterminated");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3Mustbe02");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x81)
				apdu.Response.SW.Description = locRM.GetString("FileisnotEFType");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Targetfilesheaderblockhaswrongchecksumorsecurity condition not satisfied");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("Nofileselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Filenotfound");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1P2");
			else if (apdu.Response.SW.SW1 == 0x6F && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("EEPROMfailure");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			return apdu;
		}
		
		/// <summary>
		/// Deletes a file by identifier. The 6A80 branch covers refusals because the directory
		/// still has children or the file is not the last one in memory.
		/// </summary>
		public virtual Apdu deleteFile(FileId fileId)
		{					
			ApduCommand apduCommand = new ApduCommand(0x00, (byte) FILE_COMMANDS.DELETE_FILE, 0x00, 0x00, 0x02, fileId.getBytes(), 0x02);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;                
			else if (apdu.Response.SW.SW1 == 0x64 && apdu.Response.SW.SW2 == 0x00)				
				apdu.Response.SW.Description = locRM.GetString("Targetfileisterminated");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3Mustbe02");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x81)
				apdu.Response.SW.Description = locRM.GetString("FileisnotEFType");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Targetfilesheaderblockhaswrongchecksumorsecurityconditionnotsatisfied");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("Nofileselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x80)
				apdu.Response.SW.Description = locRM.GetString("TargetDFfilehaschildrenTargetfileisnotthelastfileinmemory");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Filenotfound");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1P2");
			else if (apdu.Response.SW.SW1 == 0x6F && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("EEPROMfailure");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			return apdu;
		}
		#endregion File Commands	
		#region User Authentication Commands		

		public virtual Apdu verify(byte pinId, byte lengthOfPIN, byte[] pin)
		{			
			// Presents a PIN. pinId goes in P2 with P1 fixed at 0x00, and lengthOfPIN serves as P3
			// and, converted to int, as the count of pin bytes sent.
			ApduCommand apduCommand = new ApduCommand(0x00, (byte) USER_AUTHENTICATION_COMMANDS.VERIFY, 0x00, pinId, lengthOfPIN, pin, Convert.ToInt32(lengthOfPIN));
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			// Only 90 is success. A 63xx reply is a wrong PIN carrying a retry counter, handled
			// below, and 6983 reports the PIN as locked.
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("CurrentDForEF1isblocked");
			else if (apdu.Response.SW.SW1 == 0x63)
			{
				// The low nibble of SW2 is the number of attempts left: 63 C2 gives 2. The mask
				// limits the value to 0–15.
				int permittedAttempts = Convert.ToInt32(apdu.Response.SW.SW2) & 0x0f;
				// A nibble of 15 gets the plain failure text with no count. Any lower value,
				// including 0, is written into the message through the {0} slot added here.
				if (permittedAttempts < 15)
					apdu.Response.SW.Description = String.Format(locRM.GetString("Verifyfailed1") + "{0}" +  
						" " + locRM.GetString("triesremaining"), permittedAttempts);
				else
					apdu.Response.SW.Description  = String.Format(locRM.GetString("Verifyfailed"));			
			}
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3DoesnotmatchPinLengthMustbe32");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x81)
				apdu.Response.SW.Description = locRM.GetString("EF1haswrongFDBorEF1isnotavalidPINFile");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("ReferencedPINislocked");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoDFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("PINIDreferencedinP1isnotfoundinEF1");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1P2");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x85)
				apdu.Response.SW.Description = locRM.GetString("SessionKeyisnotvalidorinconsistentwithkeyDESmode");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");
			
			notifyEventApduTransmit(apdu);
			return apdu;
		}
		
		public virtual Apdu changePin(byte pinId, byte lengthOfPIN, byte[] newPin)
		{			
			// Replaces a PIN with newPin, laid out like verify: pinId in P2, and lengthOfPIN as P3
			// and data length. The 6982 branch reports a PIN not verified beforehand, so verify is
			// expected to succeed first.
			ApduCommand apduCommand = new ApduCommand(0x00, (byte) USER_AUTHENTICATION_COMMANDS.CHANGE_PIN, 0x00, pinId, lengthOfPIN, newPin, Convert.ToInt32(lengthOfPIN));
			Apdu apdu = protectedTransmit(apduCommand);
			
			apdu.Response.SW.Success = false;
			
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("CurrentDForEF1isblocked");
			else if (apdu.Response.SW.SW1 == 0x63)
			{
				// Uses the same low-nibble counter as verify, but every value including 15 is
				// passed to String.Format. It shows only if the resource text holds a {0}
				// placeholder.
				int permittedAttempts = Convert.ToInt32(apdu.Response.SW.SW2) & 0x0f;
				apdu.Response.SW.Description = String.Format(locRM.GetString("Verifyfail0triesremaining") , permittedAttempts);
			}
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3DoesnotmatchPinLengthMustbe32");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x66)
				apdu.Response.SW.Description = locRM.GetString("PINALTofthePINisdisabled");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x81)
				apdu.Response.SW.Description = locRM.GetString("EF1haswrongFDBorEF1isnotavalidPINFile");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("PINnotverifiedpreviously");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("ReferencedPINislocked");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x85)
				apdu.Response.SW.Description = locRM.GetString("SessionKeyisnotvalidorinconsistentwithkeyDESmode");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoDFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("PINIDreferencedinP1isnotfoundinEF1");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1P2");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x88)
				apdu.Response.SW.Description = locRM.GetString("EF1notfound");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");



			notifyEventApduTransmit(apdu);

			return apdu;
		}
		#endregion User Authentication Commands		
		#region Cryptography Commands

		public virtual Apdu getChallenge(CHALLENGE_LENGTH challengeLength, out byte[] challengeData)
		{			
			challengeData = null;
			// The CHALLENGE_LENGTH value, cast to byte, is P3 and also sizes challengeData below.
			ApduCommand apduCommand = new ApduCommand(0x00, (byte) CRYPTOGRAPHY_COMMANDS.GET_CHALLENGE, 0x00, 0x00, (byte) challengeLength);
			Apdu apdu = protectedTransmit(apduCommand);
			apdu.Response.SW.Success = false;
			if (apdu.Response.SW.SW1 == 0x90)
			{
				apdu.Response.SW.Success = true;
				// If the card returns fewer bytes than requested, Array.Copy throws; on failure
				// challengeData stays null.
				challengeData = new byte[(byte)challengeLength];
				Array.Copy(((TransmitResponse)apdu.Response).Data, challengeData, (byte)challengeLength);					
			}
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1P2");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);

			return apdu;
		}
		
		/// <summary>
		/// Runs a mutual authentication, with internalKeyIndex in P1, externalKeyIndex in P2, and a
		/// 16-byte block sent with P3 0x10.
		/// </summary>
		public virtual Apdu mutualAuthenticate(byte internalKeyIndex, byte externalKeyIndex, byte[] encryptedBlock, byte[] terminalRandomNumber)
		{
			byte[] dataBlock = new byte[16];
			// Block layout: bytes 0–7 from encryptedBlock and bytes 8–15 from
			// terminalRandomNumber. Either array shorter than 8 makes Array.Copy throw, and extra
			// bytes are ignored.
			Array.Copy(encryptedBlock, dataBlock, 8);
			Array.Copy(terminalRandomNumber, 0, dataBlock, 8, 8);
			ApduCommand apduCommand = new ApduCommand(0x00, (byte) CRYPTOGRAPHY_COMMANDS.MUTUAL_AUTHENTICATE, internalKeyIndex, externalKeyIndex, 16, dataBlock, 16);
			Apdu apdu = protectedTransmit(apduCommand);
			apdu.Response.SW.Success = false;
			
			// Both 90 and 61 are success. With 61 the card answer has to be fetched with
			// getResponse, and no Description is set here to say so.
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;
			else if (apdu.Response.SW.SW1 == 0x61)
				apdu.Response.SW.Success = true;
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("CurrentDFisblockedorEF2isblocked");
			else if (apdu.Response.SW.SW1 == 0x63)
			{
				// On 63xx the low nibble of SW2 is passed as the remaining tries, so 63 C1 gives
				// 1. It appears only through a {0} placeholder in the resource text.
				int permittedAttempts = Convert.ToInt32(apdu.Response.SW.SW2) & 0x0f;
				apdu.Response.SW.Description = String.Format(locRM.GetString("WrongCryptoDataOperationFail0triesleftforKEY"), permittedAttempts);
			}
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("KeynotfoundinEF2orKeyhasinvalidlength");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1P2inACOS3mode");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x87)
				apdu.Response.SW.Description = locRM.GetString("KEYsreferencedinP1P2notcapableofInternalExternalAuthentication");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x88)
				apdu.Response.SW.Description = locRM.GetString("EF2notfound");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x81)
				apdu.Response.SW.Description = locRM.GetString("InvalidEF2FDBMRLetcnotconsistent");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("TerminalKeyislockedorCardKeyislocked");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			
			return apdu;
		}
		
		/// <summary>
		/// Sends a 4-byte block under the same instruction constant as mutualAuthenticate, but with
		/// P1 fixed at 0x00 and only externalKeyIndex in P2. The status handling is identical.
		/// </summary>
		public virtual Apdu externalAuthenticate(byte externalKeyIndex, byte[] encryptedBlock)
		{
			byte [] dataBlock = new byte[4];
			// Only the first 4 bytes of encryptedBlock are used; a shorter array makes Array.Copy
			// throw.
			Array.Copy(encryptedBlock, dataBlock, 4);
			ApduCommand apduCommand = new ApduCommand(0x00, (byte) CRYPTOGRAPHY_COMMANDS.MUTUAL_AUTHENTICATE, 0x00, externalKeyIndex, 4, dataBlock, 4);
			Apdu apdu = protectedTransmit(apduCommand);
			apdu.Response.SW.Success = false;
			
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;
			else if (apdu.Response.SW.SW1 == 0x61)
				apdu.Response.SW.Success = true;
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("CurrentDFisblockedorEF2isblocked");
			else if (apdu.Response.SW.SW1 == 0x63)
			{
				int permittedAttempts = Convert.ToInt32(apdu.Response.SW.SW2) & 0x0f;
				apdu.Response.SW.Description = String.Format(locRM.GetString("WrongCryptoDataOperationFail0triesleftforKEY"), permittedAttempts);
			}
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("KeynotfoundinEF2orKeyhasinvalidlength");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1P2inACOS3mode");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x87)
				apdu.Response.SW.Description = locRM.GetString("KEYsreferencedinP1P2notcapableofInternalExternalAuthentication");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x88)
				apdu.Response.SW.Description = locRM.GetString("EF2notfound");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x81)
				apdu.Response.SW.Description = locRM.GetString("InvalidEF2FDBMRLetcnotconsistent");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("TerminalKeyislockedorCardKeyislocked");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			
			return apdu;
		}
		
		/// <summary>
		/// Asks the card to derive a key from 8 bytes of deviationData using the master key at
		/// masterKeyIndex, which goes in P2.
		/// </summary>
		public virtual Apdu generateKey(byte[] deviationData, byte masterKeyIndex)
		{			
			// Unlike the other data-carrying commands, the constructor gets an extra final
			// argument of 8 after the data and its length.
			ApduCommand apduCommand = new ApduCommand(0x80, (byte) CRYPTOGRAPHY_COMMANDS.GENERATE_KEY, 0x00, masterKeyIndex, 0x08, deviationData, 0x08, 8);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;

			// 90 and 61 both count as success and neither sets a Description, so a 61 reply gives
			// no hint that getResponse is needed.
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;
			else if (apdu.Response.SW.SW1 == 0x61)
				apdu.Response.SW.Success = true;
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("CurrentDFisblockdEF2isblocked");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3mustbe0x08or0x10");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x81)
				apdu.Response.SW.Description = locRM.GetString("InvalidEF2recordsizefiletypeetc");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Securityconditionnotsatisfied");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoDFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("ReferencedKeyRecordnotfoundinEF2");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x88)
				apdu.Response.SW.Description = locRM.GetString("EF2notfound");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x87)
				apdu.Response.SW.Description = locRM.GetString("ReferencedMasterKeyisnotcapableof3DESEncryption");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);

			return apdu;
		}

		/// <summary>
		/// Tells the card to diversify a key of the kind targetKey names. The cast targetKey
		/// becomes P1, and masterKeyIndex goes in P2.
		/// </summary>
		public virtual Apdu diversifyKeyData(TARGET_KEY targetKey, byte masterKeyIndex, byte[] data)
		{
			byte lengthOfData = 0x00;
			ApduCommand apduCommand;
			// Five target kinds carry 8 bytes of data with P3 0x08. Any other TARGET_KEY value,
			// including one outside the named members, sends no data and P3 0x00, so data is
			// ignored for them.
			switch (targetKey)
			{
				case TARGET_KEY.SecretCode:
				case TARGET_KEY.AccountKey:
				case TARGET_KEY.TerminalKey:
				case TARGET_KEY.CardKey:
				case TARGET_KEY.InitialVector:
					// lengthOfData is 0x08 here and becomes P3, while the data length argument is
					// the literal 8; the two agree only while both read 8.
					lengthOfData = 0x08;
					apduCommand = new ApduCommand(0x80, (byte) CRYPTOGRAPHY_COMMANDS.DIVERSIFY_KEY_DATA, (byte) targetKey, masterKeyIndex, lengthOfData, data, 8);
					break;
				default:
					lengthOfData = 0x00;
					// No data is sent and P3 is 0x00; the 6700 text allows either 0x08 or 0x00,
					// matching the two arms.
					apduCommand = new ApduCommand(0x80, (byte) CRYPTOGRAPHY_COMMANDS.DIVERSIFY_KEY_DATA, (byte) targetKey, masterKeyIndex, 0x00);
					break;
			}

			// Both switch arms assign apduCommand, so a command always exists for the transmit.
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;

			// Only 90 is success, and here success also sets a Description saying the target key
			// is ready in SAM memory. The later encrypt, decrypt and authentication calls report
			// 6A83 when such a key is not ready.
			if (apdu.Response.SW.SW1 == 0x90)
			{
				apdu.Response.SW.Success = true;
				apdu.Response.SW.Description = locRM.GetString("TargetkeygeneratedandreadyinSAMmemory");
			}
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("CurrentDFisblockdorEF2isblocked");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3mustbe0x08or0x00");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x81)
				apdu.Response.SW.Description = locRM.GetString("InvalidEF2recordsizefiletypeetc");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Securityconditionnotsatisfied");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("ReferencedKeyislocked");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoDFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("ReferencedKeyRecordnotfoundinEF2");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x88)
				apdu.Response.SW.Description = locRM.GetString("EF2notfound");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x87)
				apdu.Response.SW.Description = locRM.GetString("ReferencedMasterKeyisnotcapableof3DESEncryption");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);

			return apdu;
		}
		
		/// <summary>
		/// Encrypts data inside the card. P1 combines algorithm and mode, P2 is the key choice, and
		/// P3 is the data length, except for ReturnSecretCodeSessionKey, which sends P3 0x00.
		/// </summary>
		public virtual Apdu encrypt(CRYPTO_MODE mode, CRYPTO_KEY keyToUse, ENCRYPTION_ALGORITHM algorithm, byte[] data)
		{
			byte p1 = 0x00;
			byte p2 = 0x00;
			byte p3 = 0x00;
			p1 = (byte) algorithm;
			// The bitwise OR keeps algorithm and mode apart only if their values use separate
			// bits: an algorithm of 0x01 and a mode of 0x02 give P1 0x03.
			p1 |= (byte) mode;
			p2 = (byte) keyToUse;
			// Even with P3 0x00, the whole data array is still passed with its full length as the
			// data count. data must not be null, because data.Length is read in either case.
			if (keyToUse == CRYPTO_KEY.ReturnSecretCodeSessionKey)
				p3 = 0x00;
			else
				p3 = (byte) data.Length;

			// (byte) data.Length keeps only the low 8 bits, so 300 bytes would give P3 0x2C while
			// the count 300 is still passed; arrays up to 255 bytes keep the two equal.
			ApduCommand apduCommand = new ApduCommand(0x80, (byte) CRYPTOGRAPHY_COMMANDS.ENCRYPT, p1, p2, p3, data, data.Length);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;

			// 90 and 61 both succeed with a text telling the caller to issue GET RESPONSE. This
			// method reads no response data, so the output has to be collected with getResponse.
			if (apdu.Response.SW.SW1 == 0x90 || apdu.Response.SW.SW1 == 0x61)
			{
				apdu.Response.SW.Success = true;
				apdu.Response.SW.Description = locRM.GetString("EncryptionisdoneIssueGetResponsetogettheresult");
			}
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoDFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("ACOSTargetKeyisnotreadyUseDiversifytogeneratethiskey");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);
			
			return apdu;
		}
		
		/// <summary>
		/// The decryption twin of encrypt: P1, P2 and P3 are built the same way, including P3 0x00
		/// for ReturnSecretCodeSessionKey, and only the DECRYPT instruction differs.
		/// </summary>
		public virtual Apdu decrypt(CRYPTO_MODE mode, CRYPTO_KEY keyToUse, ENCRYPTION_ALGORITHM algorithm, byte[] data)
		{			
			byte p1 = 0x00;
			byte p2 = 0x00;
			byte p3 = 0x00;
			p1 = (byte) algorithm;
			p1 |= (byte) mode;
			p2 = (byte) keyToUse;
			if (keyToUse == CRYPTO_KEY.ReturnSecretCodeSessionKey)
				p3 = 0x00;
			else
				p3 = (byte) data.Length;

			ApduCommand apduCommand = new ApduCommand(0x80, (byte) CRYPTOGRAPHY_COMMANDS.DECRYPT, p1, p2, p3, data, data.Length);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;

			// As in encrypt, 90 or 61 means success and the result has to be fetched with
			// getResponse.
			if (apdu.Response.SW.SW1 == 0x90 || apdu.Response.SW.SW1 == 0x61)
			{
				apdu.Response.SW.Success = true;
				apdu.Response.SW.Description = locRM.GetString("DecryptionisdoneIssueGetResponsetogettheresult");
			}
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoDFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("ACOSTargetKeyisnotreadyUseDiversifytogeneratethiskey");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			notifyEventApduTransmit(apdu);

			return apdu;
		}
		
		/// <param name="cardChallenge">8 byte card challenge</param>
		public virtual Apdu prepareAcosAuthentication(ENCRYPTION_ALGORITHM algorithm, byte[] cardChallenge)
		{			
			// Starts a card-side authentication by handing over an 8-byte card challenge, with the
			// algorithm as P1, P2 0x00 and P3 0x08. From this method on, the methods return
			// without raising notifyEventApduTransmit, so transmit listeners are not told of these
			// commands.
			ApduCommand apduCommand = new ApduCommand(0x80, (byte) CRYPTOGRAPHY_COMMANDS.PREPARE_AUTHENTICATION, (byte) algorithm, 0x00, 0x08, cardChallenge, 8);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;

			if (apdu.Response.SW.SW1 == 0x90 || apdu.Response.SW.SW1 == 0x61)
			{
				apdu.Response.SW.Success = true;
				// Only a 61 reply gets a Description, carrying SW2 in hex as the getResponse
				// length; a plain 90 leaves it unset.
				if (apdu.Response.SW.SW1 == 0x61)
					apdu.Response.SW.Description = locRM.GetString("IssueGetResponseP3") + " " + apdu.Response.SW.SW2.ToString("X2") 
													+ " " + locRM.GetString("togetresult");
			}
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3mustbe0x08");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Securityconditionnotsatisfied");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoDFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("ACOSTerminalorCardKeyisnotreadyUseDiversifyKeytogeneratethiskey");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			return apdu;
		}
		
		/// <param name="cardChallenge">8 byte card challenge</param>
		public virtual Apdu prepareUltralightCAuthentication(TARGET_KEY targetKey, ENCRYPTION_ALGORITHM algorithm, byte[] cardChallenge)
		{			
			// Accepts only TerminalKey or BulkEncryption; any other target throws
			// Acos6SamException before anything is sent.
			if (targetKey != TARGET_KEY.BulkEncryption && 
				targetKey != TARGET_KEY.TerminalKey )
				throw new Acos6SamException(locRM.GetString("ThiscommandonlyacceptsaTerminalKeyorBulkEncryptionKey"));
			byte p2 = 0x00;
			// Maps the two accepted targets to P2: TerminalKey sends 0x01 and BulkEncryption 0x05.
			// The initial 0x00 is never sent, because the guard above rules out other values.
			if (targetKey == TARGET_KEY.TerminalKey)
				p2 = 0x01;
			else if (targetKey == TARGET_KEY.BulkEncryption)
				p2 = 0x05;

			// Same framing as prepareAcosAuthentication, with P3 0x08 and 8 bytes from
			// cardChallenge; only P2 differs.
			ApduCommand apduCommand = new ApduCommand(0x80, (byte) CRYPTOGRAPHY_COMMANDS.PREPARE_AUTHENTICATION, (byte) algorithm, p2, 0x08, cardChallenge, 8);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;

			if (apdu.Response.SW.SW1 == 0x90 || apdu.Response.SW.SW1 == 0x61)
			{
				apdu.Response.SW.Success = true;
				if (apdu.Response.SW.SW1 == 0x61)
					apdu.Response.SW.Description = locRM.GetString("IssueGetResponseP3") + " " + apdu.Response.SW.SW2.ToString("X2") 
											+ " " + locRM.GetString("togetresult");
			}
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3mustbe0x08");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Securityconditionnotsatisfied");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoDFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("ACOSTerminalorCardKeyisnotreadyUseDiversifyKeytogeneratethiskey");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			return apdu;
		}

		
		/// <summary>
		/// Completes the authentication begun by prepareAcosAuthentication, sending 8 bytes with
		/// the algorithm as P1 and P2 0x00. 6A83 means the keys from the prepare step are not
		/// built, so the prepare call has to come first.
		/// </summary>
		public virtual Apdu verifyAcosAuthentication(ENCRYPTION_ALGORITHM algorithm, byte[] desKsRndT)
		{			
			ApduCommand apduCommand = new ApduCommand(0x80, (byte) CRYPTOGRAPHY_COMMANDS.VERIFY_AUTHENTICATION, (byte) algorithm, 0x00, 0x08, desKsRndT, 8);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;

			// Only 90 succeeds; here 6982 is reported as the supplied 8 bytes being incorrect.
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3mustbe0x08");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Dataisincorrect");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoDFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("ACOSTerminalorCardKeyisnotreadyUsePrepareAuthenticationtobuildthesekeys");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			return apdu;
		}
	
		/// <summary>
		/// Same instruction as verifyAcosAuthentication, but with P2 0x01 and the 8 bytes of
		/// ekRndA; it pairs with prepareUltralightCAuthentication.
		/// </summary>
		public virtual Apdu verifyUltralightCAuthentication(ENCRYPTION_ALGORITHM algorithm, byte[] ekRndA)
		{			
			ApduCommand apduCommand = new ApduCommand(0x80, (byte) CRYPTOGRAPHY_COMMANDS.VERIFY_AUTHENTICATION, (byte) algorithm, 0x01, 0x08, ekRndA, 8);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;

			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3mustbe0x08");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Dataisincorrect");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoDFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("ACOSTerminalorCardKeyisnotreadyUsePrepareAuthenticationtobuildthesekeys");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			return apdu;
		}
			
		/// <param name="dataBlock">29 bytes</param>
		public virtual Apdu verifyAcosInquireAccount(ENCRYPTION_ALGORITHM algorithm, bool inqAuthIsOn, bool inqAccMacIsOn, byte[] dataBlock)
		{		
			// P1 starts as the algorithm value and gains bit 0x02 for inqAuthIsOn and 0x04 for
			// inqAccMacIsOn; an algorithm of 0x01 with both flags gives 0x07. A flag cannot clear
			// a bit the algorithm value already sets.
			byte p1 = 0x00;
			p1 = (byte) algorithm;
			if (inqAuthIsOn)
				p1 |= 0x02;
			if (inqAccMacIsOn)
				p1 |= 0x04;

			// Sends exactly 29 bytes with P3 0x1D; the field overload below shows the layout of
			// dataBlock.
			ApduCommand apduCommand = new ApduCommand(0x80, (byte) CRYPTOGRAPHY_COMMANDS.VERIFY_AUTHENTICATION, p1, 0x00, 0x1D, dataBlock, 29);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;

			// Only 90 is accepted here, not 61, and 6F00 reports a wrong MAC on the data block.
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoDFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("ACOSSessionorInquireKeynotreadyUseDiversifyorPrepareAuthenticationtobuildthesekeys");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else if (apdu.Response.SW.SW1 == 0x6F && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("DataBlocksMACisincorrect");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			return apdu;
		}

		/// <summary>
		/// Packs the inquiry fields into the 29-byte block in this order: referenceData, mac,
		/// transactionType, balance, atref, maxBalance, ttrefCredit and ttrefDebit. It then calls
		/// the block overload and adds no status handling of its own.
		/// </summary>
		public virtual Apdu verifyAcosInquireAccount(ENCRYPTION_ALGORITHM algorithm, bool inqAuthIsOn, bool inqAccMacIsOn, 
			byte[] referenceData, byte[] mac, byte transactionType, byte[] balance, byte[] atref, byte[] maxBalance, 
			byte[] ttrefCredit, byte[] ttrefDebit)
		{			
			byte[] dataBlock = new byte[29];
			// Each copy takes a fixed count from the start of its source: a shorter source makes
			// Array.Copy throw, and extra bytes are dropped. The offsets 0, 4, 8, 9, 12, 18, 21
			// and 25 with counts 4, 4, 1, 3, 6, 3, 4 and 4 end exactly at 29.
			Array.Copy(referenceData, 0, dataBlock, 0, 4);
			Array.Copy(mac, 0, dataBlock, 4, 4);
			dataBlock[8] = transactionType;
			Array.Copy(balance, 0, dataBlock, 9, 3);
			Array.Copy(atref, 0, dataBlock, 12, 6);
			Array.Copy(maxBalance, 0, dataBlock, 18, 3);
			Array.Copy(ttrefCredit, 0, dataBlock, 21, 4);
			Array.Copy(ttrefDebit, 0, dataBlock, 25, 4);
			Apdu apdu = verifyAcosInquireAccount(algorithm, inqAuthIsOn, inqAccMacIsOn, dataBlock);
			return apdu;
		}
		
		/// <param name="dataBlock">13 bytes</param>
		public virtual Apdu prepareAcosCreditTransaction(ENCRYPTION_ALGORITHM algorithm, bool transAuthIsEnabled, byte[] dataBlock)
		{			
			// Same P1 scheme as the inquiry verify, with only the 0x02 flag. P2 0xE2 is what tells
			// this apart from the debit preparation, which sends 0xE6.
			byte p1 = 0x00;
			p1 = (byte) algorithm;
			if (transAuthIsEnabled)
				p1 |= 0x02;

			// Sends 13 bytes with P3 0x0D. On 61 the Description carries SW2 in hex for the
			// getResponse call that fetches the result.
			ApduCommand apduCommand = new ApduCommand(0x80, (byte) CRYPTOGRAPHY_COMMANDS.PREPARE_TRANSACTION, p1, 0xE2, 0x0D, dataBlock, 13);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;

			if (apdu.Response.SW.SW1 == 0x90 || apdu.Response.SW.SW1 == 0x61)
			{
				apdu.Response.SW.Success = true;
				if (apdu.Response.SW.SW1 == 0x61)
				{
					apdu.Response.SW.Description = locRM.GetString("IssueGetResponseP3") + apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("togettheresult");
				}
			}
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3mustbe0x0D");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoDFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("ACOSSessionorAccountKeynotreadyUseDiversifyorPrepareAuthenticationtobuildthesekeys");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			return apdu;
		}

		/// <summary>
		/// Builds the 13-byte block with amount at 0–2, ttrefCredit at 3–6 and atref at 7–12; a
		/// source shorter than its count makes Array.Copy throw.
		/// </summary>
		public virtual Apdu prepareAcosCreditTransaction(ENCRYPTION_ALGORITHM algorithm, bool transAuthIsEnabled, byte[] amount, byte[] ttrefCredit, byte[] atref)
		{					
			byte[] dataBlock = new byte[13];
			Array.Copy(amount, 0, dataBlock, 0, 3);
			Array.Copy(ttrefCredit, 0, dataBlock, 3, 4);
			Array.Copy(atref, 0, dataBlock, 7, 6);
			Apdu apdu = prepareAcosCreditTransaction(algorithm, transAuthIsEnabled, dataBlock);
			return apdu;
		}
		
		/// <param name="dataBlock">13 bytes</param>
		public virtual Apdu prepareAcosDebitTransaction(ENCRYPTION_ALGORITHM algorithm, bool transAuthIsEnabled, byte[] dataBlock)
		{			
			// Identical to the credit preparation except for P2, which is 0xE6 instead of 0xE2.
			byte p1 = 0x00;
			p1 = (byte) algorithm;
			if (transAuthIsEnabled)
				p1 |= 0x02;

			ApduCommand apduCommand = new ApduCommand(0x80, (byte) CRYPTOGRAPHY_COMMANDS.PREPARE_TRANSACTION, p1, 0xE6, 0x0D, dataBlock, 13);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;

			if (apdu.Response.SW.SW1 == 0x90 || apdu.Response.SW.SW1 == 0x61)
			{
				apdu.Response.SW.Success = true;
				if (apdu.Response.SW.SW1 == 0x61)
				{
					apdu.Response.SW.Description = locRM.GetString("IssueGetResponseP3") + apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("togettheresult");
				}
			}
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3mustbe0x0D");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoDFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("ACOSSessionorAccountKeynotreadyUseDiversifyorPrepareAuthenticationtobuildthesekeys");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			return apdu;
		}
		
		/// <summary>
		/// Same 13-byte layout as the credit overload, with ttrefDebit in bytes 3–6.
		/// </summary>
		public virtual Apdu prepareAcosDebitTransaction(ENCRYPTION_ALGORITHM algorithm, bool transAuthIsEnabled, byte[] amount, byte[] ttrefDebit, byte[] atref)
		{			
			byte[] dataBlock = new byte[13];
			Array.Copy(amount, 0, dataBlock, 0, 3);
			Array.Copy(ttrefDebit, 0, dataBlock, 3, 4);
			Array.Copy(atref, 0, dataBlock, 7, 6);			
			Apdu apdu = prepareAcosDebitTransaction(algorithm, transAuthIsEnabled, dataBlock);
			return apdu;
		}
		

		/// <param name="dataBlock">20 bytes</param>
		public virtual Apdu verifyDebitCertificate(ENCRYPTION_ALGORITHM algorithm, bool transAuthIsEnabled, byte[] dataBlock)
		{			
			// Asks the card to check a debit certificate. P1 is the algorithm plus 0x02 when
			// transAuthIsEnabled, P2 is 0x00, and 20 bytes go out with P3 0x14. 6F00 means the
			// certificate was rejected.
			byte p1 = 0x00;
			p1 = (byte) algorithm;
			if (transAuthIsEnabled)
				p1 |= 0x02;

			ApduCommand apduCommand = new ApduCommand(0x80, (byte) CRYPTOGRAPHY_COMMANDS.VERIFY_TRANSACTION, p1, 0x00, 0x14, dataBlock, 20);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;

			if (apdu.Response.SW.SW1 == 0x90 || apdu.Response.SW.SW1 == 0x61)
			{
				apdu.Response.SW.Success = true;
				if (apdu.Response.SW.SW1 == 0x61)
				{
					apdu.Response.SW.Description = locRM.GetString("IssueGetResponseP3") + apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("togettheresult");
				}
			}
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3mustbe0x14");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Securityconditionnotsatisfied");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoDFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("ACOSSessionorAccountKeynotreadyUseDiversifyorPrepareAuthenticationtobuildthesekeys");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else if (apdu.Response.SW.SW1 == 0x6F && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("DebitCertificateisinvalid");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			return apdu;
		}

		public virtual Apdu verifyDebitCertificate(ENCRYPTION_ALGORITHM algorithm, bool transAuthIsEnabled, byte[] debitCertificate, 
			byte[] amount, byte[] newBalance, byte[] atref, byte[] ttrefDebit)
		{					
			// Layout: debitCertificate at 0–3, amount at 4–6, newBalance at 7–9, atref at 10–15
			// and ttrefDebit at 16–19, filling all 20 bytes.
			byte[] dataBlock = new byte[20];
			Array.Copy(debitCertificate, 0, dataBlock, 0, 4);
			Array.Copy(amount, 0, dataBlock, 4, 3);
			Array.Copy(newBalance, 0, dataBlock, 7, 3);
			Array.Copy(atref, 0, dataBlock, 10, 6);
			Array.Copy(ttrefDebit, 0, dataBlock, 16, 4);
			Apdu apdu = verifyDebitCertificate(algorithm, transAuthIsEnabled, dataBlock);
			return apdu;
		}		

		/// <param name="targetRandomNumber">8 bytes</param>
		public virtual Apdu getMasterKey(byte keyId, byte[] targetRandomNumber)
		{			
			// Sends the 8 bytes of targetRandomNumber under KEYIN with P1 0x00 and keyId in P2. A
			// 61 reply gives in SW2 how much to fetch with getResponse.
			ApduCommand apduCommand = new ApduCommand(0x80, (byte) CRYPTOGRAPHY_COMMANDS.KEYIN, 0x00, keyId, 0x08, targetRandomNumber, 8);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			// 6985 reports the SAM session key as not ready, so an earlier authentication step has
			// to succeed before this call.
			if (apdu.Response.SW.SW1 == 0x90 || apdu.Response.SW.SW1 == 0x61)
			{
				apdu.Response.SW.Success = true;
				if (apdu.Response.SW.SW1 == 0x61)
				{
					apdu.Response.SW.Description = locRM.GetString("IssueGetResponseP3") + 
						apdu.Response.SW.SW2.ToString("X2") + " " + locRM.GetString("togettheresult");
				}
			}
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("CurrentDFisblockedorTargetEFisblocked");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x81)
				apdu.Response.SW.Description = locRM.GetString("WrongKeyFileTypeofKeyFileshouldbeLinearVariable");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Targetfilesheaderblockhaswrongchecksumorsecurityconditionnotsatisfied");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x85)
				apdu.Response.SW.Description = locRM.GetString("SAMSessionKeyisnotready");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoDFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("TargetKeyisnotreadyorKeyLengthlessthan16");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			return apdu;
		}
		
		/// <summary>
		/// Same KEYIN instruction with P1 0x01 and a 16-byte block, targetRandomNumber in bytes 0–7
		/// and targetSerialNumber in 8–15; its status table matches getMasterKey.
		/// </summary>
		public virtual Apdu getDiversifiedKey(byte keyId, byte[] targetRandomNumber, byte[] targetSerialNumber)
		{			
			byte[] dataBlock = new byte[16];
			Array.Copy(targetRandomNumber, 0, dataBlock, 0, 8);
			Array.Copy(targetSerialNumber, 0, dataBlock, 8, 8);
			ApduCommand apduCommand = new ApduCommand(0x80, (byte) CRYPTOGRAPHY_COMMANDS.KEYIN, 0x01, keyId, 16, dataBlock, 16);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			if (apdu.Response.SW.SW1 == 0x90 || apdu.Response.SW.SW1 == 0x61)
			{
				apdu.Response.SW.Success = true;
				if (apdu.Response.SW.SW1 == 0x61)
				{
					apdu.Response.SW.Description = locRM.GetString("IssueGetResponseP3") + apdu.Response.SW.SW2.ToString("X2") 
						+ " " + locRM.GetString("togettheresult");
				}
			}
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("CurrentDFisblockedorTargetEFisblocked");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x81)
				apdu.Response.SW.Description = locRM.GetString("WrongKeyFileTypeofKeyFileshouldbeLinearVariable");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Targetfilesheaderblockhaswrongchecksumorsecurityconditionnotsatisfied");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x85)
				apdu.Response.SW.Description = locRM.GetString("SAMSessionKeyisnotready");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoDFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("TargetKeyisnotreadyorKeyLengthlessthan16");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			return apdu;
		}

		/// <summary>
		/// Sends a 28-byte block with P3 0x1C under KEYEX, with keyId in P2. Only 90 succeeds, and
		/// 6985 means a challenge or session key is needed first.
		/// </summary>
		public virtual Apdu setKey(byte keyId, byte[] dataBlock)
		{			
			ApduCommand apduCommand = new ApduCommand(0x80, (byte) CRYPTOGRAPHY_COMMANDS.KEYEX, 0x00, keyId, 0x1C, dataBlock, 28);
			Apdu apdu = protectedTransmit(apduCommand);

			apdu.Response.SW.Success = false;
			
			if (apdu.Response.SW.SW1 == 0x90)
				apdu.Response.SW.Success = true;//Transaction OK
			else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("CurrentDFisblockedorTargetEFisblocked");
			else if (apdu.Response.SW.SW1 == 0x67 && apdu.Response.SW.SW2 == 0x00)
				apdu.Response.SW.Description = locRM.GetString("IncorrectP3shouldbe0x1C");//IncorrectP3; P3 should be '1C'
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x81)
				apdu.Response.SW.Description = locRM.GetString("WrongfiletypeofKeyFileitshouldbeInternalLinearVariable");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x82)
				apdu.Response.SW.Description = locRM.GetString("Targetfilesheaderblockhaswrongchecksumorsecurityconditionnatsatisfied");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x85)
				apdu.Response.SW.Description = locRM.GetString("GetChallengecommandnotpreviouslycalledorSessionKeyisnotready");
			else if (apdu.Response.SW.SW1 == 0x69 && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("NoDFselected");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x83)
				apdu.Response.SW.Description = locRM.GetString("TargetKeyisnotreadyorKeyLengthislessthan16");
			else if (apdu.Response.SW.SW1 == 0x6A && apdu.Response.SW.SW2 == 0x86)
				apdu.Response.SW.Description = locRM.GetString("InvalidP1orP2");
			else
				apdu.Response.SW.Description = locRM.GetString("UnknownSWStatus");

			return apdu;
		}

		/// <summary>
		/// Builds the 28-byte block with sourceRandomNumber at 0–7, encryptedKeyData at 8–23 and
		/// mac at 24–27, then hands it to the block overload.
		/// </summary>
		public virtual Apdu setKey(byte keyId, byte[] sourceRandomNumber, byte[] encryptedKeyData, byte[] mac)
		{			
			byte[] dataBlock = new byte[28];
			Array.Copy(sourceRandomNumber, 0, dataBlock, 0, 8);
			Array.Copy(encryptedKeyData, 0, dataBlock, 8, 16);
			Array.Copy(mac, 0, dataBlock, 24, 4);
			Apdu apdu = setKey(keyId, dataBlock);
			return apdu;
		}

		#endregion Cryptography Commands
	}
}
