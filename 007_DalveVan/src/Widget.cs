using System.Collections.Generic;
using System.Reflection;
using RALNONO.Gui;

namespace DalveVan
{
    /// <summary>
    /// Widget is used for NewSession dialog list
    /// </summary>
    public class Widget
    {
        private IWidget _widget;
        private List<AssemblyName> _dependencies;

        /// <summary>
        /// Dependencies are read at construction, so the plugin file must be present at that time.
        /// </summary>
        public Widget(IWidget widget)
        {
            _widget = widget;
            _dependencies = new List<AssemblyName>();
            GetDependencies(widget);
        }

        /// <summary>
        /// Property is used to operate with IWidget instance
        /// </summary>
        public IWidget WidgetToLoad
        {
            get { return _widget; }
        }

        public List<AssemblyName> Dependencies
        {
            get { return _dependencies; }
        }

        private void GetDependencies(IWidget widget)
        {
            //get the assembly location minus any localization info
            string fileName = widget.Info.FilePath + widget.Info.DllName;

            //get all referenced assemblies within the file
            AssemblyName[] references = Assembly.ReflectionOnlyLoadFrom(fileName).GetReferencedAssemblies();

            foreach (AssemblyName reference in references)
                _dependencies.Add(reference);
        }
    }
}
