using System;
using System.Runtime.Serialization;

namespace RALNONO.SmartCard.Acos6Sam
{
	/// <summary>
	/// This is the basic Exception Class for the Acos6 Sam 
	/// DLL.  This is the base class from which all other
	/// Acos6Sam DLL Exceptions are derived.
	/// </summary>
	[Serializable()]
	public class Acos6SamException : ApplicationException
	{
		/// <summary>
		/// Null unless the exception was built with the message-and-APDU constructor.
		/// </summary>
		private Apdu _apdu;

		#region Public Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="message"></param>
		public Acos6SamException(string message)
			: base(message)
		{
			_apdu = null;
		}
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="apdu"></param>
		/// <param name="message"></param>
		public Acos6SamException(string message, Apdu apdu)
			: base(message)
		{
			_apdu = apdu;
		}
		#endregion

		#region Derived Exceptions

		public Acos6SamException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			_apdu = null;
		}

		public Acos6SamException(string message, Exception innerException)
			: base(message, innerException)
		{
			_apdu = null;
		}
		#endregion

		#region Public Properties
		public Apdu LastApduExecuted
		{
			get { return _apdu; }
		}
		#endregion
	}

	public class Acos6SamExceptionDFLongNameInvalidLength : Acos6SamException
	{
		public Acos6SamExceptionDFLongNameInvalidLength()
			: base("The length of the DF Long Name should be <= 16")
		{ }
	}

	#region RECORD ELEMENTARY FILE

	public class Acos6SamExceptionInvalidFileType : Acos6SamException
	{
		/// <summary>
		/// Thrown by RecordElementaryFile for transparent, DF and MF types.
		/// </summary>
		public Acos6SamExceptionInvalidFileType()
			: base("Invalid File Type. Must be Record-based EF File Type")
		{ }
	}
	#endregion RECORD ELEMENTARY FILE
}
