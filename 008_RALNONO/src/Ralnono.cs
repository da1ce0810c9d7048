/*
 * Defines the library's exception type, a status record for operation results, and a reader of
 * assembly metadata. DllInfo can be created only through its static getDllInfo factories. Each
 * factory picks an assembly: the executing one, the one that defines a given type, or one passed
 * in. initializeConstructor then copies that assembly's GUID, file name, title, version,
 * description and folder into fields once, so the public properties return values fixed at
 * construction. StatusInfo pairs an integer return code with a description and a success flag that
 * starts false until the caller sets it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Reflection;
using System.IO;
using System.IO.Ports;

namespace RALNONO
{
    #region RalnonoException
    /// <summary>
    /// Exception carrying a message or a wrapped inner exception; the SerializationInfo constructor
    /// lets a serialized instance be rebuilt.
    /// </summary>
    [Serializable]
    public class RalnonoException : System.ApplicationException
    {
        public RalnonoException(string message)
            : base(message) { }
        public RalnonoException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        public RalnonoException(string message, Exception innerException) : base(message, innerException) { }
    }
    #endregion

    #region RalnonoStatusInfo
    /// <summary>
    /// Result of an operation: ReturnCode is fixed at construction, while Description and IsSuccess
    /// stay writable.
    /// </summary>
    public class StatusInfo
    {
        private int _returnCode;
        private string _description;
        private bool _success;

        public StatusInfo(int returnCode)
        {
            _returnCode = returnCode;
            _description = string.Empty;
            // Success is never inferred from the return code, so a code of 0 still reports false
            // until IsSuccess is set.
            _success = false;
        }

        public StatusInfo(int returnCode, string description)
        {
            _returnCode = returnCode;
            _description = description;
            _success = false;
        }

        /// <summary>
        /// StatusInfo class properties
        /// </summary>

        public int ReturnCode
        {
            get { return _returnCode; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public bool IsSuccess
        {
            get { return _success; }
            set { _success = value; }
        }
    }

    #endregion

    #region RalnonoDllInfo
    // Dll information class
    public class DllInfo
    {
        // Member variables
        private Assembly assembly;
        /// <summary>
        /// These fields are filled once by initializeConstructor, and the public properties only
        /// read them.
        /// </summary>
        private Guid _guid;
        private string _fileName;
        private string _title;
        private string _version;
        private string _description;
        private string _filePath;

        /// <summary>
        /// Constructors
        /// </summary>
        /// 
        private DllInfo()
        {
            // Get dll information from the executing assembly
            assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // Each constructor must set assembly before this call, because every Assembly* helper
            // reads it.
            initializeConstructor();
        }

        private DllInfo(Type t)
        {
            // Get dll information from an arbitrary .NET Assembly
            assembly = System.Reflection.Assembly.GetAssembly(t);
            initializeConstructor();
        }

        private DllInfo(System.Reflection.Assembly asm)
        {
            // Get dll informaion from an arbitrary assembly
            assembly = asm;
            initializeConstructor();
        }

        /// <summary>
        /// DllInfo class properties
        /// </summary>

        public Guid Guid
        {
            get   {  return _guid;   }
        }

        public string FileName
        {
            get {  return _fileName;  }
        }

        public string FilePath
        {
            get { return _filePath; }
        }

        public string Title
        {
            get { return _title; }
        }

        public string Version
        {
            get { return _version; }
        }

        public string Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Helpers to retrieve dll information
        /// </summary>
        private void initializeConstructor()
        {
            // A missing GuidAttribute yields Guid.Empty, while a present but malformed value makes
            // the Guid constructor throw a FormatException and aborts construction.
            _guid = AssemblyGUID == "" ? System.Guid.Empty : new System.Guid(AssemblyGUID);
            // The name always gets a .dll suffix, even when the assembly is an executable.
            _fileName = AssemblyName + ".dll";
            _title = AssemblyTitle;
            _version = AssemblyVersion;
            _description = AssemblyDescription;
            _filePath = AssemblyPath;
        }

        /// <summary>
        /// static methods for construction DllInfo object with Factory Pattern.
        /// </summary>

        public static DllInfo getDllInfo()
        {
            // The constructors are private, so these factories are the only way to get an
            // instance; each call builds a new object and rereads the metadata.
            DllInfo dllInfo = new DllInfo();
            return dllInfo;
        }

        // DllInfo constructor using an arbitrary object's Type.
        public static DllInfo getDllInfo(System.Type t)
        {
            DllInfo dllInfo = new DllInfo(t);
            return dllInfo;
        }

        // DllInfo constructor using an arbitrary Assembly
        public static DllInfo getDllInfo(System.Reflection.Assembly assembly)
        {
            DllInfo dllInfo = new DllInfo(assembly);
            return dllInfo;
        }

        private string AssemblyName
        {
            get
            {
                string assemblyName = string.Empty;
                assemblyName = assembly.GetName().Name;

                return assemblyName;
            }
        }

        private string AssemblyTitle
        {
            get
            {
                object[] attributes =
                assembly.GetCustomAttributes(
                typeof(AssemblyTitleAttribute), false);
                // A missing or empty title falls through to the file name without extension, taken
                // from the executing assembly's CodeBase rather than the wrapped assembly. For
                // example, a CodeBase ending in Foo.dll yields Foo.
                if (attributes.Length > 0){    
                    AssemblyTitleAttribute titleAttribute =
                    (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                        return titleAttribute.Title;
                }
                return Path.GetFileNameWithoutExtension(
                System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        private string AssemblyVersion{
            get{
                string version = assembly.GetName().Version.ToString();
                return version;
            }
        }

        private string AssemblyDescription{
            get {
                object[] attributes =
                assembly.GetCustomAttributes(
                typeof(System.Reflection.AssemblyDescriptionAttribute), false);
                // Without an AssemblyDescription attribute, the description is an empty string
                // rather than null.
                if (attributes.Length == 0) {
                    return ""; 
                }
                return ((System.Reflection.AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        private string AssemblyGUID
        {
            get
            {
                object[] attributes =
                assembly.GetCustomAttributes(
                 typeof(System.Runtime.InteropServices.GuidAttribute),      false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((System.Runtime.InteropServices.GuidAttribute)attributes[0]).Value;
            }
        }

        private string AssemblyPath
        {
            get
            {
                string filePath = string.Empty;

                filePath = assembly.Location.ToString();
                // Keeps only the folder and appends a backslash, so C:\app\lib.dll becomes C:\app\
                // and a file name can be concatenated directly.
                filePath = Path.GetDirectoryName(filePath) + "\\";

                return filePath;
            }
        }


    }
    #endregion

}
