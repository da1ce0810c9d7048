/*
 * Decodes one seven-byte file definition block into its parts and encodes it back with getBytes.
 * Bytes 0 and 1 are kept as they are. Bytes 2 and 3 become the read and write security attributes,
 * bytes 4 and 5 the file id, and byte 6 the attribute flags.
 */
using System;

namespace RALNONO.SmartCard.Acos3Combi
{
	public class Acos3UserDataFile
	{
		protected int _recordNo;
		protected FILE_TYPE _fileType;
		protected byte _record0;
		protected byte _record1;
		protected Acos3SecurityAttributes _readSecurityAttribute;
		protected Acos3SecurityAttributes _writeSecurityAttribute;
		protected Acos3FileId _fileId;
		protected bool _readRequiresSecureMessaging;
		protected bool _writeRequiresSecureMessaging;

		/// <summary>
		/// data must hold at least seven bytes, or the indexing throws IndexOutOfRangeException;
		/// recordNo is only stored.
		/// </summary>
		public Acos3UserDataFile(int recordNo, byte[] data)
		{
			_recordNo = recordNo;
			_record0 = data[0];
			_record1 = data[1];
			_readSecurityAttribute = new Acos3SecurityAttributes(data[2]);
			_writeSecurityAttribute = new Acos3SecurityAttributes(data[3]);
			_fileId = new Acos3FileId(data[4], data[5]);

			// Bit 0x80 marks a binary file, 0x40 secure messaging for reads and 0x20 for writes,
			// and the other bits are dropped. Example: 0xC0 gives a binary file that needs secure
			// messaging to read.
			byte fileAttributesByte = data[6];

			if (0x40 == (fileAttributesByte & 0x40))
			{
				_readRequiresSecureMessaging = true;
			}
			else
			{
				_readRequiresSecureMessaging = false;
			}

			if (0x20 == (fileAttributesByte & 0x20))
			{
				_writeRequiresSecureMessaging = true;
			}
			else
			{
				_writeRequiresSecureMessaging = false;
			}

			if (0x80 == (fileAttributesByte & 0x80))
			{
				_fileType = FILE_TYPE.Binary;
			}
			else
			{
				_fileType = FILE_TYPE.Record;
			}
		}

		public int RecordNo
		{
			get { return _recordNo; }
		}

		public FILE_TYPE FileType
		{
			get { return _fileType; }
		}

		public Acos3FileId FileId
		{
			get { return _fileId; }
		}

		public Acos3SecurityAttributes ReadSecurityAttributes
		{
			get { return _readSecurityAttribute; }
		}

		public Acos3SecurityAttributes WriteSecurityAttributes
		{
			get { return _writeSecurityAttribute; }
		}

		public bool ReadRequiresSecureMessaging
		{
			get { return _readRequiresSecureMessaging; }
		}

		public bool WriteRequiresSecureMessaging
		{
			get { return _writeRequiresSecureMessaging; }
		}

		public byte[] getBytes()
		{
			byte[] data = new byte[7];
			byte fileAttributesByte = 0;

			// Both cases copy bytes 0 and 1 unchanged; only the file type bit differs.
			switch (_fileType)
			{
				case FILE_TYPE.Record:
				{
					data[0] = _record0;
					data[1] = _record1;
					fileAttributesByte = 0x00;
				}
				break;

				case FILE_TYPE.Binary:
				{
					data[0] = _record0;
					data[1] = _record1;
					fileAttributesByte = 0x80;
				}
				break;
			}

			data[2] = _readSecurityAttribute.getByte();
			data[3] = _writeSecurityAttribute.getByte();
			data[4] = _fileId.Msb;
			data[5] = _fileId.Lsb;

			if (_readRequiresSecureMessaging)
			{
				fileAttributesByte = Convert.ToByte(fileAttributesByte | (byte)0x40);
			}

			if (_writeRequiresSecureMessaging)
			{
				fileAttributesByte = Convert.ToByte(fileAttributesByte | (byte)0x20);
			}

			// Rebuilt from the three flags, so 0xC0 comes back as 0xC0, but any other bit of the
			// original byte is lost.
			data[6] = fileAttributesByte;
			return data;
		}
	};

}; // namespace RALNONO.SmartCard.Acos3Combi
