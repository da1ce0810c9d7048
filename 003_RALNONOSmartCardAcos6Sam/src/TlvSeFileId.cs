namespace RALNONO.SmartCard.Acos6Sam
{    
    /// <summary>
    /// The Se File Id Tag-Value that is used when creating MF and DFs.
    /// </summary>
    public class TlvSeFileId : TagLengthValue
    {
        /// <summary>
        /// The value is always two bytes, most significant byte first.
        /// </summary>
        public TlvSeFileId(FileId seFileId)
            : base((byte)FCP_TAGS.SE_FILE_ID, 2, new byte[] { seFileId.Msb, seFileId.Lsb })
        { }
    }    
}
