/*
 * Holds the helper types the card layer works on: a generated accessor for the localized message
 * resources, a struct that packs seven flags into one byte, and the abstract base for the card's
 * internal files. An Acos3InternalFile keeps a local copy of its records in a sorted list. Once an
 * Acos3Combi is attached, it mirrors reads and writes to the card through selectFile, readRecord
 * and writeRecord. It then raises read or update events that Acos3FileSystem listens to. With no
 * card attached, every operation works on the local copy only and reports success.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Resources;

namespace RALNONO.SmartCard.Acos3Combi
{
    #region Auxillary Classes

    /// <summary>
    /// Strongly typed access to the UIMessages resources. Each property looks up its key in
    /// Culture, or in the thread's current UI culture while Culture is null. A key that is not
    /// present gives null.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UIMessages
    {       
        /// <summary>
        /// Created on the first read of ResourceManager and reused for every later lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Stays null until Culture is set, which leaves every lookup on the current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UIMessages()
        {

        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // There is no lock, so concurrent first calls may each build a manager; the last
                // one stored is kept, and all of them read the same base name from this assembly.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded resource name, the same one Acos3Combi
                    // passes to its own ResourceManager. If no resources are found under it,
                    // GetString throws MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RALNONO.SmartCard.Acos3Combi.UIMessages", typeof(UIMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;

            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            // The field is static, so a new Culture affects every later property read on every
            // thread.
            set
            {
                resourceCulture = value;
            }
        }
        /// <summary>
        /// Each string property below is a one-line lookup of the key spelled like the property;
        /// renaming a property does not change the key it reads.
        /// </summary>
        internal static string Accountdoesnotexist
        {
            get
            {
                return ResourceManager.GetString("Accountdoesnotexist", resourceCulture);
            }
        }

        internal static string AccountFile
        {
            get
            {
                return ResourceManager.GetString("AccountFile", resourceCulture);
            }
        }

        internal static string AccountSecurityFile
        {
            get
            {
                return ResourceManager.GetString("AccountSecurityFile", resourceCulture);
            }
        }

        internal static string AccounttransactioncounteratmaximumNomoretransactionspossible
        {
            get
            {
                return ResourceManager.GetString("AccounttransactioncounteratmaximumNomoretransactionspossible", resourceCulture);
            }
        }
  
        internal static string Amountistoolarge
        {
            get
            {
                return ResourceManager.GetString("Amountistoolarge", resourceCulture);
            }
        }

        internal static string Binary
        {
            get
            {
                return ResourceManager.GetString("Binary", resourceCulture);
            }
        }

        internal static string Commandincompatiblewithfilestructure
        {
            get
            {
                return ResourceManager.GetString("Commandincompatiblewithfilestructure", resourceCulture);
            }
        }

        internal static string CommandnotavailableOptionbitisnotset
        {
            get
            {
                return ResourceManager.GetString("CommandnotavailableOptionbitisnotset", resourceCulture);
            }
        }

        internal static string CommandnotavailableOptionbitnotset
        {
            get
            {
                return ResourceManager.GetString("CommandnotavailableOptionbitnotset", resourceCulture);
            }
        }

        internal static string CreditKeyislocked
        {
            get
            {
                return ResourceManager.GetString("CreditKeyislocked", resourceCulture);
            }
        }

        internal static string DatainaccountisinconsistentNoaccessunlessinIssuerMode
        {
            get
            {
                return ResourceManager.GetString("DatainaccountisinconsistentNoaccessunlessinIssuerMode", resourceCulture);
            }
        }

        internal static string DebitKeyislocked
        {
            get
            {
                return ResourceManager.GetString("DebitKeyislocked", resourceCulture);
            }
        }

        /// <summary>
        /// Acos3Combi appends SW2 as two hex digits and then the togetdebitcertificate text to this
        /// string.
        /// </summary>
        internal static string DebitsuccessfulIssueGetResponsewithP3
        {
            get
            {
                return ResourceManager.GetString("DebitsuccessfulIssueGetResponsewithP3", resourceCulture);
            }
        }

        internal static string Filedoesnotexist
        {
            get
            {
                return ResourceManager.GetString("Filedoesnotexist", resourceCulture);
            }
        }

        internal static string FiletooshortOffsetislargerthanthefileslength
        {
            get
            {
                return ResourceManager.GetString("FiletooshortOffsetislargerthanthefileslength", resourceCulture);
            }
        }
  
        internal static string GetResponse
        {
            get
            {
                return ResourceManager.GetString("GetResponse", resourceCulture);
            }
        }
        
        internal static string ICCodenotsatisfiedorcardisinUserState
        {
            get
            {
                return ResourceManager.GetString("ICCodenotsatisfiedorcardisinUserState", resourceCulture);
            }
        }

        internal static string intheUserFileManagementFileFF04
        {
            get
            {
                return ResourceManager.GetString("intheUserFileManagementFileFF04", resourceCulture);
            }
        }

        internal static string InvalidP1orP2
        {
            get
            {
                return ResourceManager.GetString("InvalidP1orP2", resourceCulture);
            }
        }

        internal static string IOerrordatatoaccessresidesininvalidaddress
        {
            get
            {
                return ResourceManager.GetString("IOerrordatatoaccessresidesininvalidaddress", resourceCulture);
            }
        }

        /// <summary>
        /// Used in the middle of the select-file message, between the file definition text and the
        /// record number taken from SW2.
        /// </summary>
        internal static string isstoredinrecordno
        {
            get
            {
                return ResourceManager.GetString("isstoredinrecordno", resourceCulture);
            }
        }

        /// <summary>
        /// Acos3Combi appends SW2 as two hex digits after this text, for example 0x1B gives "1B".
        /// </summary>
        internal static string IssueGetResponsewithP3
        {
            get
            {
                return ResourceManager.GetString("IssueGetResponsewithP3", resourceCulture);
            }
        }

        internal static string KeyKtisnotcorrect
        {
            get
            {
                return ResourceManager.GetString("KeyKtisnotcorrect", resourceCulture);
            }
        }

        internal static string KeyNoisinvalid
        {
            get
            {
                return ResourceManager.GetString("KeyNoisinvalid", resourceCulture);
            }
        }

        /// <summary>
        /// Followed by the retry count and then remainingnumberofretries when a credit, debit or
        /// revoke debit returns SW1 0x63.
        /// </summary>
        internal static string MACcryptographicchecksumiswrong
        {
            get
            {
                return ResourceManager.GetString("MACcryptographicchecksumiswrong", resourceCulture);
            }
        }

        internal static string ManufacturerFile
        {
            get
            {
                return ResourceManager.GetString("ManufacturerFile", resourceCulture);
            }
        }

        internal static string MCUIDFile
        {
            get
            {
                return ResourceManager.GetString("MCUIDFile", resourceCulture);
            }
        }

        internal static string MutualAuthenticationhasnotbeencompleted
        {
            get
            {
                return ResourceManager.GetString("MutualAuthenticationhasnotbeencompleted", resourceCulture);
            }
        }

        internal static string MutualAuthenticationnotcompletedpriortotoissuingChangePINcommand
        {
            get
            {
                return ResourceManager.GetString("MutualAuthenticationnotcompletedpriortotoissuingChangePINcommand", resourceCulture);
            }
        }

        internal static string MutualAuthenticationnotcompletedsuccessfullypriortoSubmitCodecommand
        {
            get
            {
                return ResourceManager.GetString("MutualAuthenticationnotcompletedsuccessfullypriortoSubmitCodecommand", resourceCulture);
            }
        }

        internal static string Nodataavailable
        {
            get
            {
                return ResourceManager.GetString("Nodataavailable", resourceCulture);
            }
        }

        internal static string Nofileselected
        {
            get
            {
                return ResourceManager.GetString("Nofileselected", resourceCulture);
            }
        }

        internal static string Partofthedatamaybecorrupted
        {
            get
            {
                return ResourceManager.GetString("Partofthedatamaybecorrupted", resourceCulture);
            }
        }
 
        internal static string PersonalizationFile
        {
            get
            {
                return ResourceManager.GetString("PersonalizationFile", resourceCulture);
            }
        }

        internal static string PINnotsubmittedpriortoissuingChangePINcommand
        {
            get
            {
                return ResourceManager.GetString("PINnotsubmittedpriortoissuingChangePINcommand", resourceCulture);
            }
        }
 
        internal static string ReadRecord
        {
            get
            {
                return ResourceManager.GetString("ReadRecord", resourceCulture);
            }
        }

        internal static string RecordnotfoundFiletooshort
        {
            get
            {
                return ResourceManager.GetString("RecordnotfoundFiletooshort", resourceCulture);
            }
        }

        /// <summary>
        /// Appended after the retry count, which Acos3Combi takes from the low four bits of SW2;
        /// for example SW2 0xC2 gives 2.
        /// </summary>
        internal static string remainingnumberofretries
        {
            get
            {
                return ResourceManager.GetString("remainingnumberofretries", resourceCulture);
            }
        }

        internal static string RevokeDebitKeyislocked
        {
            get
            {
                return ResourceManager.GetString("RevokeDebitKeyislocked", resourceCulture);
            }
        }

        internal static string SecurityFile
        {
            get
            {
                return ResourceManager.GetString("SecurityFile", resourceCulture);
            }
        }

        internal static string SecuritystatusnotsatisfiedPINnotsubmitted
        {
            get
            {
                return ResourceManager.GetString("SecuritystatusnotsatisfiedPINnotsubmitted", resourceCulture);
            }
        }

        internal static string SecuritystatusnotsatisfiedSecuritycodesnotsubmitted
        {
            get
            {
                return ResourceManager.GetString("SecuritystatusnotsatisfiedSecuritycodesnotsubmitted", resourceCulture);
            }
        }

        internal static string SelectFile
        {
            get
            {
                return ResourceManager.GetString("SelectFile", resourceCulture);
            }
        }

          internal static string Specifiedlengthplusoffsetislargerthantherecordslength
        {
            get
            {
                return ResourceManager.GetString("Specifiedlengthplusoffsetislargerthantherecordslength", resourceCulture);
            }
        }
       
        internal static string StartSessionnotexecutedimmediatelybeforeexecutingAuthenticatecommand
        {
            get
            {
                return ResourceManager.GetString("StartSessionnotexecutedimmediatelybeforeexecutingAuthenticatecommand", resourceCulture);
            }
        }

        internal static string TerminalAuthenticationKeyislockedauthenticateprocesscannotbeexecuted
        {
            get
            {
                return ResourceManager.GetString("TerminalAuthenticationKeyislockedauthenticateprocesscannotbeexecuted", resourceCulture);
            }
        }

        /// <summary>
        /// Used as the message of the exception writeRecord and writeBinary throw when the data
        /// array is shorter than the stated length.
        /// </summary>
        internal static string ThelengthofthearraydataToWritemustbeequaltolength
        {
            get
            {
                return ResourceManager.GetString("ThelengthofthearraydataToWritemustbeequaltolength", resourceCulture);
            }
        }

        internal static string Thespecifiedcodeislocked
        {
            get
            {
                return ResourceManager.GetString("Thespecifiedcodeislocked", resourceCulture);
            }
        }

        internal static string togetdebitcertificate
        {
            get
            {
                return ResourceManager.GetString("togetdebitcertificate", resourceCulture);
            }
        }
        
        internal static string togettheencryptedterminalnumber
        {
            get
            {
                return ResourceManager.GetString("togettheencryptedterminalnumber", resourceCulture);
            }
        }
        
        /// <summary>
        /// Fallback text for any status word a command method does not match explicitly.
        /// </summary>
        internal static string UnknownSWStatus
        {
            get
            {
                return ResourceManager.GetString("UnknownSWStatus", resourceCulture);
            }
        }

        internal static string UserdatafileselectedThecorrespondingFileDefinitionBlock
        {
            get
            {
                return ResourceManager.GetString("UserdatafileselectedThecorrespondingFileDefinitionBlock", resourceCulture);
            }
        }

        internal static string UserFileManagementFile
        {
            get
            {
                return ResourceManager.GetString("UserFileManagementFile", resourceCulture);
            }
        }
        
        internal static string WriteRecord
        {
            get
            {
                return ResourceManager.GetString("WriteRecord", resourceCulture);
            }
        }

        internal static string Wrongcode
        {
            get
            {
                return ResourceManager.GetString("Wrongcode", resourceCulture);
            }
        }

        /// <summary>
        /// Acos3Combi appends SW2 in hex after this text, the value carried with SW1 0x6C.
        /// </summary>
        internal static string WrongexpecteddatalengthIssuecommandagainwithP3
        {
            get
            {
                return ResourceManager.GetString("WrongexpecteddatalengthIssuecommandagainwithP3", resourceCulture);
            }
        }

        internal static string WrongP3
        {
            get
            {
                return ResourceManager.GetString("WrongP3", resourceCulture);
            }

        }
    }
    

    /// <summary>
    /// Seven flags packed into one byte, one bit each from 0x02 up to 0x80 in the order declared.
    /// The constructor unpacks a byte and getByte packs it back.
    /// </summary>
    public struct Acos3SecurityRegisters
	{
		public bool AC1Des;
		public bool AC2Des;
		public bool AC3Des;
		public bool AC4Des;
		public bool AC5Des;
		public bool PinDes;
		public bool IcDes;

		/// <summary>
		/// A flag is set only when its bit is on, and bit 0x01 has no field, so it is dropped.
		/// Example: 0x43 sets AC1Des and PinDes, and getByte then returns 0x42.
		/// </summary>
		public Acos3SecurityRegisters(byte data)
		{
			// A struct constructor must assign every field, so each starts false before the bit
			// tests.
			AC1Des = false;
			AC2Des = false;
			AC3Des = false;
			AC4Des = false;
			AC5Des = false;
			PinDes = false;
			IcDes = false;

			if (0x02 == (data & 0x02))
			{
				AC1Des = true;
			}
			if (0x04 == (data & 0x04))
			{
				AC2Des = true;
			}
			if (0x08 == (data & 0x08))
			{
				AC3Des = true;
			}
			if (0x10 == (data & 0x10))
			{
				AC4Des = true;
			}
			if (0x20 == (data & 0x20))
			{
				AC5Des = true;
			}
			if (0x40 == (data & 0x40))
			{
				PinDes = true;
			}
			if (0x80 == (data & 0x80))
			{
				IcDes = true;
			}
		}

		public byte getByte()
		{
			// Starts at zero, so bit 0x01 of the result is always clear.
			byte retVal = 0x00;

			if (AC1Des)
			{
				// Convert.ToByte is needed because | on byte operands yields an int. The packed
				// value is at most 0xFE, so the conversion cannot overflow.
				retVal = Convert.ToByte(retVal | 0x02);
			}
			if (AC2Des)
			{
				retVal = Convert.ToByte(retVal | 0x04);
			}
			if (AC3Des)
			{
				retVal = Convert.ToByte(retVal | 0x08);
			}
			if (AC4Des)
			{
				retVal = Convert.ToByte(retVal | 0x10);
			}
			if (AC5Des)
			{
				retVal = Convert.ToByte(retVal | 0x20);
			}
			if (PinDes)
			{
				retVal = Convert.ToByte(retVal | 0x40);
			}
			if (IcDes)
			{
				retVal = Convert.ToByte(retVal | 0x80);
			}

			return retVal;
		}
	};

    #endregion

	#region Acos3InternalFile
	/// <summary>
	/// Base for one internal card file with a fixed record count and record length, shared by the
	/// concrete files that Acos3FileSystem builds.
	/// </summary>
	public abstract class Acos3InternalFile
	{
		#region Public Events
		/// <summary>
		/// Raised at the end of getRecords, whether or not the reads succeeded.
		/// </summary>
		public event delAcos3InternalFileRead EventAcos3InternalFileRead;
		/// <summary>
		/// Raised after each accepted single-record write, and once more after a batch update.
		/// </summary>
		public event delAcos3InternalFileUpdated EventAcos3InternalFileUpdated;
		#endregion

		#region Protected Variables
		protected Acos3FileId _fileId;
		protected string _fileName;
		/// <summary>
		/// Local copy of the records, keyed by record number. It holds the arrays it is given
		/// directly, not copies of them.
		/// </summary>
		protected SortedList<int, byte[]> _records;
		/// <summary>
		/// True exactly when _acos3 is non-null; the Acos3 setter keeps the two in step.
		/// </summary>
		protected bool _isOnline;
		protected Acos3Combi _acos3;
		protected int _recordCount;
		protected int _recordLength;
		protected FILE_ACCESS _readAccess;
		protected FILE_ACCESS _writeAccess;
		protected INTERNAL_FILE_TYPE _fileType;
		/// <summary>
		/// Its numeric value is added to the loop index in getRecords to form the record numbers
		/// sent to the card.
		/// </summary>
		protected RECORD_NUMBERING _recordNumbering;
		#endregion

		#region Constructors
		/// <summary>
		/// Starts offline, with free read access, never write access and zero-filled records under
		/// keys 0 to recordCount-1.
		/// </summary>
		public Acos3InternalFile(INTERNAL_FILE_TYPE fileType, Acos3FileId fileId, string name, int recordCount, int recordLength)
		{
			_fileType = fileType;
			_fileId = fileId;
			_fileName = name;
			_records = new SortedList<int, byte[]>();
			// The capacity is set before the fill loop so the adds do not have to regrow the list.
			_records.Capacity = recordCount;
			_isOnline = false;
			_acos3 = null;
			_recordCount = recordCount;
			_recordLength = recordLength;
			_readAccess = FILE_ACCESS.Free;
			_writeAccess = FILE_ACCESS.Never;
			_recordNumbering = RECORD_NUMBERING.Index0;
			int i;

			for (i = 0; i < recordCount; i++)
			{
				// Keys are the index cut to a byte. With more than 256 records, key 0 would come
				// round again and Add would throw ArgumentException.
				_records.Add((int)((byte)i), new byte[recordLength]);
			}
		}
		#endregion

		#region Getters and Setters
		/// <summary>
		/// Setting a card switches the file online and null switches it back offline; nothing is
		/// read or written at that moment.
		/// </summary>
		public Acos3Combi Acos3
		{
			get { return _acos3; }
			set 
			{
				_acos3 = value;
				if (_acos3 != null)
					_isOnline = true;
				else
					_isOnline = false;
			}
		}
		public bool IsOnline
		{
			get { return _isOnline; }
		}
		public INTERNAL_FILE_TYPE FileType
		{
			get { return _fileType; }
		}
		public RECORD_NUMBERING RecordNumbering
		{
			get { return _recordNumbering; }
			set { _recordNumbering = value; }
		}
		public Acos3FileId FileId
		{
			get { return _fileId; }
		}
		public String Name
		{
			get { return _fileName; }
		}
		public FILE_ACCESS ReadAccess
		{
			get { return _readAccess; }
		}
		public FILE_ACCESS WriteAccess
		{
			get { return _writeAccess; }
		}
		/// <summary>
		/// Returns the live list, so a caller's changes alter the local copy directly.
		/// </summary>
		public SortedList<int, byte[]> Records
		{
			get { return _records; }
		}
		public int RecordCount
		{
			get { return _recordCount; }
		}
		public int RecordLength
		{
			get { return _recordLength; }
		}
		#endregion
		
		#region Public Functions
		/// <summary>
		/// Offline, this reports success without contacting a card. The other public calls use it
		/// to make this file the selected one before reading or writing.
		/// </summary>
		public bool select()
		{
			if (!_isOnline)
				return true;
			Apdu cardResponse = _acos3.selectFile(_fileId);

			return cardResponse.Response.SW.Success;
		}
		/// <summary>
		/// Reads every record from the card into the local list. It stops at the first failed read
		/// and keeps the records already read.
		/// </summary>
		public virtual bool getRecords()
		{
			if (!_isOnline)
				return true;

			bool returnValue = false;
			returnValue = select();

			if (returnValue)
			{
				Apdu cardResponse;
				byte[] receiver;
				byte recordNo;

				for (int i = 0; i < _recordCount; i++)
				{
					// The sent number is i plus the numeric value of _recordNumbering. With a
					// value of 1 and three records, the card is asked for 1, 2 and 3, and those
					// become the keys, so key 3 is added beside the preallocated 0 to 2.
					// Convert.ToByte throws OverflowException above 255.
					recordNo = Convert.ToByte(i + (byte)_recordNumbering);
					cardResponse = _acos3.readRecord(recordNo, 0, (byte)_recordLength, out receiver);

					if (!cardResponse.Response.SW.Success)
					{
						returnValue = false;
						break;
					}

					// With zero records the loop does not run, and the result is that of select.
					returnValue = true;
					_records[recordNo] = receiver;
				}
			}
			// Fires even when select or a read failed, so handlers cannot assume the records are
			// fresh.
			notifyAcos3InternalFileRead(this);
			return returnValue;
		}
		/// <summary>
		/// Writes every locally held record back to the card, then raises one update event.
		/// </summary>
		public virtual bool updateRecords()
		{
			if (!_isOnline)
				return true;

			bool returnValue = false;
			returnValue = select();
			
			if (returnValue)
			{
				byte recordNo;
				// Enumerates a copy because updateRecord assigns into _records, and an assignment
				// through the SortedList indexer invalidates a live enumerator.
				foreach (KeyValuePair<int, byte[]> record in new List<KeyValuePair<int, byte[]>>(_records))
				{
					recordNo = Convert.ToByte(record.Key);
					// Each call selects the file again and raises its own update event. The loop
					// stops at the first failed write and leaves the later records unwritten.
					returnValue = updateRecord(recordNo, record.Value);

					if (!returnValue)
						break;
				}
				notifyAcos3InternalFileUpdate(this);
			}
			return returnValue;
		}
		/// <summary>
		/// Applies the given records. Offline, only keys already present are replaced; online, each
		/// record is first written to the card.
		/// </summary>
		public virtual bool updateRecords(SortedList<int, byte[]> records)
		{
			bool returnValue = false;
			byte recordNo;

			if (!_isOnline)
			{
				foreach (KeyValuePair<int, byte[]> record in records)
				{
					// Convert.ToByte throws OverflowException for keys outside 0 to 255.
					recordNo = Convert.ToByte(record.Key);

					if (_records.ContainsKey(recordNo))
						_records[recordNo] = record.Value;
				}
				return true;
			}
			
			returnValue = select();

			if (returnValue)
			{
				foreach (KeyValuePair<int, byte[]> record in records)
				{
					recordNo = Convert.ToByte(record.Key);
					// On success, updateRecord has already stored the record locally and added the
					// key if it was missing. Records after a failed one are neither written nor
					// stored.
					returnValue = updateRecord(recordNo, record.Value);
					
					if (!returnValue)
						break;

					if (_records.ContainsKey(recordNo))
						_records[recordNo] = record.Value;
				}
				notifyAcos3InternalFileUpdate(this);
			}

			return returnValue;
		}
		/// <summary>
		/// Offline, unlike updateRecords(records), this adds a key that was not there before.
		/// </summary>
		public virtual bool updateRecord(int recordNo, byte[] record)
		{
			if (!_isOnline)
			{
				_records[recordNo] = record;
				return true;
			}
			bool returnValue = false;
			returnValue = select();

			if (returnValue)
			{
				// Always writes the full record length at offset 0, and recordNo is cut to a byte.
				// writeRecord throws RalnonoIncorrectParameterLengthException if record is shorter
				// than _recordLength.
				Apdu cardResponse = _acos3.writeRecord((byte)recordNo, 0, (byte)_recordLength, record);

				if (!cardResponse.Response.SW.Success)
				{
					returnValue = false;
				}
				else
				{
					returnValue = true;
					// The local copy changes only after the card accepted the write.
					_records[recordNo] = record;
					notifyAcos3InternalFileUpdate(this);
				}
			}
			return returnValue;
		}
		#endregion

		#region Protected Functions
		/// <summary>
		/// Handlers receive this instance.
		/// </summary>
		protected void notifyAcos3InternalFileRead(Acos3InternalFile file)
		{
			if (EventAcos3InternalFileRead != null)
				EventAcos3InternalFileRead(this);
		}
		protected void notifyAcos3InternalFileUpdate(Acos3InternalFile file)
		{
			if (EventAcos3InternalFileUpdated != null)
				EventAcos3InternalFileUpdated(this);
		}
		#endregion
	}
	#endregion
} // namespace RALNONO.SmartCard.Acos3Combi
