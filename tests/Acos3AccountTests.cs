/*
 * Drives the Acos3 account commands and the file explorer through a ConnectionPcsc whose traffic
 * is logged to a TabPageReaderConnection. Tests can therefore assert on both the status words and
 * the exact command bytes sent. Each test opens its own T1 connection to the PICC reader and
 * disconnects at the end. The inquire test writes the account records itself before asking. The
 * credit, debit and revoke-debit tests first compute a MAC with the connection and then send the
 * command that carries it.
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
    /// 002's account commands and card explorer, through 001 and the stand-in's Acos3 card.
    /// </summary>
    public class Acos3AccountTests
    {
        /// <summary>
        /// Expected ATREF, also passed as the ATREF input to the MAC calculations. Its first two
        /// bytes match what the inquire test writes into record 5.
        /// </summary>
        private static readonly byte[] Atref = { 0xAB, 0xCD, 0, 0, 0, 0 };

        /// <summary>
        /// Each setup step is asserted, so a missing context or reader fails here rather than
        /// later. The logger and connection are wired both ways, so log.logs records every APDU.
        /// </summary>
        private static ConnectionPcsc Connect(out TabPageReaderConnection log)
        {
            PcscDriver driver = new PcscDriver();
            Assert.True(driver.establishContext(SCARD_SCOPE.User).IsSuccess);
            ConnectionPcsc connection = new ConnectionPcsc(driver);
            Assert.True(connection.connect("RALNONO ACR1251U PICC Interface 1", SCARD_SHARE_MODE.Shared, SCARD_PROTOCOL.T1));
            log = new TabPageReaderConnection();
            log.ActiveConnection = connection;
            connection.Logger = log;
            return connection;
        }

        [Fact]
        public void InquireAccountAnnouncesTheDataThenGetResponseGivesTheAccountRecords()
        {
            TabPageReaderConnection log;
            ConnectionPcsc connection = Connect(out log);
            // FF05 is selected first, so the record writes below land in that file.
            connection.selectFile(new Acos3FileId(0xFF, 0x05));
            // The inquire data asserted below traces back to these writes. Balance is bytes 1–3 of
            // record 0, MaximumBalance bytes 0–2 of record 4, and TTREFD all of record 7.
            connection.writeRecord(0, 0, 4, new byte[] { 0x03, 0x00, 0x01, 0xF4 });
            connection.writeRecord(4, 0, 4, new byte[] { 0x00, 0x03, 0xE8, 0 });
            connection.writeRecord(5, 0, 4, new byte[] { 0xAB, 0xCD, 0, 0 });
            connection.writeRecord(6, 0, 4, new byte[] { 0x11, 0x11, 0, 0 });
            connection.writeRecord(7, 0, 4, new byte[] { 0x22, 0x22, 0, 0 });
            byte[] data;
            Apdu apdu = connection.inquireAccount(ACCOUNT_KEY_NO.CreditKey, new byte[] { 1, 2, 3, 4 }, out data);
            Assert.True(apdu.Response.SW.Success);
            // SW1 61 announces waiting response data. Its SW2 is passed to getResponse as the
            // length to fetch.
            Assert.Equal(0x61, apdu.Response.SW.SW1);
            Assert.True(connection.getResponse(apdu.Response.SW.SW2, out data).Response.SW.Success);
            Acos3InquireAccountData account = new Acos3InquireAccountData(data);
            Assert.Equal(TRANSACTION_TYPE.Credit, account.TransactionType);
            Assert.Equal(new byte[] { 0x00, 0x01, 0xF4 }, account.Balance);
            Assert.Equal(Atref, account.ATREF);
            Assert.Equal(new byte[] { 0x00, 0x03, 0xE8 }, account.MaximumBalance);
            Assert.Equal(new byte[] { 0x22, 0x22, 0, 0 }, account.TTREFD);
            connection.disconnect();
        }

        [Fact]
        public void CreditSendsTheMacAmountAndTtref()
        {
            TabPageReaderConnection log;
            ConnectionPcsc connection = Connect(out log);
            byte[] next;
            // openssl des-cbc, key 1234567800000000, over E2 0001F4 11110000 ABCD00000001 0000.
            byte[] mac = connection.calculateCreditMAC(new byte[] { 0, 1, 0xF4 }, new byte[] { 0x11, 0x11, 0, 0 }, Atref,
                new byte[] { 0x12, 0x34, 0x56, 0x78, 0, 0, 0, 0 }, ENCRYPTION_ALGORITHM.DES, out next);
            // Only the first four MAC bytes are checked, because those are the ones credit sends.
            Assert.Equal("88-BA-32-76", BitConverter.ToString(mac, 0, 4));
            Assert.True(connection.credit(mac, new byte[] { 0, 1, 0xF4 }, new byte[] { 0x11, 0x11, 0, 0 }).Response.SW.Success);
            // Expected command: CLA 80, INS E2, P1 P2 00 00, then Lc 0B. That is 11 bytes of data:
            // 4 MAC, 3 amount and 4 TTREF, in that order.
            Assert.Contains("80 E2 00 00 0B 88 BA 32 76 00 01 F4 11 11 00 00", log.logs);
            connection.disconnect();
        }

        [Fact]
        public void DebitWithCertificateAnnouncesItThenGetResponseGivesIt()
        {
            TabPageReaderConnection log;
            ConnectionPcsc connection = Connect(out log);
            byte[] next, cert;
            // openssl des-ede-cbc, key 8765432100000000 1122334455667788, over E6 0000C8 22220000 ABCD00000001 0000.
            byte[] mac = connection.calculateDebitMAC(new byte[] { 0, 0, 0xC8 }, new byte[] { 0x22, 0x22, 0, 0 }, Atref,
                new byte[] { 0x87, 0x65, 0x43, 0x21, 0, 0, 0, 0, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88 }, ENCRYPTION_ALGORITHM.TriDES, out next);
            // In this triple DES case the key is 16 bytes long.
            Assert.Equal("5B-AC-7F-07", BitConverter.ToString(mac, 0, 4));
            // true asks for a debit certificate, which, like the inquire data, is only announced
            // with SW1 61.
            Apdu apdu = connection.debit(mac, new byte[] { 0, 0, 0xC8 }, new byte[] { 0x22, 0x22, 0, 0 }, true, out cert);
            Assert.True(apdu.Response.SW.Success);
            Assert.Equal(0x61, apdu.Response.SW.SW1);
            Assert.True(connection.getResponse(apdu.Response.SW.SW2, out cert).Response.SW.Success);
            // The certificate fetched with GET RESPONSE is six bytes long.
            Assert.Equal(6, cert.Length);
            connection.disconnect();
        }

        [Fact]
        public void RevokeDebitSendsItsMac()
        {
            TabPageReaderConnection log;
            ConnectionPcsc connection = Connect(out log);
            byte[] next;
            byte[] mac = connection.calculateRevokeDebitMAC(new byte[] { 0, 0, 0xC8 }, new byte[] { 0x22, 0x22, 0, 0 }, Atref,
                new byte[] { 0x87, 0x65, 0x43, 0x21, 0, 0, 0, 0 }, ENCRYPTION_ALGORITHM.DES, out next);
            Assert.True(connection.revokeDebit(mac).Response.SW.Success);
            // Revoke debit carries only the four MAC bytes, hence Lc 04.
            Assert.Contains("80 E8 00 00 04 08 BB D8 D6", log.logs);
            connection.disconnect();
        }

        [Fact]
        public void ExplorerReadsTheAccountFileOnceTheAccountBitIsSet()
        {
            TabPageReaderConnection log;
            ConnectionPcsc connection = Connect(out log);
            Acos3FileSystem files = new Acos3FileSystem(connection);
            // IsCreated comes from the personalization records, so they are read again after
            // createAccountFile to see the change.
            files.Manufacturer.getRecords();
            files.Personalization.getRecords();
            Assert.False(files.Personalization.AccountFile.IsCreated);
            Assert.True(files.Personalization.createAccountFile(false, false, true, false, false));
            files.Personalization.getRecords();
            Assert.True(files.Personalization.AccountFile.IsCreated);
            Assert.True(files.Personalization.AccountFile.getRecords());
            connection.disconnect();
        }

        [Fact]
        public void CreatedUserFileIsFoundInItsFf04Record()
        {
            TabPageReaderConnection log;
            ConnectionPcsc connection = Connect(out log);
            Acos3FileSystem files = new Acos3FileSystem(connection);
            files.Manufacturer.getRecords();
            files.Personalization.getRecords();
            files.UserManagement.getRecords();
            Acos3RecordFile definition = new Acos3RecordFile(new Acos3FileId(0x30, 0x03), 4, 16,
                new Acos3SecurityAttributes(0x00), new Acos3SecurityAttributes(0x40), false, false);
            // The returned file carries the FF04 record number that defines it.
            Acos3UserDataFile created = files.UserManagement.createUserDataFile(definition);
            Assert.NotNull(created);
            Apdu apdu = connection.selectFile(new Acos3FileId(0x30, 0x03));
            // On select, SW1 91 reports in SW2 the FF04 record defining the file, which must equal
            // the created file's RecordNo.
            Assert.Equal(0x91, apdu.Response.SW.SW1);
            Assert.Equal(created.RecordNo, apdu.Response.SW.SW2);
            connection.disconnect();
        }
    }
}
