namespace RALNONO.SmartCard.Acos6Sam
{
    public class KeyFile : InternalElementaryFile
    {
        private byte keyLength = 0;
        public KeyFile(FileId fileId)
            : base(fileId)
        {
            _fileType = FILE_TYPE.Internal_Linear_Variable_EF;
            _shortFileId = 0x2;
            // Set through base because this class's own setter discards every value.
            base.MaximumRecordLength = 22;
        }

        /// <summary>
        /// Short File Id of the EF. The value of a key file cannot be changed.
        /// </summary>
        public override byte ShortFileId
        {
             get { return base.ShortFileId; }
             // Assignments are ignored, so the short file id stays at the 2 set in the
             // constructor.
             set { }
        }       
       
        /// <summary>
        /// Maximum size per record of the EF. The value of a key file cannot be changed.
        /// </summary>
        public override byte MaximumRecordLength
        {
            get { return base.MaximumRecordLength; } 
            set {}
        }
    }
}
