/*
 * Tests that drive a ConnectionPcsc on the SAM reader through the security, key and account
 * commands, checking the exact header and data bytes each builds and the status it gets back. Each
 * test that talks to the card opens its own connection with Acos6SamTests.Connect and disconnects
 * at the end. Commands that return data answer with SW1 0x61, and Held then fetches the bytes with
 * GET RESPONSE. The challenge test also goes through CCardCommands, which logs what the connection
 * returns.
 */
using System;
using Acos6SamCardToolWidget;
using RALNONO.SmartCardReader;
using RALNONO.SmartCard;
using RALNONO.SmartCard.Acos6Sam;
using Xunit;
using Log = SmartCardTool.Tests.Acos6SamTests.Log;

namespace SmartCardTool.Tests
{
    /// <summary>
    /// Card security and SAM commands of 004 (CCardCommands, Connection over 003) against the stand-in's SAM.
    /// </summary>
    public class Acos6SamSecurityTests
    {
        /// <summary>
        /// Gives the raw command bytes the connection built, so tests can compare whole APDUs or
        /// slices of them; the cast throws if the command was not a TransmitCommand.
        /// </summary>
        private static byte[] Sent(Apdu apdu) { return ((TransmitCommand)apdu.Command).CommandBytes; }

        /// <summary>
        /// Asserts that the command succeeded with SW1 0x61 and SW2 equal to the expected length,
        /// then fetches that many bytes with GET RESPONSE, passing SW2 as the length. For an answer
        /// of 61 08 it asks for 8 bytes and asserts 8 came back.
        /// </summary>
        private static byte[] Held(ConnectionPcsc connection, Apdu apdu, int length)
        {
            Assert.True(apdu.Response.SW.Success);
            Assert.Equal(new byte[] { 0x61, (byte)length }, new[] { apdu.Response.SW.SW1, apdu.Response.SW.SW2 });
            byte[] data;
            Assert.True(connection.getResponse(apdu.Response.SW.SW2, out data).Response.SW.Success);
            Assert.Equal(length, data.Length);
            return data;
        }

        [Fact]
        public void WrongPinReportsTheTriesLeft()
        {
            ConnectionPcsc connection = Acos6SamTests.Connect(new Log());
            // Setting the PIN first gives the verify calls a known value, whatever earlier tests
            // left on the card.
            connection.changePin(0x11, 4, new byte[] { 1, 2, 3, 4 });
            Apdu apdu = connection.verify(0x11, 4, new byte[] { 1, 2, 3, 5 });
            Assert.False(apdu.Response.SW.Success);
            // After one wrong verify the card reports 2 tries left, and the status word is decoded
            // into this text.
            Assert.Equal("Verify failed, 2 tries remaining", apdu.Response.SW.Description);
            // The right PIN still passes after a single miss, so that miss did not block the PIN.
            Assert.True(connection.verify(0x11, 4, new byte[] { 1, 2, 3, 4 }).Response.SW.Success);
            connection.disconnect();
        }

        [Fact]
        public void ChangePinSendsTheNewPinUnderItsId()
        {
            ConnectionPcsc connection = Acos6SamTests.Connect(new Log());
            Apdu apdu = connection.changePin(0x12, 2, new byte[] { 0x35, 0x36 });
            // Class 00 and INS 24, then P1 00, P2 set to the PIN id 0x12, Lc 02 from the length
            // argument, and the two new PIN bytes.
            Assert.Equal(new byte[] { 0x00, 0x24, 0x00, 0x12, 0x02, 0x35, 0x36 }, Sent(apdu));
            Assert.True(apdu.Response.SW.Success);
            connection.disconnect();
        }

