/*
 * Builds a known file tree on an ACOS6 SAM card and checks that CExplorerTool reads it back and
 * changes it. FilledCard finds a reader whose name contains SAM and connects with T0. It then
 * clears the card, creates MF, DF 1000 and EF 1001, selects MF and creates EF 0001 there. Every
 * step is asserted, so each test starts from that exact tree. The tests read card information,
 * walk the tree, and deactivate and delete files through the tool.
 */
using System;
using System.Collections.Generic;
using Acos6SamCardToolWidget;
using RALNONO;
using RALNONO.SmartCard;
using RALNONO.SmartCard.Acos6Sam;
using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;
using Xunit;

namespace SmartCardTool.Tests
{
    /// <summary>
    /// 004's card explorer (CExplorerTool over the widget's Connection) on a card filled with MF 3F00,
    /// DF 1000 holding EF 1001, and EF 0001, through the stand-in's SAM reader.
    /// </summary>
    public class Acos6SamExplorerTests
    {
        /// <summary>
        /// This logger discards every entry and reports empty logs, so the explorer runs without a
        /// log page.
        /// </summary>
        private class Log : ILogger
        {
            public void write(string logEntry, LOG_MESSAGE_TYPE logMessageType) { }
            public void write(Apdu apdu) { }
            public void write(Apdu apdu, string description) { }
            public void write(int rc, ErrorCodes returnCodes) { }
            public void writeLine() { }
            public void writeLine(string logEntry, LOG_MESSAGE_TYPE logMessageType) { }
            public void clear() { }
            public string logs { get { return ""; } }
        }

        private static CExplorerTool FilledCard()
        {
            PcscDriver driver = new PcscDriver();
            Assert.True(driver.establishContext(SCARD_SCOPE.User).IsSuccess);
            string[] readers;
            int count;
            driver.listReaders(out readers, out count);
            ConnectionPcsc connection = new ConnectionPcsc(driver);
            connection.Logger = new Log();
            // Picks the first listed reader whose name contains SAM.
            Assert.True(connection.connect(Array.Find(readers, r => r.Contains("SAM")), SCARD_SHARE_MODE.Shared, SCARD_PROTOCOL.T0));
            CExplorerTool tool = new CExplorerTool(null);
            tool.ActiveConnection = connection;
            tool.MainExplorerForm = new FormExplorer(tool);
            // Clearing first means creation starts from an empty card, so a duplicate-ID refusal
            // can only come from this run.
            Assert.True(tool.clearCard());

            MasterFile mf = new MasterFile();
            mf.SAC = new SecurityAttributeCompactForMFDF();
            DedicatedFile df = new DedicatedFile(new FileId(0x10, 0x00));
            df.SAC = new SecurityAttributeCompactForMFDF();
            // Created in this order, EF 1001 ends up inside DF 1000, where the tests below find
            // it.
            foreach (Acos6SamFile file in new Acos6SamFile[] { mf, df, Ef(0x10, 0x01) })
                Assert.True(file.create(connection).Response.SW.Success);
            // Returns to MF so that EF 0001 is created there rather than inside the DF.
            Assert.True(tool.goToCurrentDirectory(new FileId[] { mf.FileId }));
            Assert.True(Ef(0x00, 0x01).create(connection).Response.SW.Success);
            // Creating a second file 0001 in the MF is refused (6A 89).
            Assert.Equal(0x89, Ef(0x00, 0x01).create(connection).Response.SW.SW2);
            return tool;
        }

        /// <summary>
        /// Each call builds a new transparent EF definition of size 00 20 with default compact
        /// attributes. The second Ef(0x00, 0x01) above is therefore a fresh object for an ID that
        /// already exists.
        /// </summary>
        private static TransparentElementaryFile Ef(byte hi, byte lo)
        {
            TransparentElementaryFile ef = new TransparentElementaryFile(new FileId(hi, lo));
            ef.FileSize = new FileSize(0x00, 0x20);
            ef.SAC = new SecurityAttributeCompactForEF();
            return ef;
        }

        [Fact]
        public void ExplorerReadsCardInformationAndWalksTheFileTree()
        {
            CExplorerTool tool = FilledCard();
            Assert.Equal("ACOS6 v01.0A", tool.readAcos6SamCardInfo().getVersionNumberAsString());

            Acos6SamFileComposite mf = tool.readAcos6SamFileSystem();
            Assert.Equal(new byte[] { 0x3F, 0x00 }, mf.FileId.getBytes());
            // The children are listed in creation order: DF 1000, then EF 0001.
            Assert.Equal(new[] { "10 00", "00 01" }, mf.ChildFiles.ConvertAll(f => f.FileId.ToString()));
            Acos6SamFileComposite df = mf.ChildFiles[0];
            Assert.Equal(FILE_TYPE.DF, df.FileType);
            Assert.Equal(new byte[] { 0x7F, 0, 0, 0, 0, 0, 0, 0 }, df.FcpTlvData.SecurityAttributeCompact);
            Assert.Equal(FILE_TYPE.Transparent_EF, df.ChildFiles[0].FileType);
            // Byte 5 of the file information carries the 0x20 size given in Ef.
            Assert.Equal(0x20, df.ChildFiles[0].FileInformation[5]);
        }

        [Fact]
        public void ExplorerActionsChangeTheFileTree()
        {
            CExplorerTool tool = FilledCard();
            Acos6SamFileComposite mf = tool.readAcos6SamFileSystem();
            Assert.True(tool.goToCurrentDirectory(new FileId[] { mf.FileId }));
            // Index 1 is EF 0001.
            Assert.True(tool.deactivateFile(mf.ChildFiles[1]));
            Acos6SamFileComposite info;
            // Reads the second file of the current directory, the one just deactivated. Byte 7 of
            // its information holds the life cycle status.
            Assert.True(tool.getFileInfo(1, out info));
            Assert.Equal((byte)LIFE_CYCLE_STATUS.Deactivated, info.FileInformation[7]);

            // After deleting DF 1000, MF lists only EF 0001.
            Assert.True(tool.deleteSelf(mf.ChildFiles[0]));
            Assert.Equal(new[] { "00 01" }, tool.readAcos6SamFileSystem().ChildFiles.ConvertAll(f => f.FileId.ToString()));
        }
    }
}
