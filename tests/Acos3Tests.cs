/*
 * Checks the Acos3 card commands as the widget issues them: card properties, record and binary
 * access, issuer code and PIN submission, session authentication, and MAC calculation. The
 * connection tests open the PICC reader with T1 and route logged APDUs to a
 * TabPageReaderConnection, so text in log.logs can be asserted. The MAC test needs no reader; it
 * builds an Acos3Combi directly and compares against fixed DES and triple DES results.
 */
using System;
using Acos3ContactlessCardToolWidget;
using RALNONO;
using RALNONO.SmartCard;
using RALNONO.SmartCard.Acos3Combi;
using RALNONO.SmartCardReader.Pcsc;
using Xunit;

namespace SmartCardTool.Tests
{
    /// <summary>
    /// 001's card and 002's connection to the stand-in's Acos3 reader, joined as the widget joins them.
    /// </summary>
    public class Acos3Tests
    {
        private const string Reader = "RALNONO ACR1251U PICC Interface 1";

        private static ConnectionPcsc Connect(out TabPageReaderConnection log)
        {
            PcscDriver driver = new PcscDriver();
            Assert.True(driver.establishContext(SCARD_SCOPE.User).IsSuccess);
            ConnectionPcsc connection = new ConnectionPcsc(driver);
            Assert.True(connection.connect(Reader, SCARD_SHARE_MODE.Shared, SCARD_PROTOCOL.T1));
            log = new TabPageReaderConnection();
            log.ActiveConnection = connection;
            connection.Logger = log;
            return connection;
        }

        [Fact]
        public void CardPropertiesComeFromTheCard()
        {
            TabPageReaderConnection log;
            ConnectionPcsc connection = Connect(out log);
            byte[] serial, version;
            int size;
            Assert.True(connection.getCardSerialNumber(out serial).Response.SW.Success);
            // The serial number comes back as eight bytes.
            Assert.Equal(new byte[] { 0x0A, 0x03, 0, 0, 0, 0, 0, 1 }, serial);
            Assert.True(connection.getCardVersion(out version).Response.SW.Success);
            // The version is checked through the log text, not through the out value.
            Assert.Contains("ACOS3 v.01.00.00", log.logs);
            // The size travels in the status word 90 20.
            Assert.True(connection.getCardEepromSize(out size).Response.SW.Success);
            // 32 is SW2 0x20 of the status word, read as a number.
            Assert.Equal(32, size);
            Assert.True(connection.disconnect());
        }

        [Fact]
        public void FileCommandsWriteAndReadTheSelectedFile()
        {
            TabPageReaderConnection log;
            ConnectionPcsc connection = Connect(out log);
            byte[] data;
            Assert.True(connection.selectFile(new Acos3FileId(0x10, 0x01)).Response.SW.Success);
            // The third argument is the byte count; the last assertion shows that 8 with only four
            // data bytes is refused.
            Assert.True(connection.writeRecord(2, 0, 4, new byte[] { 0x41, 0x42, 0x43, 0x44 }).Response.SW.Success);
            Assert.True(connection.readRecord(2, 0, 4, out data).Response.SW.Success);
            Assert.Equal(new byte[] { 0x41, 0x42, 0x43, 0x44 }, data);
            Assert.True(connection.writeBinary(0x00, 0x10, 3, new byte[] { 1, 2, 3 }).Response.SW.Success);
            // Reading back with the same offset bytes and count must return what was written.
            Assert.True(connection.readBinary(0x00, 0x10, 3, out data).Response.SW.Success);
            Assert.Equal(new byte[] { 1, 2, 3 }, data);
            // A user file defined in record 3 of FF04 is found in that record (91 03).
            connection.selectFile(new Acos3FileId(0xFF, 0x04));
            // Bytes 4 and 5 of this seven-byte record are 10 01, the file ID selected next.
            connection.writeRecord(3, 0, 7, new byte[] { 0, 0, 0, 0, 0x10, 0x01, 0 });
            Apdu apdu = connection.selectFile(new Acos3FileId(0x10, 0x01));
            Assert.True(apdu.Response.SW.Success);
            Assert.Equal(0x91, apdu.Response.SW.SW1);
            // SW2 names the defining record, which is record 3 here.
            Assert.Equal(3, apdu.Response.SW.SW2);
            // Data shorter than the length is refused before anything is sent.
            Assert.Throws<RalnonoIncorrectParameterLengthException>(() => connection.writeRecord(2, 0, 8, new byte[4]));
            connection.disconnect();
        }

