using System;
using System.Collections.Generic;
using RALNONO.SmartCard.Acos3Combi;

namespace RALNONO.SmartCard.Acos3Combi
{
    /// <summary>
    /// Class that abstracts the internal security file of the ACOS3 and ACOS3 Combi cards.
    /// </summary>
    public class Acos3SecurityFile : Acos3InternalFile
    {
        /// <summary>
        /// Defines the record index of the different security file objects
        /// </summary>
        public enum SECURITY_FILE_RECORD : byte
        {
            /// <summary>
            /// Record index of Issuer Code.
            /// </summary>
            IssuerCode = 0,
            /// <summary>
            /// Record index of PIN Code.
            /// </summary>
            PIN = 1,
            /// <summary>
            /// Record index of Card Key Code.
            /// </summary>
            CardKey = 2,
            /// <summary>
            /// Record index of Terminal Key Code.
            /// </summary>
            TerminalKey = 3,
            /// <summary>
            /// Record index of Application Key Code 1.
            /// </summary>
            AppCode1 = 5,
            /// <summary>
            /// Record index of Application Key Code 2.
            /// </summary>
            AppCode2 = 6,
            /// <summary>
            /// Record index of Application Key Code 3.
            /// </summary>
            AppCode3 = 7,
            /// <summary>
            /// Record index of Application Key Code 4.
            /// </summary>
            AppCode4 = 8,
            /// <summary>
            /// Record index of Application Key Code 5.
            /// </summary>
            AppCode5 = 9,
            /// <summary>
            /// Record index of Current Counters.
            /// </summary>
            CurrentCounters = 10,
            /// <summary>
            /// Record index of Starting Counters
            /// </summary>
            StartingCounters = 11,
            /// <summary>
            /// Record index of Right Half Card Key.
            /// </summary>
            RightHalfCardKey = 12,
            /// <summary>
            /// Record index of Right Half Terminal Key.
            /// </summary>
            RightHalfTerminalKey = 13
        };
        
