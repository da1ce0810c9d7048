/*
 * Exception for an unsupported function, whose message wraps the given name in square brackets.
 */
using System;

namespace RALNONO.SmartCard
{
    [Serializable()]
    public class RalnonoFunctionNotSupported  : RalnonoException
    {
        public RalnonoFunctionNotSupported(string functionName) : 
			base (string.Format("The function [{0}] is not supported",functionName))			
		{}

    }
}
