/*
 * Gathers card implementations from plugin DLLs into one shared dictionary. getLibraries scans a
 * directory tree depth-first, loads each *.dll, creates an instance of every non-abstract subclass
 * of SmartCard and stores it keyed by its DllInfo. A card whose name is empty is given the DllInfo
 * title. As in the reader manager, a failure anywhere in a file is swallowed and skips the rest of
 * that file.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.IO;

using RALNONO;
using RALNONO.SmartCard;

namespace DalveVan
{
    public class LibraryManagerSmartCard
    {
        /// <summary>
        /// Created on the first read of Instance, without any locking.
        /// </summary>
        private static LibraryManagerSmartCard instance = null;
        private Dictionary<DllInfo, SmartCard> _cardLibraries;

        private LibraryManagerSmartCard()
        {
            _cardLibraries = new Dictionary<DllInfo, SmartCard>();
        }

        public static LibraryManagerSmartCard Instance
        {
            get
            {
                if (instance == null)
                    instance = new LibraryManagerSmartCard();
                return instance;
            }
        }

        public Dictionary<DllInfo, SmartCard> Libraries
        {
            get { return _cardLibraries; }
        }

        public void getLibraries(
            string sourceDirectory
            )
        {
            SmartCard instance;
            DllInfo dllInfo;

            DirectoryInfo dir = new DirectoryInfo(sourceDirectory);
            Assembly assembly;
            Type[] AssemTypes;

            //if sourceDirectory has sub directories,
            //getLibraries will be run recursively
            string[] subDirectories = Directory.GetDirectories(sourceDirectory);
            foreach (string subDirectory in subDirectories)
            {
                getLibraries(subDirectory);
            }

            // If directory does not exist, don't even try.   
            if (!Directory.Exists(sourceDirectory))
                throw new DirectoryNotFoundException(sourceDirectory + " not found");

            FileInfo[] files = dir.GetFiles("*.dll");

            if (files != null)
            {
                foreach (FileInfo file in files)
                {
                    try
                    {
                        assembly = Assembly.LoadFile(file.FullName);

                        AssemTypes = assembly.GetTypes();
                        if (AssemTypes.Length <= 0) continue;

                        foreach (Type type in AssemTypes)
                        {
                            // IsSubclassOf leaves out SmartCard itself, so only derived card
                            // classes are taken.
                            if (type.IsSubclassOf(typeof(SmartCard)) && !type.IsAbstract)
                            {
                                dllInfo = DllInfo.getDllInfo(type);
                                instance = (SmartCard)type.Assembly.CreateInstance(type.FullName);
                                // Only an empty name is replaced; a null CardName is kept as it
                                // is.
                                if (instance.CardName == string.Empty)
                                    instance.CardName = dllInfo.Title;
                                _cardLibraries.Add(dllInfo, instance);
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
}
