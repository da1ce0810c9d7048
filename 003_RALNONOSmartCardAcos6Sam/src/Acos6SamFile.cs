/*
 * Base type for ACOS6-SAM file objects, used both to create files and to read the card's file
 * tree. To create a file, getFileDefinitionBytes calls the subclass hook constructTlvs, which
 * fills the shared TagLengthValues list. It then wraps the encoded TLVs in a 0x62 template, and
 * create sends that template to the card. readFileStructure walks the tree through the Acos6Sam
 * object, selecting each entry, parsing its FCP into an Acos6SamFcpTlvData and recursing into MF
 * and DF entries. The walk depends on the card's current selection, so after each directory is
 * handled its parent is selected again.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using RALNONO.Utilities;

namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// This class represent a generic ACOS6-SAM File Object.  This class serves
	/// as the base class for all other ACOS6-SAM File classes which are implemented
	/// as follows:
	///		- MF (Master File)
	///		- DF (Dedicated File)
	///		- Transparent File
	///		- Internal Record File
	/// </summary>
	public class Acos6SamFile
	{
		#region Protected Members

		protected FileId _fileId;
		protected FILE_TYPE _fileType;
		protected byte _shortFileId;
		protected LIFE_CYCLE_STATUS _lifeCycleStatus;
		protected SecurityAttributeCompact _baseSAC;

		#endregion

		#region Private Members

		private List<TagLengthValue> _fcpTlv;
		private Acos6Sam _acos6Sam;
		private Acos6SamFileComposite _fileStructure;
		/// <summary>
		/// Supplies the localized text attached to nodes whose selection reports status 62 83.
		/// </summary>
		private ResourceManager locRM = new ResourceManager("RALNONO.SmartCard.Acos6Sam.UIMessages", Assembly.GetExecutingAssembly());

		#endregion

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public Acos6SamFile(Acos6Sam acos6Sam)
		{
			// Only this constructor sets the Acos6Sam reference, which readFileStructure needs
			// unless it is assigned through the Acos6Sam property.
			_fcpTlv = new List<TagLengthValue>();
			_fileId = new FileId(0, 0);
			_acos6Sam = acos6Sam;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public Acos6SamFile(FileId fileId)
		{
			_fcpTlv = new List<TagLengthValue>();
			_fileId = fileId;
		}
		#endregion

		#region Virtual Methods

		/// <summary>
		/// TLVs are appended in the order constructTlvs added them, after the two header bytes. For
		/// example, TLVs of 3, 4 and 7 bytes give a 16-byte array with fcp[1] set to 14. The length
		/// is cast to byte, so more than 255 bytes of content keeps only the low eight bits.
		/// </summary>
		public virtual byte[] getFileDefinitionBytes()
		{
			// get the TLVs
			constructTlvs();

			// build the array
			byte[] fcp = new byte[2];
			fcp[0] = 0x62;
			fcp[1] = 0x00;

			byte[] buf;
			foreach (TagLengthValue tlv in _fcpTlv)
			{
				buf = tlv.toBytes();
				Array.Resize<byte>(ref fcp, fcp.Length + buf.Length);
				Array.Copy(buf, 0, fcp, fcp.Length - buf.Length, buf.Length);
			}

			// adjust the length in the FCP
			fcp[1] = (byte)(fcp.Length - 2);
			return fcp;
		}
		
		public virtual Apdu create(Acos6Sam card)
		{
			byte[] fcp = this.getFileDefinitionBytes();
			// The length passed to the card counts the two header bytes as well as the TLVs.
			Apdu apdu = card.createFile(fcp, (byte)fcp.Length);

			return apdu;
		}
		#endregion

		#region Virtual Protected Methods

		/// <summary>
		/// Empty here, so a plain Acos6SamFile yields just 62 00; subclasses clear TagLengthValues
		/// and refill it.
		/// </summary>
		protected virtual void constructTlvs()
		{
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// On the first call pass a null parent, the id of the directory to start from, and a
		/// nonzero fileCount. That count is then replaced by the one the card reports. Children are
		/// read by index with getFileInformation, and the first index that fails ends the loop and
		/// returns the tree built so far.
		/// </summary>
		public Acos6SamFileComposite readFileStructure(int fileCount, byte[] parentId, Acos6SamFileComposite parent)
		{
			Apdu apdu;
			byte[] response;
			byte[] fcp = new byte[2];


			byte[] fcpdata;
			int fileCountFromFile;
			


			// Either early return hands back the parent unchanged, which is null on a first call.
			if (parentId == null)
				return parent;

			if (fileCount == 0)
				return parent;

			if (parent == null)
			{
				apdu = _acos6Sam.selectFile(parentId);
				
				if (!apdu.Response.SW.Success)
				{
					// A 62 83 status is let through so that a blocked root still appears in the
					// tree; any other failure returns null.
					if (apdu.Response.SW.SW1 != 0x62 || apdu.Response.SW.SW2 != 0x83)
						return parent;
				}

				// The root node is built from a fixed information record, not from one read from
				// the card.
				parent = new Acos6SamFileComposite(new byte[] { 0x3F, 0x00, 0x3F, 0x00, 0x00, 0x00, 0x00, 0x01 });

				apdu = _acos6Sam.getResponse(apdu.Response.SW.SW2, out fcpdata);
				if (apdu.Response.SW.Success)
					parent.FcpTlvData = new Acos6SamFcpTlvData(fcpdata);

				if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
					parent.LastError = locRM.GetString("CannotaccessSACinformation") + "\r\n" + locRM.GetString("Targetfileisblocked");

				// This overwrites the caller's fileCount with the count the card reports for the
				// selected directory.
				apdu = _acos6Sam.getFileCount(out fileCount);
				if (!apdu.Response.SW.Success)
						return parent;

				if (fileCount == 0)
					return parent;
			}

			for (byte i = 0; i < fileCount; i++)
			{
				apdu = _acos6Sam.getFileInformation(i, out response);

				if (!apdu.Response.SW.Success)
					return parent;

				Acos6SamFileComposite file = new Acos6SamFileComposite(response);
				// Selecting a child changes the card's current file; the parent is selected again
				// only in the MF/DF branch below.
				apdu = _acos6Sam.selectFile(file.FileId.getBytes());
				if (apdu.Response.SW.Success)
				{
					apdu = _acos6Sam.getResponse(apdu.Response.SW.SW2, out fcpdata);
					if (apdu.Response.SW.Success)
					{
						file.FcpTlvData = new Acos6SamFcpTlvData(fcpdata);
					}
				}
				else if (apdu.Response.SW.SW1 == 0x62 && apdu.Response.SW.SW2 == 0x83)
					file.LastError = locRM.GetString("CannotaccessSACinformation") + "\r\n" + locRM.GetString("Targetfileisblocked");

				// A directory is counted while it is still selected. If the count fails, the
				// parent is selected again and the entry is skipped, so it is left out of the
				// tree.
				if (file.FileType == FILE_TYPE.MF || file.FileType == FILE_TYPE.DF)
				{
					apdu = _acos6Sam.getFileCount(out fileCountFromFile);
					if (!apdu.Response.SW.Success)
					{
						apdu = _acos6Sam.selectFile(parentId);
						continue;
					}

					if (fileCountFromFile > 0)
						file = readFileStructure(fileCountFromFile, file.FileId.getBytes(), file);

					// Restores the parent selection so the next getFileInformation index again
					// refers to this directory's children.
					apdu = _acos6Sam.selectFile(parentId);
				}

				parent.addChildFile(file);
			}

			return parent;
		}

		#endregion

		#region Public Properties

		public Acos6Sam Acos6Sam
		{
			get { return _acos6Sam; }
			set { _acos6Sam = value; }
		}

		public Acos6SamFileComposite FileStructure
		{
			get { return _fileStructure; }
			set { _fileStructure = value; }
		}

		public virtual SecurityAttributeCompact SAC
		{
			get { return _baseSAC; }
			set { _baseSAC = value; }
		}

		public virtual FileId FileId
		{
			get { return _fileId; }
		}

		public virtual FILE_TYPE FileType
		{
			get { return _fileType; }
		}

		public virtual byte ShortFileId
		{
			get { return _shortFileId; }
			set { _shortFileId = value; }
		}

		public virtual LIFE_CYCLE_STATUS LifeCycleStatus
		{
			get { return _lifeCycleStatus; }
			set { _lifeCycleStatus = value; }
		}

		public List<TagLengthValue> TagLengthValues
		{
			get { return _fcpTlv; }
			set { _fcpTlv = value; }
		}
		#endregion
	}
}
