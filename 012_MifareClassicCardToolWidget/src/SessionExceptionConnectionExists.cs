namespace MifareClassicCardToolWidget
{
    /// <summary>
    /// Raised when the connection already exists.
    /// </summary>
    public class SessionExceptionConnectionExists : SessionException
    {
        #region Constructor

        /// <summary>
        /// Takes no arguments, so every instance carries the same fixed message.
        /// </summary>
        public SessionExceptionConnectionExists()
            : base("The connection already exists")
        {
        }

        #endregion Constructor
    }
}
