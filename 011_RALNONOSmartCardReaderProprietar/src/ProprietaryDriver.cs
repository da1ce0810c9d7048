namespace RALNONO.SmartCardReader.Proprietary
{
    /// <summary>
    /// Represents a high level class for proprietary driver.
    /// </summary>
    public class ProprietaryDriver : ISmartCardDriver
    {
        private DllInfo _dllInfo = null;
        private DRIVER_TYPE _driverType = DRIVER_TYPE.Proprietary;
        protected ErrorCodes _errorCodes = null;

        public ProprietaryDriver()
        {
            // The lookup uses the runtime type, so a subclass gets the DllInfo for its own type
            // rather than for ProprietaryDriver.
            _dllInfo = DllInfo.getDllInfo(GetType());
        }

        public DllInfo DllInfo
        {
            get { return _dllInfo; }
        }

        /// <summary>
        /// Set by the driver of each proprietary reader.
        /// </summary>
        public ErrorCodes ErrorCodes
        {
            get { return _errorCodes; }
        }

        public DRIVER_TYPE DriverType
        {
            get { return _driverType; }
        }
    }
}
