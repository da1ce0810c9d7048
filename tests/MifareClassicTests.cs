/*
 * Tests that connect a ConnectionPcsc in T1 to the PICC reader and log it into a
 * TabPageReaderConnection, which acts as the connection's logger. Most tests compare the hex
 * string of the APDU each connection or CCardCommands method builds, and some then search the
 * tab's log text. Value-block tests chain store, increment, decrement and copy on the same card
 * blocks. A MifareClassic subclass opens up status-word interpretation, so it can be checked
 * without a card.
 */
using System;
using MifareClassicCardToolWidget;
using RALNONO;
using RALNONO.SmartCard;
using RALNONO.SmartCard.MifareClassic;
using RALNONO.SmartCardReader.Pcsc;
using Xunit;

namespace SmartCardTool.Tests
{
    /// <summary>
    /// 012's connection and card commands (013's MifareClassic) against the stand-in's MifareClassic reader,
    /// logged into the widget's connection tab as CMain joins them.
    /// </summary>
    public class MifareClassicTests
    {
        private const string Reader = "RALNONO ACR1251U PICC Interface 0";

        /// <summary>
        /// The tab is created around the connection and then set as its logger, so everything after
        /// connect lands in tab.logs.
        /// </summary>
        private static ConnectionPcsc Connect(out TabPageReaderConnection tab)
        {
            PcscDriver driver = new PcscDriver();
            Assert.True(driver.establishContext(SCARD_SCOPE.User).IsSuccess);
            ConnectionPcsc connection = new ConnectionPcsc(driver);
            Assert.True(connection.connect(Reader, SCARD_SHARE_MODE.Shared, SCARD_PROTOCOL.T1));
            tab = new TabPageReaderConnection(connection);
            connection.Logger = tab;
            return connection;
        }

        /// <summary>
        /// Gives the sent bytes as a space-separated hex string.
        /// </summary>
        private static string Hex(Apdu apdu)
        {
            return RALNONO.Utilities.Utilities.hexToString(apdu.Command.CommandBytes);
        }

        [Fact]
        public void CardIsListedAsContactlessAndWidgetCarriesItsInfo()
        {
            Assert.Equal(CARD_TYPE.Contactless, new MifareClassic().CardType);
            Assert.Equal("MifareClassic Card Tool", new CMain().Info.Name);
        }

        [Fact]
        public void ConnectReconnectAndDisconnectRaiseTheirEvents()
        {
            TabPageReaderConnection tab;
            ConnectionPcsc connection = Connect(out tab);
            Assert.Equal(Reader, connection.ConnectionName);
            int reconnects = 0, disconnects = 0;
            // The handlers count only successful events, so each counter must end at exactly 1.
            connection.EventReconnect += delegate(Connection c, StatusInfo s) { if (s.IsSuccess) reconnects++; };
            connection.EventDisconnect += delegate(Connection c, StatusInfo s) { if (s.IsSuccess) disconnects++; };

            Assert.True(connection.reconnect(SCARD_SHARE_MODE.Exclusive, SCARD_PROTOCOL.T1));
            Assert.Equal(SCARD_SHARE_MODE.Exclusive, ((PcscReader)connection.SmartCardReader).ShareMode);
            Assert.True(connection.disconnect());
            Assert.Equal(1, reconnects);
            Assert.Equal(1, disconnects);
        }

        [Fact]
        public void CardUidIsLoggedByTheCardCommands()
        {
            TabPageReaderConnection tab;
            ConnectionPcsc connection = Connect(out tab);
            CCardCommands commands = new CCardCommands();
            commands.ActiveConnection = connection;

            // Sends the get-data command for the UID, and the UID 04 A1 B2 C3 is logged with a
            // "UID: " prefix.
            commands.getUID();
            Assert.Contains("> FF CA 00 00 00", tab.logs);
            Assert.Contains("UID: 04 A1 B2 C3", tab.logs);
        }

        [Fact]
        public void LoadKeySendsSixKeyBytesAndAuthenticateCodesTheKeyType()
        {
            TabPageReaderConnection tab;
            ConnectionPcsc connection = Connect(out tab);
            byte[] key = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };

            // P1 00 and P2 01 come from the first two arguments, and Lc 06 covers the six key
            // bytes.
            Assert.Equal("FF 82 00 01 06 FF FF FF FF FF FF", Hex(connection.loadKey(0x00, 0x01, key)));
            // The data is 01 00 04 60 01: block 04, key type 60 for KeyA or 61 for KeyB, and key
            // number 01.
            Assert.Equal("FF 86 00 00 05 01 00 04 60 01", Hex(connection.authenticateBlock(0x04, KEY_TYPES.KeyA, 0x01)));
            Apdu auth = connection.authenticateBlock(0x04, KEY_TYPES.KeyB, 0x01);
            Assert.Equal("FF 86 00 00 05 01 00 04 61 01", Hex(auth));
            Assert.True(auth.Response.SW.Success);
            Assert.Contains("> Authenticate Block", tab.logs);
        }

