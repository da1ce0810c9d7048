/*
 * Holds one command paired with its response, either as given or parsed from raw byte arrays; the
 * byte form splits the command into a five-byte header plus any trailing data, and wraps the whole
 * response array with its status.
 */
using System;

// Classe publica para dar suporte a cartoes
//
namespace RALNONO.SmartCard
{
	public class Apdu
	{
		private ApduCommand					_command;
		private ApduResponse				_response;

		public Apdu(ApduCommand command, ApduResponse response)
		{
			_command = command;
			_response= response;
		}

		public Apdu(byte[] commandBytes, byte[] responseBytes, StatusInfo returnStatus)
		{
			byte[] buffer;

			// Validar argumentos
			if(commandBytes==null)
				throw new RalnonoParameterIsNullException("commandBytes");

			if(responseBytes==null)
				throw new RalnonoParameterIsNullException("responseBytes");
            
			// Five bytes is the minimum because the header fields are read from indexes 0 to 4.
			if(commandBytes.Length<5)
				throw new RalnonoIncorrectParameterLengthException("commandBytes", "Size must be >= 5");
     
			if(commandBytes.Length==5)
			{
				_command	= new ApduCommand(commandBytes[0],
											  commandBytes[1],
											  commandBytes[2],
											  commandBytes[3],
											  commandBytes[4]);
			}
			else
			{
				// Everything after index 4 becomes the data, so a 7-byte command yields a 2-byte
				// buffer copied from indexes 5 and 6.
				buffer		= new byte[commandBytes.Length-5];
				Array.Copy(commandBytes, 5, buffer, 0, buffer.Length);
           
				// Byte 4 goes in both as a header byte and, converted to int, as a separate
				// argument.
				_command	= new ApduCommand( commandBytes[0],
											   commandBytes[1],
											   commandBytes[2],
											   commandBytes[3],
											   commandBytes[4],
											   buffer,
											   Convert.ToInt32(commandBytes[4]),
											   0);
			}

			_response	= new ApduResponse( returnStatus,
											responseBytes,
											responseBytes.Length);
		}

		public ApduCommand					Command	{ get{return _command;} }
		public ApduResponse					Response{ get{return _response;}}
	}
}
