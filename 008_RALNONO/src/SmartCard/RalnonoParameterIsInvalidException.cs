using System;

namespace RALNONO.SmartCard
{
    /// <summary>
    /// A public class that controls the correctness of the value passed to a specific argument
    /// </summary>
    [Serializable()]
    public class RalnonoParameterIsInvalidException : RalnonoException
    {
        /// <summary>
        /// correctValue is appended after the message and followed by a period.
        /// </summary>
        public RalnonoParameterIsInvalidException(string parameterName, string correctValue) : 
            base(string.Format("The value passed for '{0}' is invalid. {1}.",parameterName, correctValue))			
		{}

    }
}
