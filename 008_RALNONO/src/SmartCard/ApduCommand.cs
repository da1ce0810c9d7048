/*
 * Builds command APDUs as a five-byte header of CLA, INS, P1, P2 and P3 followed by optional data
 * bytes. These are held in the byte buffer inherited from TransmitCommand, together with the
 * command length and the expected response length. Each constructor fills the header fields and
 * the buffer, and several add two to the requested response length to leave room for the two
 * status bytes. The header setters write straight into the buffer, the P3 setter resizes it, and
 * the Parameters setter copies data behind the header, so P3 has to be set before Parameters.
 */
using System;
using RALNONO.SmartCardReader;

namespace RALNONO.SmartCard
{
    public class ApduCommand : TransmitCommand
    {

        /// <summary>
        /// Creates a zero-filled five-byte header with no data that expects only the two status
        /// bytes; _p2 is not assigned here and keeps its default of zero.
        /// </summary>
        public ApduCommand() :
            base(new byte[5], 5, 2)
            {
                _cla = 0;
                _ins = 0;
                _p1 = 0;
                _p3 = 0;
                _parameters = null;
            }

        /// <summary>
        /// Parses an existing buffer: its first five bytes become the header fields, so it must
        /// hold at least five bytes, and expectedResponseLength is passed to the base as given,
        /// with no status bytes added.
        /// </summary>
        public ApduCommand(byte[] commandBytes, int length, int expectedResponseLength) :
            base(commandBytes, length, expectedResponseLength)
        {
            _cla = commandBytes[0];
            _ins = commandBytes[1];
            _p1 = commandBytes[2];
            _p2 = commandBytes[3];
            _p3 = commandBytes[4];
            
            // Bytes past the header up to length become the data, so length 8 copies three bytes
            // starting at index 5; with length 5 or less _parameters stays null.
            if( length > 5)
            {
                _parameters = new byte[length - 5 ];
                Array.Copy(commandBytes, 5, _parameters, 0, _parameters.Length);
            }
        }

        /// <summary>
        /// Reuses another command's bytes, lengths and description; the header fields are not
        /// parsed from those bytes and keep their default of zero.
        /// </summary>
        public ApduCommand(TransmitCommand command):
            base(command.CommandBytes, command.Length, command.ExpectedResponseLength)
        {
            _description = command.Description;
        }

        public ApduCommand(byte cla, byte ins, byte p1, byte p2, byte p3) :
            base(new byte[5], 5, 2)
        {
            _cla = cla;
            _ins = ins;
            _p1 = p1;
            _p2 = p2;
            _p3 = p3;
            _parameters = null;
            // P3 is treated here as the number of bytes the card should return, so p3 of 0x10
            // expects 16 + 2 = 18 bytes.
            _expectedResponseLength = Convert.ToInt32(p3) + 2;

            // Puts the bytes of the Apdu into the _commandBytes byte array
            _commandBytes = new byte[5];
            _commandBytes[0] = cla;
            _commandBytes[1] = ins;
            _commandBytes[2] = p1;
            _commandBytes[3] = p2;
            _commandBytes[4] = p3;
            _commandLength = _commandBytes.Length;

        }

        /// <summary>
        /// Builds a command that carries data, where length decides how many bytes of parameters
        /// are sent; parameters may be longer than length but not shorter, and the response is
        /// fixed at the two status bytes.
        /// </summary>
        public ApduCommand(byte cla, byte ins, byte p1, byte p2, byte p3, byte[] parameters, int length):
            base( new byte[5 + p3], 5 + p3, 2)
        {
            if (parameters == null) throw new RalnonoParameterIsNullException("parameters");
            if(parameters.Length < length) throw new RalnonoIncorrectParameterLengthException("parameters", "Must be less or equal to 'length'");

            _cla = cla;
            _ins = ins;
            _p1 = p1;
            _p2 = p2;
            _p3 = p3;

            // Puts the bytes of the Apdu into the _commandBytes byte array
            _commandBytes = new byte[5 + p3];
            _commandBytes[0] = cla;
            _commandBytes[1] = ins;
            _commandBytes[2] = p1;
            _commandBytes[3] = p2;
            _commandBytes[4] = p3;

            _commandLength = _commandBytes.Length;
            
            // The resize sets the final size to 5 + length, replacing the 5 + p3 size, so with
            // length 3 and p3 4 the command is 8 bytes and _commandLength follows it.
            if (length > 0)
            {
                _parameters = new byte[length];
                Array.Copy(parameters, _parameters, length);
                
                // Puts the contents of the _parameters into the _commandBytes byte array
                Array.Resize<byte>(ref _commandBytes, 5 + length);
                Array.Copy(_parameters, 0, _commandBytes, 5, length);
            }

            // Recomputed after the optional resize; when length is 0 the buffer keeps 5 + p3
            // bytes, and those after the header stay zero.
            _commandLength = _commandBytes.Length;
            _expectedResponseLength = 2;
        }

        /// <summary>
        /// Header-only command where the caller gives the number of data bytes expected back; two
        /// are added for the status bytes, so 256 becomes 258.
        /// </summary>
        public ApduCommand(byte cla, byte ins, byte p1, byte p2, byte p3, int expectedResponseLength) :
            base(new byte[5], 5, expectedResponseLength + 2)
        {
            _cla = cla;
            _ins = ins;
            _p1 = p1;
            _p2 = p2;
            _p3 = p3;

            // Puts the bytes of the Apdu into the _commandBytes byte array
            _commandBytes = new byte[5];
            _commandBytes[0] = cla;
            _commandBytes[1] = ins;
            _commandBytes[2] = p1;
            _commandBytes[3] = p2;
            _commandBytes[4] = p3;

            _commandLength = _commandBytes.Length;
            _expectedResponseLength = expectedResponseLength + 2;
        }

