/*
 * Gathers smart card reader implementations from plugin DLLs into one shared dictionary.
 * getLibraries walks a directory tree depth-first, loads each *.dll, creates an instance of every
 * concrete type implementing ISmartCardReader and stores it keyed by its DllInfo. Results build up
 * across calls, since nothing here clears the dictionary. The two overloads scan the same way; the
 * PcscDriver one only passes the driver on to its recursive calls.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.IO;

using RALNONO;
using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;

namespace DalveVan
{
    public class LibraryManagerPcscReader
    {
        /// <summary>
        /// Created on the first read of Instance, without any locking.
        /// </summary>
        private static LibraryManagerPcscReader instance = null;
        private Dictionary<DllInfo, ISmartCardReader> _readerLibraries;

        private LibraryManagerPcscReader()
        {
            _readerLibraries = new Dictionary<DllInfo, ISmartCardReader>();
        }

        public static LibraryManagerPcscReader Instance
        {
            get
            {
                if (instance == null)
                    instance = new LibraryManagerPcscReader();
                return instance;
            }
        }

        public Dictionary<DllInfo, ISmartCardReader> Libraries
        {
            get { return _readerLibraries; }
        }

        /// <summary>
        /// Subdirectories are scanned before this directory's own files. A missing directory throws
        /// DirectoryNotFoundException, from Directory.GetDirectories before the explicit check is
        /// reached.
        /// </summary>
        public void getLibraries(
            string sourceDirectory,
            PcscDriver driver
            )
        {
            ISmartCardReader instance;
            DllInfo dllInfo;

            DirectoryInfo dir = new DirectoryInfo(sourceDirectory);
            Assembly assembly;
            Type[] AssemTypes;
            Type searchForType = typeof(ISmartCardReader);

            //if sourceDirectory has sub directories,
            //getLibraries will be run recursively
            string[] subDirectories = Directory.GetDirectories(sourceDirectory);
            foreach (string subDirectory in subDirectories)
            {
                getLibraries(subDirectory, driver);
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
                        // Each file has its own try. A non-.NET DLL, a GetTypes failure, a
                        // throwing constructor or an Add with a key already present silently skips
                        // the rest of that file; instances added before the failure stay.
                        assembly = Assembly.LoadFile(file.FullName);

                        AssemTypes = assembly.GetTypes();
                        if (AssemTypes.Length <= 0) continue;

                        foreach (Type type in AssemTypes)
                        {
                            // Only concrete implementations are taken. CreateInstance(string) uses
                            // the public parameterless constructor, and a type without one throws,
                            // which the catch absorbs.
                            if (searchForType.IsAssignableFrom(type) && !type.IsInterface && !type.IsAbstract)
                            {
                                dllInfo = DllInfo.getDllInfo(type);
                                instance = (ISmartCardReader)type.Assembly.CreateInstance(type.FullName);

                                _readerLibraries.Add(dllInfo, instance);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Same scan as the overload above, without a driver to pass on.
        /// </summary>
        public void getLibraries(
            string sourceDirectory
            )
        {
            ISmartCardReader instance;
            DllInfo dllInfo;

            DirectoryInfo dir = new DirectoryInfo(sourceDirectory);
            Assembly assembly;
            Type[] AssemTypes;
            Type searchForType = typeof(ISmartCardReader);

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
                            if (searchForType.IsAssignableFrom(type) && !type.IsInterface && !type.IsAbstract)
                            {
                                dllInfo = DllInfo.getDllInfo(type);
                                instance = (ISmartCardReader)type.Assembly.CreateInstance(type.FullName);

                                _readerLibraries.Add(dllInfo, instance);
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
