namespace RALNONO.SmartCardReader.Proprietary
{
    public class ProprietaryReader : ISmartCardReader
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
