namespace RALNONO.SmartCard.Acos3Combi
{
    /// <summary>
    /// This structure defines the different Two byte file id of the ACOS3 and ACOS3 Combi Cards.
    /// </summary>
    public struct Acos3FileId
    {
        /// <summary>
        /// MSB of the file id to be set.
        /// </summary>
        public byte Msb;
        /// <summary>
        /// LSB of the file id to be set.
        /// </summary>
        public byte Lsb;
        /// <summary>
        /// Constructor for the file id object.
        /// </summary>
        /// <param name="hi">MSB of the file ID.</param>
        /// <param name="lo">LSB of the file ID.</param>
        public Acos3FileId(byte hi, byte lo)
        {
            this.Msb = hi;
            this.Lsb = lo;
        }
        /// <summary>
        /// Constructor for the file id object.
        /// </summary>
        /// <param name="fileId">An 16 bit array containing the file ID.</param>
        public Acos3FileId(byte[] fileId)
        {
            // Needs at least two bytes; extra bytes are ignored.
            this.Msb = fileId[0];
            this.Lsb = fileId[1];
        }
        /// <summary>
        /// Retrieves the file ID as a byte array.
        /// </summary>
        /// <returns> 2 byte array containing the MSB and LSB of the file id.</returns>
        public byte[] getBytes()
        {
            byte[] retVal = new byte[2];
            retVal[0] = this.Msb;
            retVal[1] = this.Lsb;
            return retVal;
        }
        /// <summary>
        /// Retrieves the string representation of the file ID.
        /// </summary>
        /// <returns> A string representation of the file ID.</returns>
        public override string ToString()
        {
            // Two upper-case hex digits per byte, separated by a space; for example, 0xFF and 0x02
            // give "FF 02".
            string retVal = this.Msb.ToString("X2") + " " + this.Lsb.ToString("X2");
            return retVal;
        }
    }
}
