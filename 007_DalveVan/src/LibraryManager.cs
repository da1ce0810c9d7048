using System.Collections.Generic;
using System.IO;
using RALNONO;
using RALNONO.SmartCard;
using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;
using System;
using RALNONO.Gui;

namespace DalveVan
{
    /// <summary>
    /// Files handler for the cardtool application.
    /// </summary>
    public class LibraryManager
    {
		private static LibraryManager			_instance = null;

        private Dictionary<DllInfo, SmartCard>                  _cardLibraries;
        private Dictionary<Guid, Widget>                        _cardToolWidgetLibraries;
		private Dictionary<DllInfo, ISmartCardReader>           _readerLibraries;

        /// <summary>
        /// Singleton. 
        /// </summary>
        private LibraryManager()
        {
            _cardLibraries = new Dictionary<DllInfo, SmartCard>();
            _cardToolWidgetLibraries = new Dictionary<Guid, Widget>();
            _readerLibraries = new Dictionary<DllInfo, ISmartCardReader>();
        }

        /// <summary>
        /// Instanciate an accessible unique instance of the LibraryManager.
        /// </summary>
		public static LibraryManager Instance
		{
			get 
			{
				// Created on first access; the private constructor makes this the only way to
				// obtain one.
				if(_instance == null)
					_instance = new LibraryManager();
				return _instance;
			}
		}

        /// <summary>
        /// Returns dictionnary of the loaded cards library.
        /// </summary>
        public Dictionary<DllInfo, SmartCard> Cards
        {
            // Returns the live dictionary, so changes made by callers change the registry itself.
            get { return _cardLibraries; }
        }

        /// <summary>
        /// Returns dictionnary of the loaded readers library.
        /// </summary>
        public Dictionary<DllInfo, ISmartCardReader> Readers
        {
            get { return _readerLibraries;}
        }

        /// <summary>
        /// Returns dictionnary of the loaded widget library.
        /// </summary>
        public Dictionary<Guid, Widget> Widgets
        {
            get { return _cardToolWidgetLibraries; }
        }

        /// <summary>
        /// Find and loads library from a directory.
        /// </summary>
        /// <param name="sourceDirectory">Directory where library are stored.</param>
        public void LoadCardLibraries(String sourceDirectory)
        {
            LibraryManagerSmartCard localLibraryManager = LibraryManagerSmartCard.Instance;
            localLibraryManager.getLibraries(sourceDirectory);
            // The field is replaced rather than filled, so a dictionary taken from Cards before
            // this call keeps its old contents.
            _cardLibraries = localLibraryManager.Libraries;
        }

        /// <summary>
        /// Find and loads library from a directory.
        /// </summary>
        /// <param name="sourceDirectory">Directory where library are stored.</param>
        /// <param name="driver">Pcsc Reader driver</param>
        public void LoadPcscReaderLibraries(String sourceDirectory, PcscDriver driver)
        {
            LibraryManagerPcscReader _localLibraryManager; 
                        
            _localLibraryManager = LibraryManagerPcscReader.Instance;
            _localLibraryManager.getLibraries(sourceDirectory);

            // Same replacement as for cards: references obtained earlier from Readers stay on the
            // old dictionary.
            _readerLibraries = _localLibraryManager.Libraries;
        }

        /// <summary>
        /// Find and loads library from a directory.
        /// </summary>
        /// <param name="sourceDirectory">Directory where library are stored.</param>
        public void LoadWidgetLibraries(String sourceDirectory)
        {
            WidgetManager.Instance.GetWidgets(sourceDirectory);
            Widget localWidget;

            // Each widget controller is wrapped in a Widget and keyed by its own Guid, not by
            // file.
            foreach (IWidget loadedWidget in WidgetManager.Instance.WidgetControllers.Values)
            {
                localWidget = new Widget(loadedWidget);
                // Add throws ArgumentException when a Guid is already present, and the dictionary
                // is never cleared, so a second load that finds the same widgets fails on the
                // first repeat.
                _cardToolWidgetLibraries.Add(loadedWidget.Info.Guid, localWidget);
            }

        }

    }
}
