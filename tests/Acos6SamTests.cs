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
    /// 004's Connection (over 003's Acos6Sam) against the stand-in's SAM reader, as the widget joins them.
    /// </summary>
    public class Acos6SamTests
    {
        private class Log : ILogger
        {
            public List<string> Lines = new List<string>();
            public void write(string logEntry, LOG_MESSAGE_TYPE logMessageType) { Lines.Add(logEntry); }
            public void write(Apdu apdu) { }
            public void write(Apdu apdu, string description) { }
            public void write(int rc, ErrorCodes returnCodes) { }
            public void writeLine() { }
            public void writeLine(string logEntry, LOG_MESSAGE_TYPE logMessageType) { Lines.Add(logEntry); }
            public void clear() { Lines.Clear(); }
            public string logs { get { return string.Join("\n", Lines); } }
        }

        private static ConnectionPcsc Connect(Log log)
        {
            PcscDriver driver = new PcscDriver();
            Assert.True(driver.establishContext(SCARD_SCOPE.User).IsSuccess);
            string[] readers;
            int count;
            driver.listReaders(out readers, out count);
            ConnectionPcsc connection = new ConnectionPcsc(driver);
            connection.Logger = log;
            Assert.True(connection.connect(Array.Find(readers, r => r.Contains("SAM")), SCARD_SHARE_MODE.Shared, SCARD_PROTOCOL.T0));
            return connection;
        }

        [Fact]
        public void ConnectsResetsAndDisconnectsWithEvents()
        {
            Log log = new Log();
            ConnectionPcsc connection = Connect(log);
            bool reset = false, disconnected = false;
            connection.EventReset += delegate { reset = true; };
            connection.EventDisconnected += delegate { disconnected = true; };
            Assert.True(connection.reconnect(SCARD_SHARE_MODE.Exclusive, SCARD_PROTOCOL.T0));
            Assert.Equal(SCARD_SHARE_MODE.Exclusive, ((PcscReader)connection.SmartCardReader).ShareMode);
            Assert.True(connection.disconnect());
            Assert.True(reset && disconnected);
        }

        [Fact]
        public void CardPropertiesAreDecodedAndLogged()
        {
            Log log = new Log();
            ConnectionPcsc connection = Connect(log);
            byte[] data;
            Assert.True(connection.getCardVersion(out data).Response.SW.Success);
            Assert.Contains(log.Lines, l => l.EndsWith("ACOS6 v01.0A.00"));
            Assert.True(connection.getCardEepromSize(out data).Response.SW.Success);
            Assert.Contains(log.Lines, l => l.EndsWith("64 KB"));
            connection.disconnect();
        }

        [Fact]
        public void CreatedTransparentFileIsWrittenAndReadBack()
        {
            Log log = new Log();
            ConnectionPcsc connection = Connect(log);
            TransparentElementaryFile ef = new TransparentElementaryFile(new FileId(0x41, 0x01));
            ef.FileSize = new FileSize(0x00, 0x10);
            ef.SAC = new SecurityAttributeCompactForEF();
            byte[] fcp = ef.getFileDefinitionBytes();
            // 62 len, then size 80 02 00 10, descriptor 82 01 01, id 83 02 41 01, ..., and the SAC last.
            Assert.Equal(new byte[] { 0x62, (byte)(fcp.Length - 2), 0x80, 0x02, 0x00, 0x10, 0x82, 0x01, 0x01, 0x83, 0x02, 0x41, 0x01 },
                         new ArraySegment<byte>(fcp, 0, 13));
            Assert.Equal(new byte[] { 0x8C, 0x08, 0x7F, 0x00, 0x00, 0x00, 0x00, 0xFF, 0x00, 0x00 },
                         new ArraySegment<byte>(fcp, fcp.Length - 10, 10));
            Assert.True(connection.createFile(fcp, (byte)fcp.Length).Response.SW.Success);
            Assert.True(connection.selectFile(new byte[] { 0x41, 0x01 }).Response.SW.Success);
            Assert.True(connection.updateBinary(0x00, 0x02, 3, new byte[] { 0xA1, 0xB2, 0xC3 }).Response.SW.Success);
            byte[] read;
            Assert.True(connection.readBinary(0x00, 0x02, 3, out read).Response.SW.Success);
            Assert.Equal(new byte[] { 0xA1, 0xB2, 0xC3 }, read);
            connection.disconnect();
        }

        [Fact]
        public void RecordCommandsPutTheSfiAboveTheRecordReference()
        {
            Log log = new Log();
            ConnectionPcsc connection = Connect(log);
            Apdu apdu = connection.updateRecord(2, 0x01, RECORD_REFERENCE.Index, 2, new byte[] { 0x12, 0x34 });
            Assert.Equal(0x0C, ((TransmitCommand)apdu.Command).CommandBytes[3]);
            byte[] read;
            apdu = connection.readRecord(2, 0x01, RECORD_REFERENCE.Index, 2, out read);
            Assert.Equal(new byte[] { 0x12, 0x34 }, read);
            connection.disconnect();
        }
    }
}
