using RALNONO.Utilities;

namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// This class represents an elementary file on an ACOS6-SAM card.  This class
	/// includes the File Control Parameter tags for an elementary file on an ACOS6-SAM card.
	/// Elementary Files represent the internal record files that store key or PIN values
	/// in the card.
	/// </summary>
	public class InternalElementaryFile : RALNONO.SmartCard.Acos6Sam.Acos6SamFile
	{
		#region Private Members
		private byte _maximumRecordLength;
		private byte _numberOfRecords;
		private SecurityAttributeCompactForInternalEF _sac;
		#endregion

		#region Constructor
		/// <summary>
		/// Starts as an internal linear variable EF in the Creation state, with record length and
		/// count at 0. Both go into the file descriptor as given, so 0 is sent unless changed.
		/// </summary>
		public InternalElementaryFile(RALNONO.SmartCard.Acos6Sam.FileId fileId) : base(fileId)
		{
			_fileType = FILE_TYPE.Internal_Linear_Variable_EF;
			_maximumRecordLength = 0x00;
			_numberOfRecords = 0x00;
			this._fileId = fileId;
			this._shortFileId = 0x00;
			_lifeCycleStatus = LIFE_CYCLE_STATUS.Creation;
			_sac = new SecurityAttributeCompactForInternalEF();
			_baseSAC = _sac;
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Set or retrieve the maximum length of an internal record
		/// </summary>
		public virtual byte MaximumRecordLength
		{
			// Virtual so that PinFile can ignore outside writes and set the value itself through
			// base.
			get { return _maximumRecordLength; }
			set { _maximumRecordLength = value; }
		}

		/// <summary>
		/// Set or retrieve the number of records in an internal record file.
		/// </summary>
		public virtual byte NumberOfRecords
		{
			get { return _numberOfRecords; }
			set { _numberOfRecords = value; }
		}

		/// <summary>
		/// Hides the base SAC; the setter also updates _baseSAC, which is what constructTlvs
		/// encodes.
		/// </summary>
		public SecurityAttributeCompactForInternalEF SAC
		{
			get { return _sac; }
			set 
			{ 
				_sac = value; 
				_baseSAC = _sac;
			}
		}
		#endregion

		#region Protected

		/// <summary>
		/// Function to construct the File CPP TLVs to be used when creating a
		/// file.
		/// </summary>
		protected override void constructTlvs()
		{
			// Unlike a DF, no name, SE or FCI TLVs are written. The short file id is left out when
			// it is 0.
			TagLengthValues.Clear();

			// add the File Descriptor
			TagLengthValues.Add(new TlvFileDescriptor(this._fileType, this._maximumRecordLength, this._numberOfRecords));
			
			// add the File Identifier
			TagLengthValues.Add(new TlvFileId(this.FileId.Msb, this.FileId.Lsb));

			// add the short File identifier
			if (this.ShortFileId > 0)
				TagLengthValues.Add(new TlvShortFileId(this.ShortFileId));

			// add the life cycle status
			TagLengthValues.Add(new TlvLifeCycleInteger(this._lifeCycleStatus));

			// add the security attribute compact
			TagLengthValues.Add(new TlvSecurityAttributeCompact(base.SAC));
		}
		#endregion
	}
}
