/*
 * Exception thrown when a card information query returns a failing status word.
 */
using System;

namespace RALNONO.SmartCard.Acos6Sam
{
	[Serializable()]
	public class CardExplorerException : ApplicationException
	{
		public CardExplorerException(string message) : base(message)
		{}
	}
}