        [Fact]
        public void ChallengeIsLoggedAndGetResponseAsksForTheLength()
        {
            Log log = new Log();
            ConnectionPcsc connection = Acos6SamTests.Connect(log);
            CCardCommands commands = new CCardCommands();
            commands.ActiveConnection = connection;
            // getChallenge returns the random bytes and also logs them as "Random number: "
            // followed by their hex.
            byte[] challenge = commands.getChallenge(CHALLENGE_LENGTH.Four);
            Assert.Equal(4, challenge.Length);
            Assert.Contains(log.Lines, l => l.StartsWith("Random number: ") && l.EndsWith(RALNONO.Utilities.Utilities.hexToString(challenge)));
            byte[] data;
            // The requested length goes into the Le position, so asking for 5 bytes sends 00 C0 00
            // 00 05; only the sent bytes are checked.
            Assert.Equal(new byte[] { 0x00, 0xC0, 0x00, 0x00, 0x05 }, Sent(connection.getResponse(5, out data)));
            connection.disconnect();
        }

        [Fact]
        public void MutualAuthenticationEncryptsTheCardChallengeWithTheTerminalKey()
        {
            CCardCommands commands = new CCardCommands();
            byte[] key = { 0x3D, 0x40, 0x1E, 0x64, 0xEA, 0x84, 0xD0, 0xC7, 0xD7, 0xB2, 0xFE, 0xF3, 0x72, 0x74, 0x2F, 0x03 };
            // Values computed with openssl enc -des-ecb / -des-ede-ecb.
            Assert.Equal(new byte[] { 0x95, 0x16, 0x24, 0x2D, 0x18, 0x41, 0x49, 0x06 },
                commands.encryptForMutualAuthentication(new byte[] { 0xAC, 0x62, 0x11, 0x27, 0x9D, 0x34, 0xC2, 0xE1 }, key, ENCRYPTION_ALGORITHM.DES));
            Assert.Equal(new byte[] { 0xBB, 0x60, 0xBF, 0xBD, 0x44, 0x15, 0x6C, 0x6D },
                commands.encryptForMutualAuthentication(new byte[] { 0, 0, 0, 0, 0x7E, 0x12, 0x09, 0xDB }, key, ENCRYPTION_ALGORITHM.TriDES));
            ConnectionPcsc connection = Acos6SamTests.Connect(new Log());
            // P1 and P2 come from the first two arguments, and Lc 0x10 covers the two 8-byte
            // arrays; the card leaves 8 bytes for GET RESPONSE.
            Apdu apdu = connection.mutualAuthenticate(1, 2, new byte[8], new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            Assert.Equal(new byte[] { 0x00, 0x82, 0x01, 0x02, 0x10 }, new ArraySegment<byte>(Sent(apdu), 0, 5));
            Held(connection, apdu, 8);
            connection.disconnect();
        }

        [Fact]
        public void EncryptPutsAlgorithmAndModeInP1AndKeyInP2()
        {
            ConnectionPcsc connection = Acos6SamTests.Connect(new Log());
            Apdu apdu = connection.encrypt(CRYPTO_MODE.CBC, CRYPTO_KEY.BulkEncryptionKey, ENCRYPTION_ALGORITHM.DES, new byte[16]);
            // P1 0x03 carries CBC mode with DES, P2 0x03 selects the bulk encryption key, and Lc
            // 0x10 is the 16-byte input; 16 bytes of output wait on the card.
            Assert.Equal(new byte[] { 0x80, 0x74, 0x03, 0x03, 0x10 }, new ArraySegment<byte>(Sent(apdu), 0, 5));
            Held(connection, apdu, 16);
            connection.disconnect();
        }

        [Fact]
        public void PreparedAcosAuthenticationHoldsEncryptedChallengeAndTerminalRandom()
        {
            ConnectionPcsc connection = Acos6SamTests.Connect(new Log());
            Apdu apdu = connection.prepareAcosAuthentication(ENCRYPTION_ALGORITHM.TriDES, new byte[8]);
            // The 8-byte challenge is the only data, so Lc is 08, while the reply holds 16 bytes.
            Assert.Equal(new byte[] { 0x80, 0x78, 0x00, 0x00, 0x08 }, new ArraySegment<byte>(Sent(apdu), 0, 5));
            Held(connection, apdu, 16);
            connection.disconnect();
        }

        [Fact]
        public void InquireAccountBlockIsLaidOutInOrder()
        {
            ConnectionPcsc connection = Acos6SamTests.Connect(new Log());
            Apdu apdu = connection.verifyAcosInquireAccount(ENCRYPTION_ALGORITHM.DES, false, false, new byte[] { 1, 1, 1, 1 }, new byte[] { 2, 2, 2, 2 }, 3,
                new byte[] { 4, 4, 4 }, new byte[] { 5, 5, 5, 5, 5, 5 }, new byte[] { 6, 6, 6 }, new byte[] { 7, 7, 7, 7 }, new byte[] { 8, 8, 8, 8 });
            byte[] sent = Sent(apdu);
            // The data is 4+4+1+3+6+3+4+4 = 29 bytes (Lc 0x1D), so the whole command is 5 + 29 =
            // 34 bytes.
            Assert.Equal(5 + 29, sent.Length);
            // Offset 4 is Lc, then offsets 5–8 hold the 1s, 9–12 the 2s, 13 the single 3, 14–16
            // the 4s, and 17 the first 5.
            Assert.Equal(new byte[] { 0x1D, 1, 1, 1, 1, 2, 2, 2, 2, 3, 4, 4, 4, 5 }, new ArraySegment<byte>(sent, 4, 14));
            // The 5s fill offsets 17–22 and the 6s fill 23–25, so offset 25 is the last 6; the 7s
            // and 8s follow at 26–33.
            Assert.Equal(new byte[] { 6, 7, 7, 7, 7, 8, 8, 8, 8 }, new ArraySegment<byte>(sent, 25, 9));
            connection.disconnect();
        }

        [Fact]
        public void DebitTransactionIsPreparedWithAmountTtrefAndAtref()
        {
            ConnectionPcsc connection = Acos6SamTests.Connect(new Log());
            Apdu apdu = connection.prepareAcosDebitTransaction(ENCRYPTION_ALGORITHM.DES, false, new byte[] { 0, 0, 0x32 },
                new byte[] { 0, 0, 0, 6 }, new byte[] { 0xA, 0xB, 0xC, 0xD, 0xE, 0xF });
            // Lc 0x0D is 13 = 3 amount bytes + 4 TTREF bytes + 6 ATREF bytes, sent in that order.
            Assert.Equal(new byte[] { 0x80, 0x7C, 0x01, 0xE6, 0x0D, 0, 0, 0x32, 0, 0, 0, 6, 0xA, 0xB, 0xC, 0xD, 0xE, 0xF }, Sent(apdu));
            // The card answers 61 0B, leaving 11 bytes to fetch.
            Held(connection, apdu, 11);
            connection.disconnect();
        }

        [Fact]
        public void KeyTakenWithGetKeyIsGivenBackToSetKey()
        {
            ConnectionPcsc connection = Acos6SamTests.Connect(new Log());
            // The 28 bytes fetched split into an 8-byte random, a 16-byte key and a 4-byte MAC, in
            // that order.
            byte[] block = Held(connection, connection.getMasterKey(7, new byte[8]), 28);
            byte[] rnd = new byte[8], key = new byte[16], mac = new byte[4];
            Array.Copy(block, rnd, 8);
            Array.Copy(block, 8, key, 0, 16);
            Array.Copy(block, 24, mac, 0, 4);
            Apdu apdu = connection.setKey(7, rnd, key, mac);
            // P2 carries the key id 7 and Lc 0x1C is 28 = 8 + 16 + 4.
            Assert.Equal(new byte[] { 0x80, 0xC8, 0x00, 0x07, 0x1C }, new ArraySegment<byte>(Sent(apdu), 0, 5));
            // setKey puts the three parts back in the same order, so its data equals the block
            // getMasterKey returned.
            Assert.Equal(block, new ArraySegment<byte>(Sent(apdu), 5, 28));
            Assert.True(apdu.Response.SW.Success);
            connection.disconnect();
        }
    }
}
