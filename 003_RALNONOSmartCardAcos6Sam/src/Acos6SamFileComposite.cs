using System.Collections.Generic;

namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// One file of the card's file tree as read back from the card: the 8 bytes of its file
	/// information (FDB, DCB, file id, size or record data, SFI, LCSI), its FCP and its children.
	/// </summary>
	public class Acos6SamFileComposite
	{
		private byte[] _fileInformation;
		private FileId _fileId;
		private FILE_TYPE _fileType;
		private Acos6SamFcpTlvData _fcpTlvData;
		private string _lastError = string.Empty;
		private List<Acos6SamFileComposite> _childFiles = new List<Acos6SamFileComposite>();

		/// <summary>
		/// Example: 3F 00 3F 00 00 00 00 01 is the MF, file id 3F 00.
		/// </summary>
		public Acos6SamFileComposite(byte[] fileInformation)
		{
			_fileInformation = fileInformation;
			_fileType = (FILE_TYPE)fileInformation[0];
			_fileId = new FileId(fileInformation[2], fileInformation[3]);
		}

		/// <summary>
		/// Walks the card's file tree from parentId; see Acos6SamFile.readFileStructure.
		/// </summary>
		public static Acos6SamFileComposite readFileStructure(Acos6Sam acos6Sam, int fileCount, byte[] parentId, Acos6SamFileComposite parent)
		{
			return new Acos6SamFile(acos6Sam).readFileStructure(fileCount, parentId, parent);
		}

		public void addChildFile(Acos6SamFileComposite file)
		{
			_childFiles.Add(file);
		}

		public byte[] FileInformation
		{
			get { return _fileInformation; }
		}

		public FileId FileId
		{
			get { return _fileId; }
		}

		public FILE_TYPE FileType
		{
			get { return _fileType; }
		}

		public Acos6SamFcpTlvData FcpTlvData
		{
			get { return _fcpTlvData; }
			set { _fcpTlvData = value; }
		}

		public string LastError
		{
			get { return _lastError; }
			set { _lastError = value; }
		}

		public List<Acos6SamFileComposite> ChildFiles
		{
			get { return _childFiles; }
		}
	}
}
