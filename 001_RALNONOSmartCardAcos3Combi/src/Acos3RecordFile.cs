using RALNONO.SmartCard;
using RALNONO.SmartCard.Acos3Combi;

namespace RALNONO.SmartCard.Acos3Combi
{
    /// <summary>
    /// Represents the record file object of the ACOS3 and ACOS3 Combi Card
    /// </summary>
    public class Acos3RecordFile : Acos3UserDataFile
    {
        /// <summary>
        /// Constructor for initialization of a record file object.
        /// </summary>
        /// <param name="fileId">The file id of the new file to be created.</param>
        /// <param name="recordCount">The number of records of the new file to be created.</param>
        /// <param name="recordLength">The record length of the record of the new file to be created..</param>
        /// <param name="readSecurityAttribs">The read security attributes of the file.</param>
        /// <param name="writeSecurityAttribs">The write security attributes of the file.</param>
        /// <param name="readRequiresSecureMessaging">Read action requires secure messaging if set to TRUE.</param>
        /// <param name="writeRequiresSecureMessaging">Write action requires secure messaging if set to TRUE.</param>
        public Acos3RecordFile(Acos3FileId fileId
            , byte recordCount, byte recordLength, Acos3SecurityAttributes readSecurityAttribs
            , Acos3SecurityAttributes writeSecurityAttribs
            , bool readRequiresSecureMessaging, bool writeRequiresSecureMessaging)
            : base(0, new byte[7])
        {
            // A new file is described by a seven-byte header where field 0 is the record length
            // and field 1 is the record count, matching the RecordLength and RecordCount getters.
            this._record0 = recordLength;
            this._record1 = recordCount;
            this._readSecurityAttribute = readSecurityAttribs;
            this._writeSecurityAttribute = writeSecurityAttribs;
            this._fileId = fileId;
            // Set after the base constructor so that this file is always reported as a record
            // file, whatever the base chose.
            this._fileType = FILE_TYPE.Record;
            this._readRequiresSecureMessaging = readRequiresSecureMessaging;
            this._writeRequiresSecureMessaging = writeRequiresSecureMessaging;
        }
        /// <summary>
        /// Constructor for a record file object.
        /// </summary>
        /// <param name="recordNo">The starting record number of the cards record file.</param>
        /// <param name="data">Data to be stored in the hard disk.</param>
        public Acos3RecordFile(int recordNo, byte[] data) : base(recordNo, data) 
        {
            // Data read from the card fills _record0 and _record1 through the base, so
            // RecordLength and RecordCount come from the stored bytes.
            this._fileType = FILE_TYPE.Record;
        }
        /// <summary>
        /// Retrieves the record length of the file.
        /// </summary>
        public byte RecordLength
        {
            get
            { return this._record0; }
        }
        /// <summary>
        /// Retrives the number of records of the record.
        /// </summary>
        public byte RecordCount
        {
            get
            { return this._record1; }
        }
        
    }
}
