namespace RALNONO.SmartCardReader.Pcsc
{
	/// <summary>
	/// Class used to handle the different method used to send control data to a PC/SC compliant smart card reader.
	/// </summary>
	public class ControlData
	{
		/// <summary>
		/// Create a control data object with a command.
		/// </summary>
		/// <param name="command">A ControlCommand object instance.</param>
		public ControlData(ControlCommand command)
		{
			_command 	= command;
			// Response stays null until Transmit completes, so callers must check it before
			// reading.
			_response	= null;
		}
		/// <summary>
		/// Create a control data object with a command and a response.
		/// </summary>
		/// <param name="command">A ControlCommand object instance.</param>
		/// <param name="response">A ControlResponse object instance.</param>
		public ControlData(ControlCommand command, ControlResponse response)
		{
			_command	= command;
			_response	= response;
		}

		/// <summary>
		/// Get the command from the ControlCommand object.
		/// </summary>
		public ControlCommand Command { get { return _command; } }
		/// <summary>
		/// Get the response from the ControlResponse object.
		/// </summary>
		public ControlResponse Response { get { return _response; } }

		/// <summary>
		/// Transmit the ControlCommand to the PcscReader, the ControlResponse is updated with the response.
		/// </summary>
		/// <param name="reader">The PcscReader object instance which is used to send the information to the device.</param>
		/// <returns>The response from the connected reader.</returns>
		public ControlResponse Transmit(PcscReader reader)
		{
			// Each call replaces the stored response with this reply, so Response holds the latest
			// reply rather than one given to the constructor or returned earlier.
			_response = reader.transmit(_command);
			return _response;
		}
		
		#region Private Members
		/// <summary>
		/// The command is set only at construction; only the response changes afterwards.
		/// </summary>
		ControlCommand			_command;		//The command that describes the command to send to the reader
		ControlResponse			_response;		//The response from the reader in response to the command
		#endregion Private Members
	}
}