        /// <summary>
        /// Kept in step with the latest instance delivered by the personalization file's events,
        /// which decide this file's access.
        /// </summary>
        private Acos3PersonalizationFile persoFile;
        /// <summary>
        /// Constructor for the Security File class.
        /// </summary>
        /// <param name="persoFile">Personalization File of the card.</param>
        public Acos3SecurityFile(Acos3PersonalizationFile persoFile)
            : base(INTERNAL_FILE_TYPE.Security, 
            new Acos3FileId((byte)0xFF
                , (byte)0x03)
            , "SecurityFile", 14, 8)
        {
            this._writeAccess = FILE_ACCESS.IssuerCode;
            this._readAccess = FILE_ACCESS.IssuerCode;
            this.persoFile = persoFile;
            //Subscribe for the read and update events of the Personalization File 
            //NOTE: events should only be subscribed to once to prevent multiple event firing.
            //so, first we unsubscribe then subscribe
            this.persoFile.EventAcos3InternalFileRead -= new delAcos3InternalFileRead(this.EventHandlerPersonalizationFileRead);
            this.persoFile.EventAcos3InternalFileUpdated -= new delAcos3InternalFileUpdated(this.EventHandlerPersonalizationFileUpdated);
            this.persoFile.EventAcos3InternalFileRead += new delAcos3InternalFileRead(this.EventHandlerPersonalizationFileRead);
            this.persoFile.EventAcos3InternalFileUpdated += new delAcos3InternalFileUpdated(this.EventHandlerPersonalizationFileUpdated);
        }
        /// <summary>
        /// Retrieves the Issuer Code.
        /// </summary>
        public byte[] IssuerCode
        {
            // Every getter adds the numbering offset, so with Index1 the issuer code sits at key 1
            // and the PIN at key 2.
            get
            { return this._records[(int)this._recordNumbering]; }
        }
        /// <summary>
        /// Retrieves the Pin Code.
        /// </summary>
        public byte[] PIN
        {
            get
            { return this._records[1 + (byte)this._recordNumbering]; }
        }
        /// <summary>
        /// Retrieves the Card Key Code.
        /// </summary>
        public byte[] CardKey
        {
            get
            { return this._records[2 + (byte)this._recordNumbering]; }
        }
        /// <summary>
        /// Retrieves the Terminal Key Code.
        /// </summary>
        public byte[] TerminalKey
        {
            get
            { return this._records[3 + (byte)this._recordNumbering]; }
        }
        /// <summary>
        /// Retrieves the Application Code 1.
        /// </summary>
        public byte[] ApplicationCode1
        {
            get
            { return this._records[5 + (byte)this._recordNumbering]; }
        }
        /// <summary>
        /// Retrieves the Application Code 2.
        /// </summary>
        public byte[] ApplicationCode2
        {
            get
            { return this._records[6 + (byte)this._recordNumbering]; }
        }
        /// <summary>
        /// Retrieves the Application Code 3.
        /// </summary>
        public byte[] ApplicationCode3
        {
            get
            { return this._records[7 + (byte)this._recordNumbering]; }
        }
        /// <summary>
        /// Retrieves the Application Code 4.
        /// </summary>
        public byte[] ApplicationCode4
        {
            get
            { return this._records[8 + (byte)this._recordNumbering]; }
        }
        /// <summary>
        /// Retrieves the Application Code 5
        /// </summary>
        public byte[] ApplicationCode5
        {
            get
            { return this._records[9 + (byte)this._recordNumbering]; }
        }
        /// <summary>
        /// Retrieves the Current Counters.
        /// </summary>
        public Acos3SecurityCounters CurrentCounters
        {
            get
            {
                // Counter records need at least eight bytes for the Acos3SecurityCounters
                // constructor to succeed.
                Acos3SecurityCounters retVal = new Acos3SecurityCounters(this._records[10 + (byte)this._recordNumbering]);
                return retVal; 
            }
        }
        /// <summary>
        /// Retrieves the Starting(fixed) Counters.
        /// </summary>
        public Acos3SecurityCounters StartingCounters
        {
            get
            {
                Acos3SecurityCounters retVal = new Acos3SecurityCounters(this._records[11 + (byte)this._recordNumbering]);
                return retVal;
            }
        }
        /// <summary>
        /// Retrieves the Right Half Card Key.
        /// </summary>
        public byte[] RightHalfCardKey
        {
            get
            { return this._records[12 + (byte)this._recordNumbering]; }
        }
        /// <summary>
        /// Retrieves the Right Half Terminal Key.
        /// </summary>
        public byte[] RightHalfTerminalKey
        {
            get
            { return this._records[13 + (byte)this._recordNumbering]; }
        }
        /// <summary>
        /// Updates all records indicated in recordsToUpdate.
        /// </summary>
        /// <param name="recordsToUpdate">Records to update.</param>
        /// <returns><c>TRUE</c> if update was successful, FALSE otherwise.</returns>
        public bool updateRecords(SortedList<Acos3SecurityFile.SECURITY_FILE_RECORD, byte[]> recordsToUpdate)
        {
            int recordNo = 0;
            bool retVal;
            if (this._isOnline == false)
            {
                foreach (KeyValuePair<Acos3SecurityFile.SECURITY_FILE_RECORD, byte[]> pair in recordsToUpdate)
                {
                    // Enum values are relative; the offset maps them onto the keys of the records
                    // dictionary.
                    recordNo = (byte)pair.Key + (byte)this._recordNumbering;
                    if (this._records.ContainsKey(recordNo) == true)
                        this._records[recordNo] = pair.Value;
                }

                // Offline, unknown records are skipped and no update event is raised, unlike the
                // online path.
                return true;
            }
            //select file first
            retVal = false;
            // The file is selected once for the whole batch, and each record is then written
            // through updateRecord.
            retVal = this.select();
            if (retVal == true)
            {
                //loop until we meet an error while writing the record
                //or we finished processing the records and writing them to card
                foreach (KeyValuePair<Acos3SecurityFile.SECURITY_FILE_RECORD, byte[]> pair in recordsToUpdate)
                {
                    recordNo = (byte)pair.Key + (byte)this._recordNumbering;
                    //write file to card
                    retVal = this.updateRecord(recordNo, pair.Value);
                    if (retVal == false)
                        break;
                    //before returning true, notify event subscribers first
                    if (this._records.ContainsKey(recordNo) == true)
                        this._records[recordNo] = pair.Value;
                }
                // Raised even after a partial failure, so subscribers see whatever records did
                // succeed.
                notifyAcos3InternalFileUpdate(this);
            }
            return retVal;
            

        }

        
        /// <summary>
        /// In user state the security file becomes unreadable while writes still need the issuer
        /// code; in personalization both need the issuer code.
        /// </summary>
        private void EventHandlerPersonalizationFileUpdated(Acos3InternalFile file)
        {
            //we will get the instance of the personalization instead
            this.persoFile = (Acos3PersonalizationFile)file;
            if (persoFile.LifeCycleState == LIFE_CYCLE_STATE.User)
            {
                this._readAccess = FILE_ACCESS.Never;
                this._writeAccess = FILE_ACCESS.IssuerCode;
            }
            else
            {
                this._readAccess = FILE_ACCESS.IssuerCode;
                this._writeAccess = FILE_ACCESS.IssuerCode;
            }
        }

        private void EventHandlerPersonalizationFileRead(Acos3InternalFile file)
        {
            this.persoFile = (Acos3PersonalizationFile) file;
            if (persoFile.LifeCycleState == LIFE_CYCLE_STATE.User)
            {
                this._readAccess = FILE_ACCESS.Never;
                this._writeAccess = FILE_ACCESS.IssuerCode;
            }
            else
            {
                this._readAccess = FILE_ACCESS.IssuerCode;
                this._writeAccess = FILE_ACCESS.IssuerCode;
            }
        }
        
    }
    
}
