using System;
using RALNONO.SmartCardReader;


namespace RALNONO.SmartCard
{
    /// <summary>
    /// returns an exception when the readere is incompatible with the card
    /// </summary>
    [Serializable()]
    public class RalnonoIncompatibleReaderException : RalnonoException
    {
        /// <summary>
        /// The message names the required reader type through the enum's ToString text.
        /// </summary>
        public RalnonoIncompatibleReaderException(READER_TYPE requiredReaderType) : 
            base(string.Format("The reader selected is incompatible. This smart card requires a {0} reader",requiredReaderType.ToString()))			
		{}

    }
}
