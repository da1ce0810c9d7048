/*
 * Wraps the DllInfo read for a type's assembly; getDllInfo is the only way to create one, through
 * the private constructor. Name is copied from the title once, while the other assembly properties
 * are read through DllInfo on each access. HelpFile and IsMultiLanguage are set by the widget
 * itself.
 */
using System;

namespace RALNONO.Gui
{
    /// <summary>
    /// The assembly information of a widget (read through DllInfo), with its help file and
    /// whether it has translated resources.
    /// </summary>
    public class WidgetInfo
    {
        /// <summary>
        /// This field is public and writable, so it can be changed after construction to differ
        /// from the title; Name returns this field.
        /// </summary>
        public string _name;
        private DllInfo _dllInfo;
        private string _helpFile = string.Empty;
        private bool _isMultiLanguage = false;

        private WidgetInfo(DllInfo dllInfo)
        {
            _dllInfo = dllInfo;
            _name = dllInfo.Title;
        }

        public static WidgetInfo getDllInfo(Type t)
        {
            return new WidgetInfo(DllInfo.getDllInfo(t));
        }

        public string Name { get { return _name; } }
        public string Description { get { return _dllInfo.Description; } }
        public string Version { get { return _dllInfo.Version; } }
        public string FilePath { get { return _dllInfo.FilePath; } }
        public string DllName { get { return _dllInfo.FileName; } }
        public Guid Guid { get { return _dllInfo.Guid; } }

        public string HelpFile
        {
            get { return _helpFile; }
            set { _helpFile = value; }
        }

        public bool IsMultiLanguage
        {
            get { return _isMultiLanguage; }
            set { _isMultiLanguage = value; }
        }
    }
}
