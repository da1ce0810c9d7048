/*
 * Keeps one lazily created manager whose dictionary maps a widget's Info Guid to a single widget
 * instance. GetWidgets walks a folder tree depth first, handling subfolders before the folder's
 * own DLLs. It loads each DLL and creates an instance of every non-abstract type assignable to
 * IWidget.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace RALNONO.Gui
{
    /// <summary>
    /// Finds the widgets in a folder (and its subfolders) and keeps one instance of each, keyed by
    /// its assembly Guid.
    /// </summary>
    public class WidgetManager
    {
        private static WidgetManager _instance = null;
        private Dictionary<Guid, IWidget> _widgetControllers = new Dictionary<Guid, IWidget>();

        private WidgetManager()
        {
        }

        public static WidgetManager Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new WidgetManager();
                return _instance;
            }
        }

        public Dictionary<Guid, IWidget> WidgetControllers
        {
            get { return _widgetControllers; }
        }

        public void GetWidgets(string sourceDirectory)
        {
            foreach (string subDirectory in Directory.GetDirectories(sourceDirectory))
                GetWidgets(subDirectory);

            foreach (FileInfo file in new DirectoryInfo(sourceDirectory).GetFiles("*.dll"))
            {
                // A file that fails to load or to create its widget is skipped.
                try
                {
                    Assembly assembly = Assembly.LoadFile(file.FullName);
                    // If GetTypes or CreateInstance throws, the catch skips the rest of that file.
                    // Widgets already added from it stay in the dictionary. CreateInstance by name
                    // needs a public parameterless constructor.
                    foreach (Type type in assembly.GetTypes())
                    {
                        if (!type.IsAbstract && typeof(IWidget).IsAssignableFrom(type))
                        {
                            IWidget widget = (IWidget)assembly.CreateInstance(type.FullName);
                            // An instance whose Guid is already present is dropped after being
                            // created. Because subfolders are scanned first, a widget found in a
                            // subfolder keeps its entry over one with the same Guid in the parent
                            // folder. Calling GetWidgets again keeps all existing entries.
                            if (!_widgetControllers.ContainsKey(widget.Info.Guid))
                                _widgetControllers.Add(widget.Info.Guid, widget);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
