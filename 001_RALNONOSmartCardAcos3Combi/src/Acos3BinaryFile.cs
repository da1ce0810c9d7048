/*
 * Represents a user data file of binary type, whose size is kept in the first two record fields.
 * One constructor builds a new file definition on a blank 7-byte record from an identifier, the
 * length bytes and the security settings. The other wraps a record already read from the card,
 * keeping its record number and bytes.
 */
using System;
using RALNONO.SmartCard;

namespace RALNONO.SmartCard.Acos3Combi
{
    public class Acos3BinaryFile : Acos3UserDataFile
    {
        public Acos3BinaryFile(Acos3FileId fileId,
            byte lengthHighByte, byte lengthLowByte,
            Acos3SecurityAttributes readSecurityAttribs,
            Acos3SecurityAttributes writeSecurityAttribs,
            bool readRequiresSecureMessaging, bool writeRequiresSecureMessaging)
            : base(0, new byte[7])
        {
            _record0 = lengthHighByte;
            _record1 = lengthLowByte;
            _readSecurityAttribute = readSecurityAttribs;
            _writeSecurityAttribute = writeSecurityAttribs;
            _fileId = fileId;
            _fileType = FILE_TYPE.Binary;
            _readRequiresSecureMessaging = readRequiresSecureMessaging;
            _writeRequiresSecureMessaging = writeRequiresSecureMessaging;
        }

        public Acos3BinaryFile(int recordNo, byte[] data) : base(recordNo, data)
        {
            _fileType = FILE_TYPE.Binary;
        }

        public byte LengthHighByte
        {
            get { return _record0; }
        }

        public byte LengthLowByte
        {
            get { return _record1; }
        }

        public int TotalFileLength
        {
            get
            {
                int ret = 0;
                // Combines the two bytes as big-endian: high 0x01 and low 0x2C give 256 + 44 = 300
                // bytes.
                ret = (int)(Math.Pow(256, 0) * LengthLowByte);
                ret += (int)(Math.Pow(256, 1) * LengthHighByte);
                return ret;
            }
        }
    }
}
