/*
 * Models a transparent elementary file with a byte size and an EF security attribute compact, and
 * turns that state into its file control parameter TLVs. constructTlvs clears and rebuilds the
 * list on each call, so later property changes are picked up.
 */
using System;

namespace RALNONO.SmartCard.Acos6Sam
{
    public class TransparentElementaryFile : Acos6SamFile
    {
        FileSize _fileSize;
        SecurityAttributeCompactForEF _sac;
        public TransparentElementaryFile(FileId fileId)
            : base(fileId)
        {
            _fileType = FILE_TYPE.Transparent_EF;
            _fileSize = new FileSize(0, 0);
            _lifeCycleStatus = LIFE_CYCLE_STATUS.Creation;
            _sac = new SecurityAttributeCompactForEF();
            // _baseSAC must be the same object as _sac because constructTlvs emits base.SAC; the
            // SAC setter keeps the two in step.
            _baseSAC = _sac;
        }

        /// <summary>
        /// Size of the file in number of bytes.
        /// </summary>
        public FileSize FileSize
        {
            get { return _fileSize; }
            set { _fileSize = value; }
        }

        /// <summary>
        /// Security Attribute Compact of the File. Setting this property also sets the Complete Access Conditions.
        /// </summary>
        new public SecurityAttributeCompactForEF SAC
        {
            get
            {
                return _sac;
            }
            set
            {
                _sac = value;
                _baseSAC = _sac;
            }
        }

        protected override void constructTlvs()
        {
            TagLengthValues.Clear();
            TagLengthValues.Add(new TlvFileSize(FileSize.Msb,FileSize.Lsb));
            TagLengthValues.Add(new TlvFileDescriptor(_fileType));
            TagLengthValues.Add(new TlvFileId(_fileId.Msb, _fileId.Lsb));
            // A short file id of zero is left out of the list rather than written as tag 0x88.
            if (_shortFileId > 0)
                TagLengthValues.Add(new TlvShortFileId((byte) _shortFileId));
            TagLengthValues.Add(new TlvLifeCycleInteger((LIFE_CYCLE_STATUS) _lifeCycleStatus));
            TagLengthValues.Add(new TlvSecurityAttributeCompact(base.SAC));
        }

    }
}
