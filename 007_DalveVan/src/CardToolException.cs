/*
 * Exception carrying a numeric error code and a message, both set once at construction and exposed
 * read-only.
 */
using System;

namespace DalveVan
{
    public class CardToolException : ApplicationException
    {
        private int _errorCode = 0;
        private string _errorMessage = string.Empty;

        /// <summary>
        /// The base constructor gets no message, so callers should read ErrorMessage, not Message.
        /// </summary>
        public CardToolException(int errorCode, string errorMessage)
        {
            _errorCode = errorCode;
            _errorMessage = errorMessage;
        }

        public int ErrorCode
        {
            get { return _errorCode; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
        }
    }
}
