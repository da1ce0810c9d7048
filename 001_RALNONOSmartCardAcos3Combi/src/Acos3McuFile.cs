using RALNONO.SmartCard;
using RALNONO.SmartCard.Acos3Combi;

namespace RALNONO.SmartCard.Acos3Combi
{
    /// <summary>
    /// Represents the internal MCU File of ACOS3 and ACOS3 Combi Cards.
    /// </summary>
    public class Acos3McuFile:Acos3InternalFile
    {
        /// <summary>
        /// Constructor for the Mcu File class.
        /// </summary>
        public Acos3McuFile()
            : base(INTERNAL_FILE_TYPE.Mcu
            , new Acos3FileId((byte)0xFF, (byte)0x00)
            , "MCUIDFile", 2, 8)
        {
            this._readAccess = FILE_ACCESS.Free;
            this._writeAccess = FILE_ACCESS.Never;
        }
        /// <summary>
        /// Retrieves the card serial number.
        /// </summary>
        public byte[] CardSerialNumber
        {
            get
            { return this._records[(int)this._recordNumbering]; }
        }
        /// <summary>
        /// Retrieves the card version.
        /// </summary>
        public byte[] CardVersion
        {
            get
            { return this._records[1+(byte)this._recordNumbering]; }
        }
    }
}
