using System.IO;
using System.Linq;
using DalveVan;
using RALNONO;
using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;
using Xunit;

namespace SmartCardTool.Tests
{
    /// <summary>
    /// The host's scan of the plug-in folders that the build fills (out/readers, out/widgets), and
    /// the match of a widget to the reader library it references, as New Session makes it.
    /// </summary>
    public class HostPluginScanTests
    {
        private static string OutFolder(string name)
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(HostPluginScanTests).Assembly.Location), "..", name));
        }

        [Fact]
        public void ReaderAndWidgetPluginsAreFoundAndMatched()
        {
            LibraryManager libMgr = LibraryManager.Instance;
            libMgr.LoadPcscReaderLibraries(OutFolder("readers"), new PcscDriver());
            libMgr.LoadWidgetLibraries(OutFolder("widgets"));

            DllInfo readerInfo = libMgr.Readers.Keys.Single(info => info.FileName.Contains("Acr1251u"));
            Assert.Equal(DRIVER_TYPE.Pcsc, libMgr.Readers[readerInfo].Driver.DriverType);

            string readerAssembly = readerInfo.FileName.Remove(readerInfo.FileName.Length - 4, 4);
            Widget widget = libMgr.Widgets.Values.Single(w => w.WidgetToLoad.Info.DllName.StartsWith("Acr1251u"));
            Assert.Contains(widget.Dependencies, reference => reference.Name == readerAssembly);
        }
    }
}
