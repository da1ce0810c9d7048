using System;
using RALNONO.SmartCard;
using RALNONO.SmartCard.Acos3Combi;

namespace RALNONO.SmartCard.Acos3Combi
{
    /// <summary>
    /// Represents the Manufacturer file of the ACOS3 and ACOS3 Combi Card.
    /// </summary>
    public class Acos3ManufacturerFile : Acos3InternalFile
    {
        /// <summary>
        /// Constructor of the Acos3ManufacturerFile.
        /// </summary>
        public Acos3ManufacturerFile()
            : base(INTERNAL_FILE_TYPE.Manufacturer, new Acos3FileId((byte)0xFF
            , (byte)0x01), "ManufacturerFile", 2, 8)
        {
            this._readAccess = FILE_ACCESS.Free;
            this._writeAccess = FILE_ACCESS.IssuerCode;
        }
        /// <summary>
        /// Checks the status of the "Fuse" of the card. This is normally called after calling select.
        /// </summary>
        public bool FuseIsBlown
        {
            get
            {
                // Bit 0x80 of the first byte of the active record is the fuse flag. This is valid
                // only after getRecords has filled the records.
                byte data = this._records[(int)this._recordNumbering][0];
                if ((data & 0x80) == 0x80)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Checks whether cards transaction history is created using mac verifictaion or not. This
        /// is normally called after calling select.
        /// </summary>
        public bool InquireAccountMAC
        {
            get
            {
                byte data = this._records[(int)this._recordNumbering][0];
                if ((data & 0x40) == 0x40)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Do not call this function manually. 
        /// <p/>
        /// This function is called automatically after calling <c>Select</c> function.
        /// </summary>
        /// <returns>Returns <c>TRUE</c> if data was retrieved successfully from card, FALSE otherwise.</returns>
        public override bool getRecords()
        {
            bool retVal;
            Apdu apdu;
            byte[] output;
            //this optimizes retrieval of records for offline files 
            if (this._isOnline == false)
                return true;
            retVal = false;
            retVal = this.select();
            if (retVal == true)
            {
                byte recordNo = (byte)this._recordNumbering;
                //try reading from record 0
                apdu = this._acos3.readRecord(0x00, 0x00, (byte)this._recordLength, out output);
                if (apdu.Response.SW.Success == false)
                {
                    //if failed, try reading from record 1
                    apdu = this._acos3.readRecord(0x01, 0x00, (byte)this._recordLength, out output);
                    if (apdu.Response.SW.Success == true)
                    {
                        //if successful, change record numbering to index 1
                        this._recordNumbering = RECORD_NUMBERING.Index1;
                        this._records[1] = output;
                    }
                }
                else
                {
                    //if successful, assigned correct value to record numbering
                    this._recordNumbering = RECORD_NUMBERING.Index0;
                    this._records[0] = output;
                }
                //execute readRecord for the remaining records and store result in a buffer
                if (apdu.Response.SW.Success == true)
                {
                    // Starts at 1 because the first record is already stored. For example, with
                    // Index1 and a count of 2 it reads record number 2.
                    for (int i = 1; i < this._recordCount; i++)
                    {
                        //this algorithm simply retrieve the succeeding records
                        recordNo = Convert.ToByte(i + (byte)this._recordNumbering);
                        apdu = this._acos3.readRecord(recordNo, 0x00, (byte)this._recordLength, out output);
                        if (apdu.Response.SW.Success == false)
                        {
                            retVal = false;
                            break;
                        }
                        else
                        {
                            retVal = true;
                            this._records[(int)recordNo] = output;
                        }
                    }
                }
                //once the fuse is blown, the file can no longer be written
                if (this.FuseIsBlown == true)
                {
                    this._readAccess = FILE_ACCESS.Free;
                    this._writeAccess = FILE_ACCESS.Never;
                }
                else
                {
                    this._readAccess = FILE_ACCESS.Free;
                    this._writeAccess = FILE_ACCESS.IssuerCode;
                }
                
            }
            // Raised even when selection or reading fails, so subscribers re-derive their access
            // from whatever is cached.
            this.notifyAcos3InternalFileRead(this);
            return retVal;
        }

        /// <summary>
        /// Blows the manufacturer file of the card.
        /// <p/>
        /// <b>NOTICE:</b> This process cannot be reversed, and after blowing a fuse, file can no longer be
        /// programmed or modified.
        /// </summary>
        /// <returns>Returns <c>TRUE</c> if fuse was blown successfully, returns <c>FALSE</c> otherwise.</returns>
        public bool blowManufacturerFuse()
        {
            // Reads and writes the active record, following the current record numbering.
            byte active = this._records[(int)this._recordNumbering][0];
            byte[] record = new byte[this._recordLength];
            record[0] = this._records[(int)this._recordNumbering][0];
            // Only byte 0 keeps the fuse bit and the other bits of the current byte; the rest of
            // the record is written as zeros.
            record[0] = Convert.ToByte(active | 0x80);
            bool retVal = this.updateRecord((byte)this._recordNumbering, record);
            if (retVal == true)
            {
                this._readAccess = FILE_ACCESS.Free;
                this._writeAccess = FILE_ACCESS.Never;
            }
            return retVal;
        }

        /// <summary>
        /// Update the manufacturer settings specified in the parameter of current active record.
        /// </summary>
        /// <param name="inquireRequiresMAC">Inquire transaction requires MAC if true.</param>
        /// <param name="recordNumbering">Record to be updated.</param>
        /// <returns>Returns <c>TRUE</c> if updated successfully, <c>FALSE</c> if otherwise.</returns>
        public bool updateManufacturerSettings(bool inquireRequiresMAC, RECORD_NUMBERING recordNumbering)
        {
            byte data = 0;
            byte[] record = new byte[this._recordLength];
            // Keeps an already blown fuse set, because the whole byte is rebuilt from zero here.
            if (this.FuseIsBlown == true)
                data = Convert.ToByte(data | 0x80);
            if (inquireRequiresMAC == true)
                data = Convert.ToByte(data | 0x40);
            // Bit 0x20 records the requested numbering; it is written into the current active
            // record, and _recordNumbering itself is not changed.
            if (recordNumbering == RECORD_NUMBERING.Index1)
                data = Convert.ToByte(data | 0x20);
            record[0] = data;
            return this.updateRecord((byte)this._recordNumbering, record);
        }
    }
}