        [Fact]
        public void WriteBlockSendsExactlyLengthBytesAndReadBlockReturnsThem()
        {
            TabPageReaderConnection tab;
            ConnectionPcsc connection = Connect(out tab);

            // Longer input is cut to the length; shorter input is padded with zeros.
            Assert.Equal("FF D6 00 08 02 48 69", Hex(connection.writeBlock(0x08, 0x02, new byte[] { 0x48, 0x69, 0x21 })));
            // One data byte with a length of 4 is padded to 01 00 00 00.
            connection.writeBlock(0x09, 0x04, new byte[] { 0x01 });
            byte[] data;
            connection.readBlock(0x08, 0x02, out data);
            Assert.Equal(new byte[] { 0x48, 0x69 }, data);
            connection.readBlock(0x09, 0x04, out data);
            Assert.Equal(new byte[] { 0x01, 0x00, 0x00, 0x00 }, data);
        }

        [Fact]
        public void ValueBlockStoreIncrementDecrementAndCopy()
        {
            TabPageReaderConnection tab;
            ConnectionPcsc connection = Connect(out tab);
            byte[] value;

            // The value is sent as the operation byte 00 followed by four bytes, so Lc is 5.
            Assert.Equal("FF D7 00 0D 05 00 00 00 00 64", Hex(connection.storeValue(0x0D, new byte[] { 0, 0, 0, 0x64 })));
            Assert.Equal("FF D7 00 0D 05 01 00 00 00 0A", Hex(connection.increment(0x0D, new byte[] { 0, 0, 0, 0x0A })));
            Assert.Equal("FF D7 00 0D 05 02 00 00 00 04", Hex(connection.decrement(0x0D, new byte[] { 0, 0, 0, 0x04 })));
            Assert.Equal("FF B1 00 0D 04", Hex(connection.readValue(0x0D, out value)));
            // Starting from 100 (0x64), adding 10 and subtracting 4 gives 106, which is 0x6A.
            Assert.Equal(new byte[] { 0, 0, 0, 0x6A }, value);

            // Operation byte 03 is followed by the target block 0E, so Lc is 2.
            Assert.Equal("FF D7 00 0D 02 03 0E", Hex(connection.copyValueBlock(0x0D, 0x0E)));
            connection.readValue(0x0E, out value);
            Assert.Equal(new byte[] { 0, 0, 0, 0x6A }, value);
        }

        [Fact]
        public void RawTransmitFromTheApduConsoleLogsOnlyTheBytesReceived()
        {
            TabPageReaderConnection tab;
            ConnectionPcsc connection = Connect(out tab);
            byte[] send = { 0xFF, 0xCA, 0x00, 0x00, 0x00 };
            // The buffer and receivedLength go in as the capacity, and transmit sets
            // receivedLength to the count actually received.
            byte[] received = new byte[258];
            int receivedLength = received.Length;

            Assert.True(connection.transmit(send, send.Length, ref received, ref receivedLength).IsSuccess);
            // 6 = 4 UID bytes + 2 status bytes.
            Assert.Equal(6, receivedLength);
            // The data and the status word are logged as separate "<" lines, with nothing past the
            // received count.
            Assert.Contains("< 04 A1 B2 C3" + Environment.NewLine + "< 90 00", tab.logs);
        }

        /// <summary>
        /// Subclass that reaches the protected interpretSWStatus, so tests can decode any status
        /// word without a card.
        /// </summary>
        private class StatusWords : MifareClassic
        {
            public Apdu Interpret(byte sw1, byte sw2)
            {
                // The transmit is marked successful, so only SW1 and SW2 decide whether the result
                // counts as a success.
                StatusInfo transmitted = new StatusInfo(0);
                transmitted.IsSuccess = true;
                return interpretSWStatus(new Apdu(new byte[] { 0xFF, 0x86, 0, 0, 0 }, new byte[] { sw1, sw2 }, transmitted));
            }
        }

        [Fact]
        public void ErrorStatusWordIsLoggedWithItsDescription()
        {
            StatusWords card = new StatusWords();
            // 90 01 is treated as success, while 69 82 and 63 00 are not.
            Assert.True(card.Interpret(0x90, 0x01).Response.SW.Success);
            Apdu refused = card.Interpret(0x69, 0x82);
            Assert.False(refused.Response.SW.Success);
            Assert.False(card.Interpret(0x63, 0x00).Response.SW.Success);

            // A tab made without a connection can still log an APDU, which is how the decoded
            // description is checked here.
            TabPageReaderConnection tab = new TabPageReaderConnection();
            tab.write(refused);
            Assert.Contains("< 69 82", tab.logs);
            Assert.Contains("Security Status not satisfied", tab.logs);
        }
    }
}
