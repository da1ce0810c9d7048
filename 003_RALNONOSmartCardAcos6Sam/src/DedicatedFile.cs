using RALNONO.Utilities;

namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// This class represents the Dedicated File on an ACOS6-SAM card.  This class
	/// includes the Dedicated File File Control Parameter tags for an ACOS6-SAM card.
	/// </summary>
	public class DedicatedFile : RALNONO.SmartCard.Acos6Sam.Acos6SamFile
	{
		#region Private Members
		
		private SecurityAttributeCompactForMFDF _sac;
		private byte[] _fileName;
		private FileId _seFile;
		private FileId _fciFile;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public DedicatedFile(RALNONO.SmartCard.Acos6Sam.FileId fileId) : base(fileId)
		{
			_fileType = FILE_TYPE.DF;
			_sac = new SecurityAttributeCompactForMFDF();
			_baseSAC = _sac;
			_shortFileId = 0x00;
			_seFile = new FileId(0,0);
			_fciFile = new FileId(0,0);
		}

		#endregion

		#region Public Members

		/// <summary>
		/// Hides the base SAC. The setter also updates _baseSAC, and constructTlvs encodes
		/// base.SAC, so only a value set through this property reaches the card.
		/// </summary>
		public SecurityAttributeCompactForMFDF SAC
		{
			get { return _sac; }
			set 
			{ 
				_sac = value; 
				_baseSAC = _sac;
			}
		}

		public byte[] FileName
		{
			get { return _fileName; }
			set { _fileName = value; }
		}

		public FileId SEFileId
		{
			get { return _seFile; }
			set { _seFile = value; }
		}

		public FileId FCIFileId
		{
			get { return _fciFile; }
			set { _fciFile = value; }
		}
		#endregion

		#region Protected Methods

		/// <summary>
		/// TLVs go into the FCP in the order added here.
		/// </summary>
		protected override void constructTlvs()
		{
			// Clearing first keeps repeated calls from stacking duplicate TLVs.
			TagLengthValues.Clear();

			// add the File Descriptor
			TagLengthValues.Add(new TlvFileDescriptor(_fileType));
			
			// add the File Identifier
			TagLengthValues.Add(new TlvFileId(this.FileId.Msb, this.FileId.Lsb));

			// add the name
			if (_fileName != null)
				TagLengthValues.Add(new TlvDFLongName(_fileName, _fileName.Length));

			// add the short File identifier
			if (this.ShortFileId > 0)
				TagLengthValues.Add(new TlvShortFileId(this.ShortFileId));

			// add the life cycle status
			TagLengthValues.Add(new TlvLifeCycleInteger(this._lifeCycleStatus));

			// add the security attribute compact
			TagLengthValues.Add(new TlvSecurityAttributeCompact(base.SAC));

			// The SE and FCI file id TLVs are always written, holding 0,0 unless set.
			TagLengthValues.Add(new TlvSeFileId(_seFile));

			TagLengthValues.Add(new TlvFciFileId(_fciFile));
		}
		#endregion
	}
}
