using System;
using System.Collections.Generic;
using RALNONO.Utilities;

namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// This class represents File Control Parameters returned from a 
	/// <see cref="Acos6Sam.getInfo"/> or <see cref="Acos6Sam.getResponse"/> call.
	/// The File Control Parameters return in either function is the same.
	/// </summary>
	public class Acos6SamFcpTlvData 
	{
		#region Private Members

		private byte[] _securityAttributeCompact;
		private byte[] _securityAttributeExpanded;
		private FileId _seFileId;
		private FileId _fciFileId;
		private byte[] _dfLongName;
		private List<TagLengthValue> tlvList;
		private Dictionary<string, string> _fileInfoList;

		#endregion

		/// <summary>
		/// Constructor: a buffer of TLV bytes is passed as a parameter, and each TLV
		/// in the buffer is stored. Each TLV in the buffer is interpreted on so that
		/// information about the file (e.g. Security Attribute Compact, SEFileId, 
		/// FCI FIleId, etc.)
		/// is retrievable by the user.
		/// </summary>
		/// <param name="tlvBytes"></param>
		public Acos6SamFcpTlvData(byte[] tlvBytes)
		{
			// Must exist before interpretTlvs adds entries. tlvBytes must not be null, since its
			// Length is read first.
			_fileInfoList = new Dictionary<string, string>();
			tlvList = convertToTlvs(tlvBytes);
			interpretTlvs(tlvList);
		}

		#region Public Members

		public Dictionary<string, string> FileInfoList
		{
			get { return _fileInfoList; }
			set {_fileInfoList = value; }
		}

		/// <summary>
		/// The Security Attribute Compact of the file.
		/// </summary>
		public byte[] SecurityAttributeCompact
		{
			get { return _securityAttributeCompact; }
		}

		/// <summary>
		/// The Security Attribute Expanded of the file
		/// </summary>
		public byte[] SecurityAttributeExpanded
		{
			get { return _securityAttributeExpanded; }
		}

		/// <summary>
		/// The SEFileId
		/// </summary>
		public string SeFileId
		{
			get {
					if (_seFileId == null)
						return string.Empty;
					else
						return RALNONO.Utilities.Utilities.hexToString(_seFileId.getBytes());
			}
		}

		/// <summary>
		/// The FCI File Id
		/// </summary>
		public string FciFileId
		{
			get { 
				if (_fciFileId == null)
					return string.Empty;
				else
					return RALNONO.Utilities.Utilities.hexToString(_fciFileId.getBytes());
			}
		}

		public string DfName
		{
			get
			{
				if (_dfLongName == null)
					return string.Empty;
				else
					return RALNONO.Utilities.Utilities.hexToAscii(_dfLongName);
			}
		}
		#endregion

		#region Private Methods

		public List<TagLengthValue> convertToTlvs(byte[] tlvBytes)
		{
			List<TagLengthValue> tlvList = new List<TagLengthValue>();
			TagLengthValue tlv;

			int cursor = 0;
			byte[] value;

			if (tlvBytes.Length == 0)
				return tlvList;

			// Only a buffer that starts with 0x6F and whose second byte equals the remaining
			// length is parsed; anything else yields an empty list. Example: 6F 04 83 02 01 02 has
			// length byte 4 and gives one TLV, tag 0x83 with value 01 02.
			if (tlvBytes[cursor++] != 0x6F)
				return tlvList;

			if (tlvBytes[cursor++] != (tlvBytes.Length - 2))
				return tlvList;

			// Tags and lengths are one byte each. A TLV of length 0 is skipped and not stored. If
			// a declared length runs past the buffer, Array.Copy throws.
			while (cursor < tlvBytes.Length - 1)
			{
				if (tlvBytes[cursor + 1] == 0)
				{
					cursor += 2;
					continue;
				}

				value = new byte[tlvBytes[cursor + 1]];
				Array.Copy(tlvBytes, cursor + 2, value, 0, tlvBytes[cursor + 1]);

				tlv = new TagLengthValue(tlvBytes[cursor], tlvBytes[cursor + 1], value);
				
				tlvList.Add(tlv);

				cursor = cursor + 2 + tlvBytes[cursor + 1];
			}

			return tlvList;
		}

		public void interpretTlvs(List<TagLengthValue> tlvList)
		{
			// Dictionary.Add throws ArgumentException if tag 0x84, 0x8D or 0x87 occurs twice.
			foreach (TagLengthValue tlv in tlvList)
			{
				switch (tlv.Tag)
				{
					// These tags are accepted but not kept; unlisted tags are ignored too.
					case 0x80: //MF/DF File Size
					case 0x82: //File Descriptor
					case 0x83: //File Id
					case 0x88: //Short File Id
					case 0x8A: //Life Cycle Status
						break;
					case 0x84: //DF Name
						_dfLongName = tlv.Value;
						_fileInfoList.Add("DF Long Name", this.DfName);
						break;
					case 0x8C: //Security Attribute Compact
						_securityAttributeCompact = tlv.Value;
						break;
					case 0xAB: //Security Attribute Expanded
						_securityAttributeExpanded = tlv.Value;
						break;
					case 0x8D: //SE File Id
						_seFileId = new FileId(tlv.Value);
						_fileInfoList.Add("SE File ID", this.SeFileId);
						break;
					case 0x87: //FCI File Id
						_fciFileId = new FileId(tlv.Value);
						_fileInfoList.Add("FCI File ID", this.FciFileId);
						break;
					case 0x81: //File Size
					case 0x85: //Proprietary Data
					case 0x86: //Shareable
					case 0x89: //Total Mem
					case 0x8B:  //RFU
						break;
				}
			}
		}
		#endregion
	}
}
