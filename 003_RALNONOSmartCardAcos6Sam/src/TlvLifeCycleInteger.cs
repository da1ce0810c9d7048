namespace RALNONO.SmartCard.Acos6Sam
{
    /// <summary>
    /// The Life Cycle Status Integer (LCSI) Tag-Length-Value that describes the current life cycle status of a file
    /// </summary>
    public class TlvLifeCycleInteger : TagLengthValue
    {
        /// <summary>
        /// The life cycle status byte is the whole one-byte value under the LCSI tag.
        /// </summary>
        public TlvLifeCycleInteger(LIFE_CYCLE_STATUS lcsi)
            : base((byte)FCP_TAGS.LIFE_CYCLE_STATUS_INTEGER, 1, new byte[] { (byte)lcsi })
        { }
    }
}
