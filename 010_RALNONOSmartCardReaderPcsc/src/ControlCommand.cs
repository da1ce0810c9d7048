using System;

namespace RALNONO.SmartCardReader.Pcsc
{
    /// <summary>
    /// Represents a command.
    /// </summary>
    public class ControlCommand
    {
        private Int32 _length = 0;
        private Int32 _expectedResponselength = 0;
        private byte[] _command = null;
        private byte[] _parameters = null;
        private string _commandName = string.Empty;
        private uint _controlCode = 0;

        /// <summary>
        /// Constructs a Command object with the specified parameters.
        /// </summary>
        /// <param name="controlCode">Specifies the control code given to SCardControl.</param>
        /// <param name="command">Specifies the command.</param>
        /// <param name="commandLength">Specifies the length of the command.</param>
        /// <param name="expectedResponseLength">Specifies the expected length of response.</param>
        public ControlCommand(uint controlCode, byte[] command, Int32 commandLength, Int32 expectedResponseLength)
        {
            _controlCode = controlCode;
            _length = commandLength;
            _command = new byte[_length];
            // Only the first commandLength bytes are copied, so a longer buffer may be passed; a
            // commandLength larger than command.Length throws, and a negative one fails at the
            // allocation above.
            Array.Copy(command, _command, _length);
            _expectedResponselength = expectedResponseLength;
            _parameters = null;
        }

        /// <summary>
        /// Constructs a Command object with the specified parameters.
        /// </summary>
        /// <param name="command">Specifies the command.</param>
        /// <param name="commandLength">Specifies the length of the command.</param>
        /// <param name="parameters">Specifies the additional command parameters.</param>
        /// <param name="expectedResponseLength">Specifies the expected length of response.</param>
        public ControlCommand(uint controlCode, byte[] command, Int32 commandLength, byte[] parameters, Int32 expectedResponseLength)
        {
            _controlCode = controlCode;
            _length = commandLength;
            _expectedResponselength = expectedResponseLength;
            _command = new byte[_length];
            Array.Copy(command, _command, _length);
            // Unlike the other constructor, parameters must not be null here, because
            // parameters.Length is read before any copy.
            _parameters = new byte[parameters.Length];
            // Both arrays are copied, so later changes to the caller's buffers do not alter this
            // command.
            Array.Copy(parameters, _parameters, parameters.Length);
        }

        /// <summary>
        /// Gets or sets command description.
        /// </summary>
        public string Description
        {
            get
            {
                return _commandName;
            }
            set
            {
                _commandName = value;
            }
        }

        /// <summary>
        /// Retrieves the control code given to SCardControl.
        /// </summary>
        public uint ControlCode
        {
            get { return _controlCode; }
        }

        /// <summary>
        /// Retrieves the Command bytes to send.
        /// </summary>
        public byte[] Command
        {
            get { return _command; }
        }

        /// <summary>
        /// Retrieves the length of the command.
        /// </summary>
        public Int32 Length
        {
            // Always equals Command.Length, since the command array is allocated with exactly this
            // size.
            get { return _length; }
        }

        /// <summary>
        /// Retrieves the command parameters bytes.
        /// </summary>
        public byte[] Parameters
        {
            get { return _parameters; }
        }

        /// <summary>
        /// Retrieves the expected response length.
        /// </summary>
        public Int32 ExpectedResponseLength
        {
            get { return _expectedResponselength; }
        }

        /// <summary>
        /// Retrieves the entire command bytes.
        /// </summary>
        /// <returns>Returns the entire command bytes.</returns>
        public byte[] getCommandBytes()
        {
            byte[] command;
            if (_parameters != null)
            {
                command = new byte[_command.Length + _parameters.Length];
                Array.Copy(_command, command, _command.Length);
                Array.Copy(_parameters, 0, command, _command.Length, _parameters.Length);
            }
            else
            {
                // With no parameters the result is still a copy, so callers may modify it without
                // affecting Command.
                command = new byte[_command.Length];
                Array.Copy(_command, command, _command.Length);
            }
            return command;
        }
    }

    /// <summary>
    /// Represents a response data to a command.
    /// </summary>
    public class ControlResponse
    {
        private StatusInfo _statusInfo = null;
        private byte[] _responseData = null;
        private Int32 _length = 0;

        /// <summary>
        /// Constructs a ResponseData object with the specified parameters.
        /// </summary>
        /// <param name="returnStatus">Specifies the return status.</param>
        /// <param name="responseData">Specifies the response data.</param>
        /// <param name="responseLength">Specifies the response length.</param>
        public ControlResponse(StatusInfo returnStatus, byte[] responseData, Int32 responseLength)
        {
            _statusInfo = returnStatus;
            _length = responseLength;
            _responseData = new byte[responseLength];
            // Only responseLength bytes are kept, so a larger receive buffer can be passed;
            // responseLength must not exceed responseData.Length.
            Array.Copy(responseData, _responseData, responseLength);
            _length = responseLength;
        }

        /// <summary>
        /// Retrieves the response data.
        /// </summary>
        public byte[] Data
        {
            // The returned array is the internal copy, so changes made by a caller are visible
            // through this object.
            get { return _responseData; }
        }

        /// <summary>
        /// Retrieves the response length.
        /// </summary>
        public Int32 Length
        {
            get { return _length; }
        }

        /// <summary>
        /// Retrieves the response status information.
        /// </summary>
        public StatusInfo Status
        {
            get { return _statusInfo; }
        }
    }
}
