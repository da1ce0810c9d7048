using RALNONO.Utilities;

namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// This class represents a record-based elementary file on an ACOS6-SAM card.
	/// This class is similar to the <see cref="ElementaryFile"/> class, except a Record
	/// Elementary File has multiple records in either `linear fixed-size' or `linear
	/// variable' structures.
	/// </summary>
	public class RecordElementaryFile : Acos6SamFile
	{
		#region Protected Fields
		/// <summary>
		/// File size of an Record Elementary File represents the size of each
		/// record in the file, as opposed to an Elementary File in which the 
		/// file size represents the total size of the file.
		/// </summary>
		protected byte _maximumRecordLength;
		protected byte _numberOfRecords;
		protected SecurityAttributeCompactForEF _sac;
		#endregion Protected Fields

		#region Constructor
		/// <summary>
		/// Only record-based types are accepted. Transparent, DF and MF throw
		/// Acos6SamExceptionInvalidFileType before any field is set; any other FILE_TYPE passes.
		/// </summary>
		public RecordElementaryFile(FILE_TYPE fileType, RALNONO.SmartCard.Acos6Sam.FileId fileId)
			: base(fileId)
		{
			switch (fileType)
			{
				case FILE_TYPE.Transparent_EF:
				case FILE_TYPE.DF:
				case FILE_TYPE.MF:
					throw new Acos6SamExceptionInvalidFileType();
				default:
					this._fileType = fileType;
					this._maximumRecordLength = 0x00;
					this._numberOfRecords = 0x00;
					this._fileId = fileId;
					this._shortFileId = 0x00;
					this._lifeCycleStatus = LIFE_CYCLE_STATUS.Creation;
					_sac = new SecurityAttributeCompactForEF();
					_baseSAC = _sac;
					break;
			}
		}
		#endregion Constructor

		#region Public Methods
		/// <summary>
		/// Not virtual, unlike InternalElementaryFile. The value goes into the file descriptor as
		/// is, 0 included.
		/// </summary>
		public byte MaximumRecordLength
		{
			get { return _maximumRecordLength; }
			set { _maximumRecordLength = value; }
		}
		public byte NumberOfRecords
		{
			get { return _numberOfRecords; }
			set { _numberOfRecords = value; }
		}

		/// <summary>
		/// Hides the base SAC; the setter also updates _baseSAC, which is what constructTlvs
		/// encodes.
		/// </summary>
		public SecurityAttributeCompactForEF SAC
		{
			get { return _sac; }
			set 
			{ 
				_sac = value; 
				_baseSAC = _sac;
			}
		}
		#endregion Public Methods

		#region Protected Methods

		/// <summary>
		/// Function to construct the File CPP TLVs to be used when creating a
		/// file.
		/// </summary>
		protected override void constructTlvs()
		{
			// Clearing first lets create be called again without duplicated TLVs.
			TagLengthValues.Clear();

			// add the File Descriptor
			TagLengthValues.Add(new TlvFileDescriptor(_fileType, _maximumRecordLength, _numberOfRecords));
			
			// add the File Identifier
			TagLengthValues.Add(new TlvFileId(_fileId.Msb, _fileId.Lsb));

			// add the short File identifier
			if (this.ShortFileId > 0)
				TagLengthValues.Add(new TlvShortFileId(this.ShortFileId));

			// add the life cycle status
			TagLengthValues.Add(new TlvLifeCycleInteger(_lifeCycleStatus));

			// add the security attribute compact
			TagLengthValues.Add(new TlvSecurityAttributeCompact(base.SAC));
		}
		#endregion Protected Methods
	}
}
