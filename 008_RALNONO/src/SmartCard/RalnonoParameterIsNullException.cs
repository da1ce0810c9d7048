using System;

namespace RALNONO.SmartCard
{
    /// <summary>
    /// A public class deals with checking if argumentis Null
    /// </summary>
    [Serializable()]
    public class RalnonoParameterIsNullException : RalnonoException
    {
        /// <summary>
        /// Only the parameter name goes into the message, not the value.
        /// </summary>
        public RalnonoParameterIsNullException(string parameterName) : 
            base(string.Format("Argument passed for '{0}' is Null. Must not be null",parameterName))			
		{}
    }
}