        [Fact]
        public void SecurityCommandsSubmitTheIssuerCodeAndAuthenticate()
        {
            TabPageReaderConnection log;
            ConnectionPcsc connection = Connect(out log);
            Assert.False(connection.IsSubmittedIssuerCode);
            // IsSubmittedIssuerCode turns true only after this submission succeeds.
            Assert.True(connection.submitCode(SECURITY_CODE_TYPE.IssuerCode, new byte[] { 0x41, 0x43, 0x4F, 0x53, 0x54, 0x45, 0x53, 0x54 }).Response.SW.Success);
            Assert.True(connection.IsSubmittedIssuerCode);
            // After Change PIN, another PIN is a wrong code with the tries left; the new PIN passes.
            byte[] pin = { 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38 };
            Assert.True(connection.changePin(pin).Response.SW.Success);
            // Eight zero bytes act as a wrong PIN.
            Apdu wrong = connection.submitCode(SECURITY_CODE_TYPE.PIN, new byte[8]);
            Assert.False(wrong.Response.SW.Success);
            // The retry count in the text comes from the card's reply; one wrong try here leaves
            // 2.
            Assert.Equal("Wrong code; 2 remaining number of retries", wrong.Response.SW.Description);
            Assert.True(connection.submitCode(SECURITY_CODE_TYPE.PIN, pin).Response.SW.Success);
            byte[] cardRandom, response;
            Assert.True(connection.startSession(out cardRandom).Response.SW.Success);
            // The card random used by authenticate is eight bytes long.
            Assert.Equal(8, cardRandom.Length);
            byte[] terminalRandom = { 1, 2, 3, 4, 5, 6, 7, 8 };
            Apdu apdu = connection.authenticate(cardRandom, terminalRandom, out response);
            // The command carries E(RNDc) then RNDt.
            Assert.Contains(BitConverter.ToString(terminalRandom).Replace('-', ' '), log.logs);
            Assert.True(apdu.Response.SW.Success);
            connection.disconnect();
        }

        [Fact]
        public void MacsMatchDesAndTripleDesCbcComputedElsewhere()
        {
            // Expected values from openssl des-cbc / des-ede-cbc over E2 000100 00000001 000000000001 0000.
            Acos3Combi card = new Acos3Combi();
            byte[] atref;
            byte[] mac = card.calculateCreditMAC(new byte[] { 0, 1, 0 }, new byte[] { 0, 0, 0, 1 }, new byte[6],
                new byte[] { 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38 }, ENCRYPTION_ALGORITHM.DES, out atref);
            Assert.Equal("13-DF-2C-7A-E8-53-5A-B7", BitConverter.ToString(mac));
            // The out ATREF is the input one with its last byte raised by one: six zero bytes
            // become 00 00 00 00 00 01.
            Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 1 }, atref);
            // Sixteen-byte triple DES key whose first half is the DES key above and whose second
            // half differs.
            byte[] key = { 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38, 0x41, 0x42, 0x43, 0x44, 0x45, 0x46, 0x47, 0x48 };
            mac = card.calculateCreditMAC(new byte[] { 0, 1, 0 }, new byte[] { 0, 0, 0, 1 }, new byte[6], key, ENCRYPTION_ALGORITHM.TriDES, out atref);
            Assert.Equal("BF-54-20-19-0F-30-7D-B2", BitConverter.ToString(mac));
            // A triple DES key of two equal halves is single DES.
            Array.Copy(key, 0, key, 8, 8);
            mac = card.calculateCreditMAC(new byte[] { 0, 1, 0 }, new byte[] { 0, 0, 0, 1 }, new byte[6], key, ENCRYPTION_ALGORITHM.TriDES, out atref);
            Assert.Equal("13-DF-2C-7A-E8-53-5A-B7", BitConverter.ToString(mac));
        }
    }
}
