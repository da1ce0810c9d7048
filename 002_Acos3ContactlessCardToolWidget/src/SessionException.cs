/*
 * An ApplicationException subclass with no members of its own, offering message,
 * message-with-inner-exception and serialization constructors so instances can be serialized.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Acos3ContactlessCardToolWidget
{
	[Serializable()]
	public class SessionException : ApplicationException
	{
		public SessionException(string message)
		: base(message)
		{
		}

		public SessionException(SerializationInfo info, StreamingContext context)
		: base(info, context)
		{
		}

		public SessionException(string message, Exception innerException)
		: base(message, innerException)
		{
		}
	}
}
