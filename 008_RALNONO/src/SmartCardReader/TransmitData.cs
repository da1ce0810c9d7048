/*
 * Pairs a reader-level transmit command with its response and exposes both read-only; the
 * constructor stores them as passed without checks.
 */
using RALNONO.SmartCard;

namespace RALNONO.SmartCardReader
{
	public class TransmitData
	{
		private TransmitCommand				_command;
		private TransmitResponse			_response;

		public TransmitData(TransmitCommand command, TransmitResponse response)
		{
			_command	= command;
			_response	= response;
		}

		public TransmitCommand				Command	{ get{return _command;} }
		public TransmitResponse				Response{ get{return _response;}}
	}
}
