///////////////////////////////////////////////////////////////////////////////
//
//  Acos3Exception
//
//////////////////////////////////////////////////////////////////////////////
using System;
using System.Runtime.Serialization;

namespace RALNONO.SmartCard.Acos3Combi
{
	/// <summary>
	/// Exception for card operations that can carry the Apdu involved and expose it through
	/// LastApduExecuted.
	/// </summary>
	[Serializable]
	public class Acos3Exception : ApplicationException
	{
		/// <summary>
		/// Set only by the message-and-Apdu constructor, so it stays null when either other
		/// constructor is used, including after deserialization.
		/// </summary>
		private Apdu _apdu;

		public Acos3Exception (string message, Apdu apdu) :
			base (message)
		{
			_apdu = apdu;
		}

		public Acos3Exception (SerializationInfo info, StreamingContext context) :
			base (info, context)
		{
		}

		public Acos3Exception (string message, Exception innerException) :
			base (message, innerException)
		{
		}

		/// <summary>
		/// Returns null unless the exception was built with an Apdu.
		/// </summary>
		public Apdu LastApduExecuted {get {return _apdu;}}

	} // Acos3Exception
} // RALNONO.SmartCard.Acos3Combi
