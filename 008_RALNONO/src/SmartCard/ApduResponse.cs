using System;
using RALNONO.SmartCardReader;

namespace RALNONO.SmartCard
{
    /// <summary>
    /// A public class that deals only with how the smartcard responds to APDUs
    /// Note that the Transmit Response response is different from the smartcard response.
    /// Smartcard response is the actual wrapped return value from the card itself
    /// The wrapper methods (that surrounds smartcard response) may include
    /// wrapper data. Wrapper data may include error codes indicating why the 
    /// card's response is not complete. Some of the wrapper data may include:
    /// looped commands, terminator bytes etc.
    /// </summary>
    public class ApduResponse : TransmitResponse
    {
        /// <summary>
        /// contains the status information of the response
        /// </summary>
        private SWStatus _swStatus;

        /// <summary>
        /// Takes the last two of the first Length bytes as SW1 and SW2 and trims them from Data.
        /// For example, Length 5 keeps bytes 0 to 2 as data and reads SW from indices 3 and 4.
        /// </summary>
        public ApduResponse(TransmitResponse response) : 
            base(response.StatusInfo,response.Data,response.Length)
        {
            _swStatus = new SWStatus(0x00, 0x00);

            if (_data == null)
                throw new RalnonoParameterIsNullException ("data");

            // A two-byte response is only a status word, so Data becomes null. Below two bytes the
            // data is kept and SW stays 00 00.
            if(_length == 2)
            {
                if (_data != null)
                {
                    if (_data.Length >= 2)
                    {
                        _swStatus.SW1 = _data[0];
                        _swStatus.SW2 = _data[1];
                    }
                }
                _data = null;
            }
            else
            {
                if (_length > 2) //has data. need to extract SW1 and SW2
                {
                    int lengthDataPart = _length - 2;
                    _swStatus.SW1 = _data[lengthDataPart];
                    _swStatus.SW2 = _data[lengthDataPart + 1];

                    byte[] tmpData = new byte[lengthDataPart];
                    Array.Copy(_data, 0, tmpData, 0 , lengthDataPart);
                    _data = tmpData;

                }
            }
        }

        /// <summary>
        /// Constructor function
        /// </summary>
        /// <param name="returnStatus"></param>
        /// <param name="data"></param>
        public ApduResponse(StatusInfo returnStatus, byte[] data) : base(returnStatus, data, data == null ? 0 : data.Length)
        {
            // Unlike the other constructors, this one keeps the whole array, status word included,
            // and only reads SW1 and SW2 from the last two bytes.
            _status = returnStatus;
            _data = null;
            _length = 0;
            _swStatus = new SWStatus(0x00, 0x00);

            if (data == null)
                throw new RalnonoParameterIsNullException ("data");

            _data = new byte[data.Length];

            Array.Copy(data, _data, data.Length);
            _length = data.Length;
            if (_length >= 2)
            {
                _swStatus.SW1 = data[_length - 2];
                _swStatus.SW2 = data[_length - 1];
            }
        }

        /// <summary>
        /// Constructor function
        /// </summary>
        /// <param name="returnStatus"></param>
        /// <param name="data"></param>
        /// <param name="lengthOfData"></param>
        public ApduResponse(StatusInfo returnStatus, byte[] data, int lengthOfData) : base(returnStatus, data, lengthOfData)
        {
            _status = returnStatus;
            _data = null;
            _length = 0;
            _swStatus = new SWStatus(0x00, 0x00);

            if (data == null)
                throw new RalnonoParameterIsNullException ("data");


            // lengthOfData, not data.Length, decides where the status word is read. For example,
            // lengthOfData 4 reads SW from data[2] and data[3] and keeps data[0] and data[1].
            _length = lengthOfData;
            _data = new byte[_length];

            if (_length == 2) //extract swStatus and remove from bytes. return null;
            {
                if (data != null)
                {
                    if (data.Length >= 2)
                    {
                        _swStatus.SW1 = data[0];
                        _swStatus.SW2 = data[1];
                    }
                }
                _data = null;
            }
            else
            {
                if (_length > 2) //has data. need to extract SW1 and SW2
                {
                    int lengthDataPart = _length - 2;
                    _data = new byte[lengthDataPart];
                    _swStatus.SW1 = data[lengthDataPart];
                    _swStatus.SW2 = data[lengthDataPart + 1];
                    Array.Copy(data, _data, lengthDataPart);
                }
            }
        }


        /// <summary>
        /// gets the SW status information
        /// </summary>
        public SWStatus SW
        {
            get
            {
                return _swStatus;
            }
        }
       
    }
}
