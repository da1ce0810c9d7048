/*
 * Holds one command as a private copy of the first commandLength bytes, together with the number
 * of response bytes expected back and an optional description.
 */
using System;

namespace RALNONO.SmartCardReader
{
	#region TransmitCommand class

	public class TransmitCommand
	{
		protected byte[] _commandBytes;
		protected string _description;
		protected int _expectedResponseLength;
		protected int _commandLength;

		public TransmitCommand(byte[] commandBytes, int commandLength, int expectedResponseLength)
		{
			_commandLength = commandLength;
			_commandBytes = new byte[commandLength];
			// Only the first commandLength bytes are copied, so a larger buffer may be passed; a
			// shorter array makes Array.Copy throw.
			Array.Copy(commandBytes, _commandBytes, commandLength);
			_description = string.Empty;
			_expectedResponseLength = expectedResponseLength;
		}

		/// <summary>
		/// TransmitCommand class properties
		/// </summary>

		public byte[] CommandBytes
		{
			// Returns the internal array itself, so writing into it changes the stored command.
			get { return _commandBytes; }
		}

		public int Length
		{
			get { return _commandLength; }
		}

		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		public int ExpectedResponseLength
		{
			get { return _expectedResponseLength; }
			set { _expectedResponseLength = value; }
		}
	}

	#endregion
}
