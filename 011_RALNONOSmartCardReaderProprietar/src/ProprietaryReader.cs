namespace RALNONO.SmartCardReader.Proprietary
{
    /// <summary>
    /// Base of the readers reached through their own driver instead of PC/SC; each such reader
    /// implements the exchange itself.
    /// </summary>
    public abstract class ProprietaryReader : ISmartCardReader
	{
        protected ProprietaryDriver _proprietaryDriver = null;
        protected READER_TYPE _readerType;

        /// <summary>
        /// Retrieves the Smart Card Driver that is being used.
        /// </summary>
        /// <returns>Returns the Smart Card Driver.</returns>
        public ISmartCardDriver Driver
        {
            get { return _proprietaryDriver; }
            // The cast throws InvalidCastException for any driver that is not a ProprietaryDriver;
            // a null value is stored as null.
            set { _proprietaryDriver = (ProprietaryDriver)value; }
        }

        /// <summary>
        /// Retrieves reader type.
        /// </summary>
        public virtual READER_TYPE ReaderType
        {
            get { return _readerType; }
        }

        public abstract string ReaderName { get; }
        public abstract int Handle { get; }
        public abstract TransmitData LastTransmitData { get; }

        public ErrorCodes ErrorCodes
        {
            get { return _proprietaryDriver.ErrorCodes; }
        }

        public abstract StatusInfo getAtr(out byte[] atr, out int atrLength);
        public abstract StatusInfo transmit(byte[] dataSend, int dataSendLength, ref byte[] dataReceived, ref int dataReceivedLength);
        public abstract TransmitData transmit(TransmitCommand command);
        public abstract ControlResponse transmit(ControlCommand command);

	    #region Event handling

        /// <summary>
        /// Triggers when transmit(TransmitCommand) method is requested.
        /// </summary>
        public event delSmartCardReaderTransmit EventOnTransmit;

        /// <summary>
        /// Triggers when control(ControlCommand) method is requested.
        /// </summary>
        public event delSCardControlTransmit EventOnScardControlTransmit;

        /// <summary>
        /// For internal use only; notifies EventOnTransmit subscribers when transmit() is requested.
        /// </summary>
        /// <param name="data">Specifies the TransmitData object to use.</param>
        protected void notifyEventOnTransmit(TransmitData data)
        {
            // Without this check, raising the event with no subscribers would throw
            // NullReferenceException; handlers run synchronously on the calling thread.
            if (EventOnTransmit != null)
                EventOnTransmit(data);
        }

        /// <summary>
        /// For internal use only; notifies EventScardControlTransmit subscribers when control() is requested.
        /// </summary>
        /// <param name="data">Specifies the ControlData object to use.</param>
        protected void notifyEventScardControlTransmit(ControlData data)
        {
            // Same null guard as notifyEventOnTransmit, since an event with no subscribers is
            // null.
            if (EventOnScardControlTransmit != null)
                EventOnScardControlTransmit(data);
        }

	    #endregion
	}
}
