/*
 * Exercises the PC/SC driver and reader classes directly. Each test establishes a user-scope
 * context, lists readers, connects to the first one and releases the context at the end. The tests
 * cover the connection's handle, protocol and ATR; plain transmits and the event and last-data
 * record they produce; control transmits with a known and an unknown control code; and the error
 * status returned for an unknown reader name.
 */
using System;
using RALNONO;
using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;
using Xunit;

namespace SmartCardTool.Tests
{
    /// <summary>
    /// 010's driver and reader against the PC/SC stand-in, the way the widgets use them.
    /// </summary>
    public class PcscReaderTests
    {
        private static PcscReader ConnectFirstReader(out PcscDriver driver)
        {
            // The driver is handed back so the caller can release the context it established.
            driver = new PcscDriver();
            Assert.True(driver.establishContext(SCARD_SCOPE.User).IsSuccess);
            string[] readers;
            int count;
            Assert.True(driver.listReaders(out readers, out count).IsSuccess);
            PcscReader reader = new PcscReader(driver);
            // Offers both T0 and T1; the test below expects T1 to be the protocol chosen.
            Assert.True(reader.connect(readers[0], SCARD_SHARE_MODE.Shared, SCARD_PROTOCOL.T0 | SCARD_PROTOCOL.T1).IsSuccess);
            return reader;
        }

        [Fact]
        public void ListsReadersAndConnectsWithTheActiveProtocol()
        {
            PcscDriver driver;
            PcscReader reader = ConnectFirstReader(out driver);
            Assert.NotEqual(0, reader.Handle);
            Assert.Equal(SCARD_PROTOCOL.T1, reader.Protocol);
            Assert.Equal(READER_TYPE.Contactless, reader.ReaderType);

            byte[] atr;
            int atrLength;
            Assert.True(reader.getAtr(out atr, out atrLength).IsSuccess);
            // The reported length matches the array, so the ATR is not padded.
            Assert.Equal(atrLength, atr.Length);
            Assert.Equal(0x3B, atr[0]);

            Assert.True(reader.disconnect(SCARD_DISPOSITION.Unpower).IsSuccess);
            // Disconnecting clears the handle to zero.
            Assert.Equal(0, reader.Handle);
            driver.releaseContext();
        }

        [Fact]
        public void TransmitKeepsTheWholeAnswerAndRaisesTheEvent()
        {
            PcscDriver driver;
            PcscReader reader = ConnectFirstReader(out driver);
            TransmitData raised = null;
            reader.EventOnTransmit += delegate(TransmitData data) { raised = data; };

            byte[] write = { 0xFF, 0xD6, 0x00, 0x04, 0x04, 0x11, 0x22, 0x33, 0x44 };
            // Writes 4 bytes at block 4, so the read below has known data to return.
            reader.transmit(new TransmitCommand(write, write.Length, 0));
            byte[] read = { 0xFF, 0xB0, 0x00, 0x04, 0x04 };
            TransmitData answer = reader.transmit(new TransmitCommand(read, read.Length, 4));

            Assert.Same(answer, raised);
            Assert.Same(answer, reader.LastTransmitData);
            // Six bytes come back for a 4-byte read, because the response keeps the trailing
            // status word 90 00.
            Assert.Equal(new byte[] { 0x11, 0x22, 0x33, 0x44, 0x90, 0x00 }, answer.Response.Data);
            driver.releaseContext();
        }

        [Fact]
        public void ControlSendsTheControlCodeAndReportsTheExchange()
        {
            PcscDriver driver;
            PcscReader reader = ConnectFirstReader(out driver);
            ControlData raised = null;
            reader.EventOnScardControlTransmit += delegate(ControlData data) { raised = data; };

            byte[] firmware = { 0xE0, 0x00, 0x00, 0x18, 0x00 };
            ControlResponse response = reader.transmit(new ControlCommand(0x003136B0, firmware, firmware.Length, 255));
            Assert.True(response.Status.IsSuccess);
            // Only the first 4 reply bytes are checked, because the rest of the reply is not fixed
            // here.
            Assert.Equal(new byte[] { 0xE1, 0x00, 0x00, 0x00 }, new ArraySegment<byte>(response.Data, 0, 4));
            Assert.Same(response, raised.Response);

            // A control code the reader doesn't know fails, with the PC/SC error's text.
            ControlResponse refused = reader.transmit(new ControlCommand(0x1234, firmware, firmware.Length, 255));
            Assert.False(refused.Status.IsSuccess);
            // A failed control transmit returns no data and a non-empty error text instead of
            // throwing.
            Assert.Equal(0, refused.Length);
            Assert.False(string.IsNullOrEmpty(refused.Status.Description));
            driver.releaseContext();
        }

        [Fact]
        public void ConnectToAnUnknownReaderFails()
        {
            PcscDriver driver = new PcscDriver();
            driver.establishContext(SCARD_SCOPE.User);
            // Connect reports failure through its returned status rather than by throwing, and the
            // description is the PC/SC error text.
            StatusInfo status = new PcscReader(driver).connect("No Such Reader 0", SCARD_SHARE_MODE.Shared, SCARD_PROTOCOL.T1);
            Assert.False(status.IsSuccess);
            Assert.Equal("The specified reader name is not recognized.", status.Description);
            driver.releaseContext();
        }
    }
}
