/*
 * Models an internal card file that holds account keys, and sets its read and write access from
 * the personalization file's life-cycle state. The constructor hooks this object to the
 * personalization file's read and update events. Both handlers recompute the access whenever that
 * file changes. The key properties index the cached records by position plus the record numbering
 * offset. updateRecord writes a record to the card when online, or only to the cache when offline.
 */
namespace RALNONO.SmartCard.Acos3Combi
{
    public class Acos3AccountSecurityFile : Acos3InternalFile
    {
        Acos3AccountFile _accountFile;

        public Acos3AccountSecurityFile(Acos3AccountFile accountFile) : base(INTERNAL_FILE_TYPE.AccountSecurity,
            new Acos3FileId(0xFF, 0x06), "AccountSecurityFile", 0x08, 0x08)
        {
            _readAccess = FILE_ACCESS.Free;
            _writeAccess = FILE_ACCESS.IssuerCode;
            _accountFile = accountFile;
            // Each handler is removed before it is added, so this instance is attached to each
            // event at most once; removing a handler that is not attached does nothing.
            _accountFile.PersonalizationFile.EventAcos3InternalFileRead -= EventHandlerPersonalizationFileRead;
            _accountFile.PersonalizationFile.EventAcos3InternalFileUpdated -= PersonalizationFileUpdated;
            _accountFile.PersonalizationFile.EventAcos3InternalFileRead += EventHandlerPersonalizationFileRead;
            _accountFile.PersonalizationFile.EventAcos3InternalFileUpdated += PersonalizationFileUpdated;
        }

        public byte[] DebitKey
        {
            // Records are read by position plus the numbering offset. With Index1 this key is
            // record 1 and RightHalfRevokeDebitKey is record 8; with Index0 they are records 0 and
            // 7. The first four positions follow the order of ACCOUNT_KEY_NO.
            get { return _records[(byte)_recordNumbering]; }
        }

        public byte[] CreditKey
        {
            get { return _records[1 + (byte)_recordNumbering]; }
        }

        public byte[] CertifyKey
        {
            get { return _records[2 + (byte)_recordNumbering]; }
        }

        public byte[] RevokeDebitKey
        {
            get { return _records[3 + (byte)_recordNumbering]; }
        }

        public byte[] RightHalfDebitKey
        {
            get { return _records[4 + (byte)_recordNumbering]; }
        }

        public byte[] RightHalfCreditKey
        {
            get { return _records[5 + (byte)_recordNumbering]; }
        }

        public byte[] RightHalfCertifyKey
        {
            get { return _records[6 + (byte)_recordNumbering]; }
        }

        public byte[] RightHalfRevokeDebitKey
        {
            get { return _records[7 + (byte)_recordNumbering]; }
        }

        public override bool updateRecord(int recordNo, byte[] record)
        {
            
            bool isSuccess = select();
            // Offline, only a record already in the cache is replaced; an unknown record number is
            // not added, and true is still returned.
            if (!_isOnline)
            {
                if (_records.ContainsKey(recordNo))
                    _records[recordNo] = record;
                return true;
            }

            if (isSuccess)
            {
                // The record is written at offset 0x00 with the file's record length. The cache
                // and the update event change only after a success status word.
                Apdu apdu = _acos3.writeRecord((byte)recordNo, 0x00, (byte)_recordLength, record);
                isSuccess = apdu.Response.SW.Success;

                

                if (isSuccess)
                {
                    _records[recordNo] = record;
                    notifyAcos3InternalFileUpdate(this);
                }
            }

            

            return isSuccess;
        }

        void PersonalizationFileUpdated(Acos3InternalFile file)
        {
            _accountFile = ((Acos3PersonalizationFile)file).AccountFile;
            // In the User state the keys become unreadable; in every other state they can be read
            // freely, and writing always needs the issuer code.
            if (_accountFile.PersonalizationFile.LifeCycleState == LIFE_CYCLE_STATE.User)
            {
                _readAccess = FILE_ACCESS.Never;
                _writeAccess = FILE_ACCESS.IssuerCode;
            }
            else
            {
                _readAccess = FILE_ACCESS.Free;
                _writeAccess = FILE_ACCESS.IssuerCode;
            }
        }

        void EventHandlerPersonalizationFileRead(Acos3InternalFile file)
        {
            // Takes the account file from the sender, then reuses the update handler so that a
            // read and an update set access the same way.
            _accountFile = ((Acos3PersonalizationFile)file).AccountFile;
            PersonalizationFileUpdated(file);
        }
    }
}