        /// <summary>
        /// Follows the same data layout rules as the constructor above, but the response length is
        /// the caller's value plus the two status bytes, so 4 becomes 6.
        /// </summary>
        public ApduCommand(byte cla, byte ins, byte p1, byte p2, byte p3, byte[] parameters, int lengthOfParameters, int expectedResponseLength) :
            base(new byte[5 + p3], 5 + p3, expectedResponseLength + 2)
        {
            if (parameters == null) throw new RalnonoParameterIsNullException("parameters");
            if (parameters.Length < lengthOfParameters) throw new RalnonoIncorrectParameterLengthException("parameters", "Must be equal to p3'");

            _cla = cla;
            _ins = ins;
            _p1 = p1;
            _p2 = p2;
            _p3 = p3;

            // Puts the bytes of Apdu into the _commandBytes byte array
            _commandBytes = new byte[5 + p3];
            _commandBytes[0] = cla;
            _commandBytes[1] = ins;
            _commandBytes[2] = p1;
            _commandBytes[3] = p2;
            _commandBytes[4] = p3;

            _commandLength = _commandBytes.Length;
            
            // After the resize the array is 5 + lengthOfParameters long, and _commandLength
            // follows it.
            if (lengthOfParameters > 0)
            {
                _parameters = new byte[lengthOfParameters];
                Array.Copy(parameters, _parameters, lengthOfParameters);
                
                // Puts the contents of the _parameters into the _commandBytes byte array
                Array.Resize<byte>(ref _commandBytes, 5 + lengthOfParameters);
                Array.Copy(_parameters, 0, _commandBytes, 5, lengthOfParameters);
            }

            _commandLength = _commandBytes.Length;
            _expectedResponseLength = expectedResponseLength + 2;
        }

        /// <summary>
        /// Each header setter writes its byte to the matching buffer index (CLA 0, INS 1, P1 2, P2
        /// 3, P3 4), so the buffer follows the field.
        /// </summary>
        public byte CLA
        {
            get { return _cla; }
            set
            {
                _cla = value;
                _commandBytes[0] = _cla;
            }
        }

        public byte INS
        {
            get { return _ins; }
            set
            {
                _ins = value;
                _commandBytes[1] = _ins;
            }
        }

        public byte P1
        {
            get { return _p1; }
            set
            { 
                _p1 = value;
                _commandBytes[2] = _p1;
            }
        }

        public byte P2
        {
            get { return _p2; }
            set
            { 
                _p2 = value;
                _commandBytes[3] = _p2;
            }
        }

        /// <summary>
        /// Setting P3 makes the command length 5 + P3. When P3 is above zero the buffer is resized
        /// to exactly that size, which also drops data past it: going from 4 to 2 leaves a 7-byte
        /// buffer. With P3 of 0 the buffer is not resized and can stay longer than the reported
        /// length of 5.
        /// </summary>
        public byte P3
        {
            get { return _p3; }
            set
            { 
                _p3 = value;
                _commandBytes[4] = _p3;
                _commandLength = 5 + _p3;

                // Resizes the _commandBytes byte array to hold the parameters
                if( _p3 > 0 ) Array.Resize<byte>(ref _commandBytes, 5 + _p3);
            }
        }

        /// <summary>
        /// The getter returns the stored total less the two status bytes, cast to byte, while
        /// the setter adds two, so setting 16 reads back as 16.
        /// </summary>
        public byte Le
        {
            // The cast wraps, so a stored total of 258 reads back as 0.
            get { return (byte)(_expectedResponseLength - 2); }
            set
            { 
                _expectedResponseLength = 2 + value;
            }
        }

        /// <summary>
        /// Data must be exactly P3 bytes long, so P3 has to be set first. The caller's array itself
        /// is kept and then copied into the buffer after the header, with the buffer grown first if
        /// it is shorter than 5 + P3.
        /// </summary>
        public byte[] Parameters
        {
            get { return _parameters; }
            set
            {
                if (_p3 > 0 && value == null) 
                { 
                    throw new RalnonoParameterIsNullException("Parameters"); 
                }

                if (value.Length != _p3)
                {
                    throw new RalnonoIncorrectParameterLengthException("Parameters", "Must be equal to P3");
                }
                _parameters = value;
                if (_commandBytes.Length < 5 + _p3) Array.Resize<byte>(ref _commandBytes, 5 + _p3);
                _commandLength = 5 + _p3;

                // Puts the content of the _parameters into the _commandBytes byte array
                Array.Copy(_parameters, 0, _commandBytes, 5, _p3);
            }
        }
        /// <summary>
        /// Reports zero when no data has been set, instead of failing on null.
        /// </summary>
        public int LengthOfParameters
        {
            get { if (_parameters != null) return _parameters.Length;
                  else return 0;}
        }
        /// <summary>
        /// Header bytes mirrored at indices 0 to 4 of the inherited buffer.
        /// </summary>
        private byte _cla;
        private byte _ins;
        private byte _p1;
        private byte _p2;
        private byte _p3;
        /// <summary>
        /// Data bytes placed after the header, or null when the command carries none.
        /// </summary>
        private byte[] _parameters;

    }
}
