using System;
using System.Collections.Generic;
using System.Text;

namespace RALNONO.SmartCardReader.Pcsc
{
    /// <summary>
    /// Adapts the PC/SC service behind ISmartCardDriver; every public call hands back the
    /// StatusInfo from _errorCodes for the raw result code, with 0 treated as success.
    /// </summary>
    public class PcscDriver : ISmartCardDriver
    {
        #region Private Member Variables

        private const String DLL = "winscard.dll";
        private ErrorCodes _errorCodes;
        private DllInfo _dllInfo;
        private StatusInfo statusInfo;
        /// <summary>
        /// Zero means no context is held; releaseContext resets it only after a successful release,
        /// so a failed release keeps the old handle usable for a retry.
        /// </summary>
        private int _hContext = 0;
        private DRIVER_TYPE _driverType = DRIVER_TYPE.Pcsc;
        private SCARD_SCOPE _scope = SCARD_SCOPE.User;

        #endregion

        public PcscDriver()
        {
            _dllInfo = DllInfo.getDllInfo(this.GetType());
            _errorCodes = PcscErrorCodes.getInstance();
        }

        #region Properties

        public int HContext
        {
            get { return _hContext; }
        }

        public DRIVER_TYPE DriverType
        {
            get { return _driverType; }
        }

        public ErrorCodes ErrorCodes
        {
            get { return _errorCodes; }
        }

        public DllInfo DllInfo
        {
            get { return _dllInfo; }
        }

        public SCARD_SCOPE Scope
        {
            get { return _scope; }
        }

        #endregion

        #region Public Methods

        public StatusInfo establishContext(SCARD_SCOPE scope)
        {
            int status = 0;

            // The handle is written straight into _hContext by ref, while the scope is recorded
            // only when the result code is 0.
            status = ModWinScard.SCardEstablishContext((int)scope, 0, 0, ref _hContext);

            if (status == 0)
                _scope = scope;

            statusInfo = _errorCodes.interpretStatusInfo(status);
            return statusInfo;
        }

        public StatusInfo releaseContext()
        {
            int status = 0;

            status = ModWinScard.SCardReleaseContext(_hContext);

            if (status == 0)
                _hContext = 0;

            statusInfo = _errorCodes.interpretStatusInfo(status);
            return statusInfo;
        }

        public StatusInfo isContextValid()
        {
            return isContextValid(_hContext);
        }

        /// <summary>
        /// Lets a caller test any handle, not only the one this driver owns.
        /// </summary>
        public StatusInfo isContextValid(int hContext)
        {
            int status = 0;

            status = ModWinScard.SCardIsValidContext(hContext);

            statusInfo = _errorCodes.interpretStatusInfo(status);
            return statusInfo;
        }

        public StatusInfo listReaders(out String[] readerList, out int readerCount)
        {
            int status = 0;
            byte[] ReadersBuff = null;
            string szReaders = "";

            // The same variable carries the byte count from the first call, then the number of
            // reader names once parsing succeeds.
            readerCount = 0;
            readerList = null;

            // 1. Call SCARD_LIST_READERS with a NULL parameter for mszReaders:
            // SCARD_LIST_READERS will return the required byte count for mszReaders

            status = ModWinScard.SCardListReaders(this._hContext, null, null, ref readerCount);

            // On failure both outputs are reset, so callers can rely on null and 0 instead of a
            // partial size.
            if (status != 0)
            {
                readerList = null;
                readerCount = 0;
            }
            else
            {
                // 2. Allocate a character array of the size returned by SCardListReaders.
                ReadersBuff = new byte[readerCount];

                // 3. Call SCardListReaders again with this byte array. 
                // The multi-string with the list of currently available readers will be returned in ReadersBuff. (szReaders)
                status = ModWinScard.SCardListReaders(this._hContext, null, ReadersBuff, ref readerCount);

                if (status != 0)
                { // change semantics of the variables to indicate that the function has failed
                    readerList = null;
                    readerCount = 0;
                }
                else
                {
                    // Convert from byte array to ascii character array
                    szReaders = UTF8Encoding.ASCII.GetString(ReadersBuff);
                    // remove last two chars, because these are the [NULL] at the end of the multi-string.
                    szReaders = szReaders.Remove(szReaders.Length - 2);

                    // separate the multi-string with \0 delimeter
                    readerList = szReaders.Split('\0');
                    // After the split this is the count of reader names, no longer the byte length
                    // of the buffer.
                    readerCount = readerList.Length;
                }
            }

            // Only the status of the last native call made is reported, so a failure in the second
            // call wins over the first call's success.
            statusInfo = _errorCodes.interpretStatusInfo(status);
            return statusInfo;
        }

        #endregion
    }
}
