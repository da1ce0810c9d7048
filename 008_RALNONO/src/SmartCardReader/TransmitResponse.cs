using System;

namespace RALNONO.SmartCardReader
{
    /// <summary>
    /// A public class that composes the transmit response of the reader
    /// </summary>
    public class TransmitResponse
    {
        /// <summary>
        /// denotes the length of the data of the response. This is NOT the length of the APDU response
        /// </summary>
        protected int _length;

        /// <summary>
        /// contains the data of the response
        /// </summary>
        protected byte[] _data;

        /// <summary>
        /// contains the status information
        /// </summary>
        protected StatusInfo _status;

        /// <summary>
        /// A constructor for this class
        /// </summary>
        /// <param name="returnStatus"> status information (from the reader) </param>
        /// <param name="data"> data of the response </param>
        /// <param name="lengthOfData"> this is the length of the data </param>
        public TransmitResponse(StatusInfo returnStatus, byte[] data, int lengthOfData)
        {
            _status = returnStatus;

            // The buffer is always lengthOfData long. Shorter data leaves trailing zeros, longer
            // data is cut: 3 bytes with lengthOfData 5 gives the 3 bytes then 00 00. Null data
            // gives all zeros.
            _data = new byte[lengthOfData]; // must be the same length of data

            if (data != null)
            {
                Array.Copy(data, _data, Math.Min(data.Length, lengthOfData));
            }

            // Length reports lengthOfData, never data.Length.
            _length = lengthOfData;
        }

        /// <summary>
        /// gets the data
        /// </summary>
        public byte[] Data
        {
            // Returns the internal array itself, so changes made through it are seen by this
            // object.
            get { return _data; }
        }
 

        /// <summary>
        /// gets the length
        /// </summary>
        public int Length
        {
            get { return _length; }
        }
       

        /// <summary>
        /// gets the status information
        /// </summary>
        public StatusInfo StatusInfo
        {
            get
            {
                return _status;
            }
        }
    }
}
