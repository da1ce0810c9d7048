using System;
using RALNONO.SmartCard;

namespace RALNONO.SmartCard.Acos3Combi
{
    /// <summary>
    /// Contains information and behavior of the Internal Personalization File of the ACOS3 and ACOS3 Combi Card.
    /// </summary>
    public class Acos3PersonalizationFile : Acos3InternalFile
    {
        /// <summary>
        /// Constructor of <c>Acos3PersonalizationFile</c> class.
        /// </summary>
        public Acos3PersonalizationFile
            ()
            : base(INTERNAL_FILE_TYPE.Personalization, 
            new Acos3FileId((byte)0xFF,(byte)0x02), 
            "PersonalizationFile", 3, 4)
        {
            // Record 0 is writable only with the issuer code until the card leaves
            // personalization; changeToUserState then sets write access to Never.
            this._readAccess = FILE_ACCESS.Free;
            this._writeAccess = FILE_ACCESS.IssuerCode;
            //Create AccountFile
            this._accountFile = new Acos3AccountFile(this);
        }
        private Acos3AccountFile _accountFile;
        /// <summary>
        /// Retrieves the account file of the card.
        /// </summary>
        public Acos3AccountFile AccountFile
        {
            get
            { return _accountFile; }
        }
        /// <summary>
        /// Retrieves the life cycle state of the card.
        /// </summary>
        public LIFE_CYCLE_STATE LifeCycleState
        {
            get
            {
                // Bit 0x80 of byte 3 of the active record marks user state; any other value,
                // including 0x00 or 0x01, reads as Personalization.
                if ((this._records[(int)this._recordNumbering][3] & 0x80) == 0x80)
                    return LIFE_CYCLE_STATE.User;
                else
                    return LIFE_CYCLE_STATE.Personalization;
            }
        }
        /// <summary>
        /// Retrieves the number of user data files that are to be created.
        /// </summary>
        public int NumberOfUserDataFiles
        {
            get
            {
                // Byte 2 is read unsigned, so the result is in the range 0 to 255.
                return (int)this._records[(int)this._recordNumbering][2];
            }
        }
        /// <summary>
        /// Retrieve the OptionRegisters structure.
        /// </summary>
        public Acos3OptionRegisters OptionRegisters
        {
            get
            {
                return new Acos3OptionRegisters(this._records[(int)this._recordNumbering][0]);
            }
        }
        /// <summary>
        /// Retrieves the value of securit registers.
        /// </summary>
        public Acos3SecurityRegisters SecurityOptionRegisters
        {
            get
            {
                return new Acos3SecurityRegisters(this._records[(int)this._recordNumbering][1]);
            }
        }
        /// <summary>
        /// Updates indicated record with data indicated and throws event accordingly.
        /// </summary>
        /// <param name="recordNo">The record to update.</param>
        /// <param name="record">The updated record.</param>
        /// <returns>Returns <c>TRUE</c> if update was successful, <c>FALSE</c> if otherwise.</returns>
        public override bool updateRecord(int recordNo, byte[] record)
        {
            // This indexer throws if recordNo is absent, even on the offline path that checks
            // ContainsKey afterwards.
            byte[] oldRecord = this._records[recordNo];
            bool retVal;
            Apdu apdu;
            if (this._isOnline == false)
            {
                // Offline, an unknown record number is skipped silently, yet subscribers are still
                // notified and true is returned.
                if (this._records.ContainsKey(recordNo) == true)
                    this._records[recordNo] = record;
                this.notifyAcos3InternalFileUpdate(this);
                return true;
            }
            //select file first
            retVal = this.select();
            if (retVal == true)
            {
                //write file to card
                apdu = this._acos3.writeRecord((byte)recordNo, (byte)0, (byte)this._recordLength, record);
                if (apdu.Response.SW.Success == true)
                {
                    //before returning true, notify event subscribers first
                    this._records[recordNo] = record;
                    this.notifyAcos3InternalFileUpdate(this);
                }
                retVal = apdu.Response.SW.Success;
            }
            return retVal;
        }
        /// <summary>
        /// Creates account file and updates record 0 of the personalization file
        /// </summary>
        /// <param name="debitMac">Debit mac.</param>
        /// <param name="debitPin">Debit pin.</param>
        /// <param name="revokeDebit">Revoke debit.</param>
        /// <param name="transAuth">Transactional authentication.</param>
        /// <param name="inquireAuth">Inquire authentication</param>
        /// <returns></returns>
        public bool createAccountFile(bool debitMac, bool debitPin, bool revokeDebit, bool transAuth, bool inquireAuth)
        {
            bool retVal = false;
            //select file first
            retVal = this.select();
            if (retVal == true)
            {
                //update record 0 of the file with the settings
                Acos3OptionRegisters optionRegister = new Acos3OptionRegisters();
                // The new instance above is replaced at once; this copy keeps the current TriDes
                // and PinAlt bits, and only the account-related bits change.
                optionRegister = this.OptionRegisters;
                optionRegister.Account = true;
                optionRegister.DebMac = debitMac;
                optionRegister.DebPin = debitPin;
                optionRegister.RevDeb = revokeDebit;
                optionRegister.TrnsAuth = transAuth;
                optionRegister.InqAut = inquireAuth;
                // This edits a copy of the cached array, so the cache keeps the old option byte
                // when the card write fails.
                byte[] record = (byte[])this._records[(int)this._recordNumbering].Clone();
                record[0] = optionRegister.getByte();
                Apdu apdu = this._acos3.writeRecord((byte)this._recordNumbering, 0x00, (byte)4, record);
                if (apdu.Response.SW.Success == true)
                {
                    this._records[(int)this._recordNumbering] = record;
                    // Subscribers are notified only when the write succeeded, so the account
                    // file's IsCreated follows the edited cache.
                    notifyAcos3InternalFileUpdate(this);
                }
                retVal = apdu.Response.SW.Success;
            }
            return retVal;
        }
        /// <summary>
        /// Changes state of card to user state.
        /// </summary>
        /// <returns></returns>
        public bool changeToUserState()
        {
            byte[] record = new byte[this._recordLength];
            Array.Copy(this._records[(int)this._recordNumbering], record, this._recordLength);
            // This writes 0x80 into byte 3, the bit LifeCycleState tests, so the cache
            // reads as User after this call.
            record[3] = 0x80;

            byte recordNo = Convert.ToByte(this._recordNumbering);
            Apdu apdu = this._acos3.writeRecord(recordNo, 0x00, (byte)this._recordLength, record);
            if (apdu.Response.SW.Success == true)
            {
                this._records[(int)this._recordNumbering] = record;
                this._readAccess = FILE_ACCESS.Free;
                this._writeAccess = FILE_ACCESS.Never;
                notifyAcos3InternalFileUpdate(this);
            }
            return apdu.Response.SW.Success;
        }
        /// <summary>
        /// Updates Personalization File
        /// </summary>
        /// <param name="numberOfFiles">Number of user data file to create.</param>
        /// <param name="optionRegisters">Option Register structure.</param>
        /// <param name="securityRegisters">Security Option Register structure.</param>
        /// <returns></returns>
        public bool updatePersonalizationSettings(byte numberOfFiles
            , Acos3OptionRegisters optionRegisters
            , Acos3SecurityRegisters securityRegisters)
        {
            byte[] record = new byte[this._recordLength];
            record[0] = optionRegisters.getByte();//Option register
            record[1] = securityRegisters.getByte(); //security register
            record[2] = numberOfFiles; //number of data files to create
            // Byte 3 is copied from the cache so that changing settings never resets the life
            // cycle state.
            record[3] = this._records[(int)this._recordNumbering][3]; // preserve the current live cycle state
            return this.updateRecord((byte)this._recordNumbering, record);
        }
        public bool setToUserState()
        {
            byte[] record = new byte[this._recordLength];
            Array.Copy(this._records[(int)this._recordNumbering], record, this._recordLength);
            // 0x80 is the bit LifeCycleState tests, so on success the cache reads as User and the
            // dependent files re-derive their access.
            record[3] = 0x80;

            return this.updateRecord((byte)this._recordNumbering, record);
        }
    }
}
