using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Resources;
using System.Reflection;

namespace RALNONO
{
    /// <summary>
    /// The base public class for error managemnet of the reader
    /// </summary>
    public abstract class ErrorCodes
    {
		/// <summary>
		/// Maps each known code to a resource key rather than to display text; getDescription
		/// resolves the key through localResource.
		/// </summary>
		protected Dictionary<int, string> list;
        protected int _successCode;
        private System.Resources.ResourceManager localResource; 

        #region abstract method

        /// <summary>
        /// initializes the list of error codes
        /// </summary>
        protected abstract void initializeList();

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ErrorCodes(string resourceName, Assembly assembly)
        {
            list = new Dictionary<int,string>();
            _successCode = 0;
			localResource = new ResourceManager(resourceName, assembly);
        }

        /// <summary>
        /// gets the success code representing the sucessful operation
        /// </summary>
        public int SUCCESS_CODE
        {
            get
            {
                return _successCode;
            }
        }


        /// <summary>
        /// Determines if the return code is known
        /// </summary>
        /// <param name="errorCode">The error code that will be tested if in list or not</param>
        /// <returns></returns>
        public bool isKnown(int errorCode)
        {
			return list.ContainsKey(errorCode);
        }

        /// <summary>
        /// returns the string equivalent of the error code
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public string getDescription(int errorCode)
        {
            // Known codes are looked up in the resources; any other code falls back to the system
            // Win32 message for that number.
            if (list.ContainsKey(errorCode))
            {
                return localResource.GetString(list[errorCode]);
            }
            else
            {
				Win32Exception te = new Win32Exception(errorCode);
				return te.Message;
            }
        }

        /// <summary>
        /// returns the error code list
        /// </summary>
        /// <returns></returns>
        public  Dictionary<int, string> getList()
        {
			// Returns a copy, so callers cannot add or remove entries in the internal list.
			Dictionary<int, string> returnList = new Dictionary<int,string>();
			foreach (KeyValuePair<int, string> kItem in list)
			{
				returnList.Add(kItem.Key, kItem.Value);
			}
			return returnList;
        }


        /// <summary>
        /// Interprets the status info and assigns values to it.
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public StatusInfo interpretStatusInfo(int errorCode)
        {
            StatusInfo si = new StatusInfo(errorCode);
            si.Description = getDescription(errorCode);
            // Success depends only on equality with _successCode, which the constructor sets to 0,
            // so every other code counts as a failure.
            if (errorCode != _successCode)
                si.IsSuccess = false;
            else
                si.IsSuccess = true;

            return si;
        }


        /// <summary>
        /// adds an error code to the list of error codes
        /// </summary>
        /// <param name="code"></param>
        /// <param name="description"></param>
        protected void addErrorCode(int code, string description)
        {
			// A duplicate code is ignored, so the first description added for a code is the one
			// kept.
			if(!list.ContainsKey(code))
				list.Add(code, description);
        }


    }
}
