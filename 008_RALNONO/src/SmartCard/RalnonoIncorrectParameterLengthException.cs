using System;

namespace RALNONO.SmartCard
{
    /// <summary>
    /// A public class for managing the correctness of the parameter values
    /// </summary>
    [Serializable()]
    public class RalnonoIncorrectParameterLengthException : RalnonoException
    {
        /// <summary>
        /// correctValue is appended as free text, so callers word the expected length themselves.
        /// </summary>
        public RalnonoIncorrectParameterLengthException(string parameterName, string correctValue) : 
            base(string.Format("The length of the parameter '{0}' is incorrect. {1}",parameterName, correctValue))			
		{}

    }
}
