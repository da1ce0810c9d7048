using System;
using RALNONO.SmartCard;

namespace RALNONO.SmartCard.Acos3Combi
{
    /// <summary>
    /// Represents account file of ACOS3 and ACOS3 Combi Cards.
    /// </summary>
    public class Acos3AccountFile : Acos3InternalFile
    {
        /// <summary>
        /// Mirrors the Account bit of the personalization option register and is refreshed on every
        /// read or update event from that file.
        /// </summary>
        private bool _created;
        private Acos3PersonalizationFile _persoFile;
        private Acos3AccountSecurityFile _securityFile;
        /// <summary>
        /// Constructor for the Acount file class.
        /// </summary>
        /// <param name="persoFile">Represents the personalization file of the card.</param>
        public Acos3AccountFile(Acos3PersonalizationFile persoFile)
            : base(INTERNAL_FILE_TYPE.Account, new Acos3FileId((byte)0xFF
            , (byte)0x05), "AccountFile", 8, 4)
        {
            this._readAccess = FILE_ACCESS.Free;
            this._writeAccess = FILE_ACCESS.IssuerCode;
            this._persoFile = persoFile;
            // The account security file is built before the checks below and receives this file as
            // its owner.
            this._securityFile = new Acos3AccountSecurityFile(this);
            // Reads the personalization records during construction, so that file's active record
            // must already be loaded.
            this._created = this._persoFile.OptionRegisters.Account;
            //Subscribe for the read and update events
            //NOTE: events should only be subscribed to once to prevent multiple event firing.
            //so, first we unsubscribe then subscribe
            this._persoFile.EventAcos3InternalFileRead -= new delAcos3InternalFileRead(this.PersonalizationFileRead);
            this._persoFile.EventAcos3InternalFileRead += new delAcos3InternalFileRead(this.PersonalizationFileRead);
            this._persoFile.EventAcos3InternalFileUpdated -= new delAcos3InternalFileUpdated(this.PersonalizationFileUpdated);
            this._persoFile.EventAcos3InternalFileUpdated += new delAcos3InternalFileUpdated(this.PersonalizationFileUpdated);
            
        }

        
        /// <summary>
        /// Gets the handle of the personalization file of the card.
        /// </summary>
        public RALNONO.SmartCard.Acos3Combi.Acos3PersonalizationFile PersonalizationFile
        {
            get
            { return this._persoFile; }
        }
        /// <summary>
        /// Gets the handle of the account security file of the card.
        /// </summary>
        public RALNONO.SmartCard.Acos3Combi.Acos3AccountSecurityFile AccountSecurityFile
        {
            get
            { return this._securityFile; }
        }
        /// <summary>
        /// Retrieves or set the load status of the account file. 
        /// </summary>
        public bool IsCreated
        {
            get
            { return this._created; }
            set
            { this._created = value; }
            
        }
        /// <summary>
        /// Retrieves the last transaction type made in the card.
        /// </summary>
        public TRANSACTION_TYPE TransactionType
        {
            get
            { return (TRANSACTION_TYPE)(int)this._records[(int)this._recordNumbering][0]; }
        }
        /// <summary>
        /// Retrieves the balance of the account.
        /// </summary>
        public byte[] Balance
        {
            get
            {
                byte[] retVal = new byte[3];
                // Bytes 1 to 3 of the first record; a copy is returned, so changing it does not
                // touch the cache.
                Array.Copy(this._records[(int)this._recordNumbering], 1, retVal, 0, 3);
                return retVal;
            }
        }
        /// <summary>
        /// Retrieves the transaction counter of the account.
        /// </summary>
        public byte[] AccountTransactionCounter
        {
            get
            {
                byte[] retVal = new byte[2];
                Array.Copy(this._records[1 + (byte)this._recordNumbering], 0, retVal, 0, 2);
                return retVal;
            }
        }
        /// <summary>
        /// Retrieves the checksum of records 0 and 1.
        /// </summary>
        public byte CheckSum
        {
            // The checksum shares the second record with the two counter bytes and sits at byte 2.
            get
            { return this._records[1 + (byte)this._recordNumbering][2]; }
        }
        /// <summary>
        /// Retrieves the backup transaction type.
        /// </summary>
        public TRANSACTION_TYPE BackupTransactionType
        {
            get
            { return (TRANSACTION_TYPE)(int)this._records[2 + (byte)this._recordNumbering][0]; }
        }
        /// <summary>
        /// Retrieves the backup balance of the account.
        /// </summary>
        public byte[] BackupBalance
        {
            get
            {
                byte[] retVal = new byte[3];
                Array.Copy(this._records[2 + (byte)this._recordNumbering], 1, retVal, 0, 3);
                return retVal;
            }
        }
        /// <summary>
        /// Retrieves the backup transaction counter of the account.
        /// </summary>
        public byte[] BackupAccountTransactionCounter
        {
            get
            {
                byte[] retVal = new byte[2];
                Array.Copy(this._records[3 + (byte)this._recordNumbering], 0, retVal, 0, 2);
                return retVal;
            }
        }
        /// <summary>
        /// Retrieves the backup checksum of the account.
        /// </summary>
        public byte BackupCheckSum
        {
            get
            { return this._records[3 + (byte)this._recordNumbering][2]; }
        }
        /// <summary>
        /// Retrieves the maximum balance allowed for the account.
        /// </summary>
        public byte[] MaximumBalance
        {
            get
            {
                byte[] retVal = new byte[3];
                // Only the first three bytes of record 4 are returned; the fourth byte is ignored.
                Array.Copy(this._records[4 + (byte)this._recordNumbering], 0, retVal, 0, 3);
                return retVal;
            }
        }
        /// <summary>
        /// Retrieves the application ID.
        /// </summary>
        public byte[] AID
        {
            get
            { return this._records[5 + (byte)this._recordNumbering]; }
        }
        /// <summary>
        /// Retrieves the first four bytes of the 3DES key used to generate the first session key.
        /// </summary>
        public byte[] TTREF_C
        {
            get
            { return this._records[6 + (byte)this._recordNumbering]; }
        }
        /// <summary>
        /// Retrieves the last four bytes of the 3DES key used to generate the first session key.
        /// </summary>
        public byte[] TTREF_D
        {
            get
            { return this._records[7 + (byte)this._recordNumbering]; }
        }
        private void PersonalizationFileRead(Acos3InternalFile file)
        {
            this._persoFile = (Acos3PersonalizationFile)file;
            this._created = ((Acos3PersonalizationFile)file).OptionRegisters.Account;
            // Once the card is in user state, reading the account needs the issuer code; before
            // that, reads are free.
            if (this._persoFile.LifeCycleState == LIFE_CYCLE_STATE.User)
            {
                this._readAccess = FILE_ACCESS.IssuerCode;
                this._writeAccess = FILE_ACCESS.IssuerCode;
            }
            else
            {
                this._readAccess = FILE_ACCESS.Free;
                this._writeAccess = FILE_ACCESS.IssuerCode;
            }
        }

        private void PersonalizationFileUpdated(Acos3InternalFile file)
        {
            this._persoFile = (Acos3PersonalizationFile)file;
            this._created = ((Acos3PersonalizationFile)file).OptionRegisters.Account;
            if (this._persoFile.LifeCycleState == LIFE_CYCLE_STATE.User)
            {
                this._readAccess = FILE_ACCESS.IssuerCode;
                this._writeAccess = FILE_ACCESS.IssuerCode;
            }
            else
            {
                this._readAccess = FILE_ACCESS.Free;
                this._writeAccess = FILE_ACCESS.IssuerCode;
            }
        }
    }
}
