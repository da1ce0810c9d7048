/*
 * Splits a 25-byte account inquiry reply into typed fields, copying each byte field into a new
 * array of its own.
 */
using System;

namespace RALNONO.SmartCard.Acos3Combi
{
    // 25 bytes
    public struct Acos3InquireAccountData
    {
        public byte[] MAC;
        public TRANSACTION_TYPE TransactionType;
        public byte[] Balance;
        public byte[] ATREF;
        public byte[] MaximumBalance;
        public byte[] TTREFC;
        public byte[] TTREFD;

        public Acos3InquireAccountData(byte[] data)
        {
            // Offsets are MAC 0–3, transaction type 4, Balance 5–7, ATREF 8–13, MaximumBalance
            // 14–16, TTREFC 17–20 and TTREFD 21–24; input shorter than 25 bytes makes Array.Copy
            // throw.
            MAC = new byte[4];
            Array.Copy(data, 0, MAC, 0, 4);

            TransactionType = (TRANSACTION_TYPE)data[4];

            Balance = new byte[3];
            Array.Copy(data, 5, Balance, 0, 3);

            ATREF = new byte[6];
            Array.Copy(data, 8, ATREF, 0, 6);

            MaximumBalance = new byte[3];
            Array.Copy(data, 14, MaximumBalance, 0, 3);

            TTREFC = new byte[4];
            Array.Copy(data, 17, TTREFC, 0, 4);

            TTREFD = new byte[4];
            Array.Copy(data, 21, TTREFD, 0, 4);
        }
    }
}
