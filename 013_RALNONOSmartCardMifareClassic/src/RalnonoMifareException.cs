using System;

namespace RALNONO.SmartCard.MifareClassic
{
    /// <summary>
    /// Defines an exception that will be thrown when the method of the MifareClassic library failed.
    /// </summary>
    [Serializable()]
    public class RalnonoMifareException : System.ApplicationException
    {
        /// <summary>
        /// The constructor of the RalnonoMifareException class
        /// </summary>
        /// <param name="message"></param>
        public RalnonoMifareException(string message)
            : base(message)
        {

        }

        /// <summary>
        /// The serialization constructor.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public RalnonoMifareException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }

        /// <summary>
        /// Exception constructor with an inner exception.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public RalnonoMifareException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
