using System;

namespace RALNONO.SmartCard.Acos6Sam
{  
    public class MasterFile : Acos6SamFile
    {
        SecurityAttributeCompactForMFDF _sac;
        FileId _seFile;
        FileId _fciFile;

        /// <summary>
        /// The MF always carries file id 3F00.
        /// </summary>
        public MasterFile()
            : base(new FileId(0x3F, 0x00))
        {
            _fileType = FILE_TYPE.MF;
            _baseSAC = _sac = new SecurityAttributeCompactForMFDF();
            // Zero here, and constructTlvs never writes a short file id entry for the MF.
            _shortFileId = 0;
            // The SE and FCI ids default to 00 00 and are always written, even at that default.
            _seFile = new FileId(0, 0);
            _fciFile = new FileId(0, 0);
        }

        /// <summary>
        /// Security Attribute Compact of the File. Setting this property also sets the Complete Access Conditions.
        /// </summary>
        new public SecurityAttributeCompactForMFDF SAC
        {
            get
            {
                return _sac;
            }
            set
            {
                _sac = value;
                // Keeps the base copy in step, because constructTlvs writes base.SAC.
                _baseSAC = _sac;
            }
        }

        /// <summary>
        /// Contains two-bytes representing the Security Environment File Id. The default value is 00 00.
        /// </summary>
        public FileId SEFileId
        {
            get { return _seFile; }
            set { _seFile = value; }
        }
        /// <summary>
        /// Contains two-bytes representing the FCI File Id. The default value is 00 00.
        /// </summary>
        public FileId FCIFileId
        {
            get { return _fciFile; }
            set { _fciFile = value; }
        }
        /// <summary>
        /// Unlike the transparent EF, the MF writes no file size entry. Its SE and FCI file id
        /// entries come after the SAC.
        /// </summary>
        protected override void constructTlvs()
        {
            TagLengthValues.Clear();
            TagLengthValues.Add(new TlvFileDescriptor(_fileType));
            TagLengthValues.Add(new TlvFileId(_fileId.Msb, _fileId.Lsb));
            TagLengthValues.Add(new TlvLifeCycleInteger((LIFE_CYCLE_STATUS) _lifeCycleStatus));
            TagLengthValues.Add(new TlvSecurityAttributeCompact(base.SAC));
            TagLengthValues.Add(new TlvSeFileId(_seFile));
            TagLengthValues.Add(new TlvFciFileId(_fciFile));
        }
    }

}
