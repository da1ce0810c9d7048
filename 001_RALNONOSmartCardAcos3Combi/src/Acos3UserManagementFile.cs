/*
 * Manages the internal file that lists the card's user data files, one 7-byte record per file, and
 * keeps a sorted cache of them keyed by record number. The number of entries comes from the
 * personalization file, whose read and update events replace the reference held here. getRecords
 * rebuilds the cache from the card. createUserDataFile first raises the count in the
 * personalization file and then writes the new record. updateUserDataFile rewrites an existing
 * record; offline, reading does nothing and updating only changes the cache.
 */
using System;
using System.Collections.Generic;

namespace RALNONO.SmartCard.Acos3Combi
{
    public class Acos3UserManagementFile : Acos3InternalFile
    {
        Acos3PersonalizationFile persoFile;
        SortedList<int, Acos3UserDataFile> _userDataFiles;

        public Acos3UserManagementFile(Acos3PersonalizationFile persoFile) : base(INTERNAL_FILE_TYPE.UserManagement, new Acos3FileId(0xFF, 0x04), "UserFileManagementFile", 0x40, 0x07)
        {
            this.persoFile = persoFile;
            _readAccess = FILE_ACCESS.Free;
            _writeAccess = FILE_ACCESS.IssuerCode;

            _userDataFiles = new SortedList<int, Acos3UserDataFile>();
            // Removing before adding keeps this instance attached to each event at most once.
            this.persoFile.EventAcos3InternalFileRead -= PersonalizationFileRead;
            this.persoFile.EventAcos3InternalFileRead += PersonalizationFileRead;
            this.persoFile.EventAcos3InternalFileUpdated -= PersonalizationFileUpdate;
            this.persoFile.EventAcos3InternalFileUpdated += PersonalizationFileUpdate;
        }

        public override bool getRecords()
        {
            if (!_isOnline)
                return true;

            bool isSuccess = false;
            Apdu apdu;
            byte[] recordData;
            byte recordNo = 0;

            isSuccess = select();
            if (!isSuccess)
            {
                // Listeners are told of the read even when selection fails, so they run after
                // every online call.
                notifyAcos3InternalFileRead(this);
                return false;
            }

            recordNo = 0;
            // The cache is emptied before reading, so entries from an earlier read do not remain;
            // if a read fails partway, the entries already read stay.
            _userDataFiles.Clear();
            for (int ctr = 0; ctr < persoFile.NumberOfUserDataFiles; ctr++)
            {
                // Record numbers start at the numbering offset: with Index1 and three files,
                // records 1, 2 and 3 are read. Convert.ToByte throws OverflowException for values
                // above 255.
                recordNo = System.Convert.ToByte(ctr + (byte)_recordNumbering);
                apdu = _acos3.readRecord(recordNo, 0x00, (byte)_recordLength, out recordData);
                if (!apdu.Response.SW.Success)
                {
                    isSuccess = false;
                    break;
                }
                else
                {
                    isSuccess = true;
                }

                // A record whose first two bytes are both zero counts as empty and is not cached.
                if ((recordData[0] != 0) || (recordData[1] != 0))
                {
                    _records[recordNo] = recordData;
                    Acos3UserDataFile userDataFile = new Acos3UserDataFile(recordNo, recordData);
                    _userDataFiles.Add(recordNo, userDataFile);
                }
            }

            
            notifyAcos3InternalFileRead(this);
            return isSuccess;
        }

        public SortedList<int, Acos3UserDataFile> UserDataFiles
        {
            get { return _userDataFiles; }
        }

        public Acos3UserDataFile createUserDataFile(Acos3UserDataFile userDataFile)
        {
            Acos3UserDataFile createdUserDataFile = null;

            bool isSuccess = false;
            byte[] recordData = userDataFile.getBytes();
             
            isSuccess = select();
            if (isSuccess)
            {
                // The current count is the new entry's zero-based position. With three files and
                // Index1, the count becomes 4 and the record is written as record 4; with Index0
                // it is written as record 3.
                int recordNo = persoFile.NumberOfUserDataFiles;
                isSuccess = persoFile.updatePersonalizationSettings(System.Convert.ToByte(recordNo + 1), persoFile.OptionRegisters, persoFile.SecurityOptionRegisters);

                if (isSuccess)
                {
                    // This file is selected again because the personalization update runs between
                    // the first selection and the write.
                    isSuccess = select();
                    if (isSuccess)
                    {
                        recordNo = recordNo + (byte)_recordNumbering;
                        // The length 0x07 matches the record length passed to the base
                        // constructor.
                        Apdu apdu = _acos3.writeRecord((byte)recordNo, 0x00, 0x07, recordData);
                        isSuccess = apdu.Response.SW.Success;

                        if (isSuccess)
                        {
                            // The cached object is the subclass that matches the requested file
                            // type, built with the assigned record number; on any failure the
                            // method returns null.
                            if (userDataFile.FileType == FILE_TYPE.Record)
                                createdUserDataFile = new Acos3RecordFile(recordNo, recordData);
                            else
                                createdUserDataFile = new Acos3BinaryFile(recordNo, recordData);

                            // SortedList.Add throws ArgumentException if this record number is
                            // already cached.
                            _userDataFiles.Add(recordNo, createdUserDataFile);
                            _records[recordNo] = recordData;
                        }
                    }
                }
            }

            

            return createdUserDataFile;
        }

        public bool updateUserDataFile(Acos3UserDataFile userDataFile)
        {
            bool isSuccess = false;
            byte[] recordData;
             
            if (!_isOnline)
            {
                // The indexer adds the entry if the record number is absent and otherwise replaces
                // it.
                _userDataFiles[userDataFile.RecordNo] = userDataFile;
                return true;
            }

            recordData = userDataFile.getBytes();

            isSuccess = select();
            if (isSuccess)
            {
                // The inherited updateRecord writes the bytes at the file's own record number; the
                // cache entry changes only on success.
                isSuccess = updateRecord(userDataFile.RecordNo, recordData);
                if (isSuccess)
                    _userDataFiles[userDataFile.RecordNo] = userDataFile;
            }

            

            return isSuccess;
        }

        void PersonalizationFileUpdate(Acos3InternalFile file)
        {
            // Both handlers take the sender as the current personalization file, so
            // NumberOfUserDataFiles reflects its latest state.
            persoFile = (Acos3PersonalizationFile)file;
        }

        void PersonalizationFileRead(Acos3InternalFile file)
        {
            persoFile = (Acos3PersonalizationFile)file;
        }
    }
}
