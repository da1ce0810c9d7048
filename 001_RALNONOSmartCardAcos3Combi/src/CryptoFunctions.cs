/*
 * Provides single-block DES and triple-DES encryption and a chained MAC built from them. getMAC
 * XORs each 8-byte block of data with the previous result, starting with the initial vector. It
 * encrypts each result with encrypt3Des or encryptDes, and the last output is the MAC.
 */
using System;
using System.Security.Cryptography;
using System.Reflection;

namespace RALNONO.SmartCard.Acos3Combi
{
    internal static class CryptoFunctions
    {
        /// <summary>
        /// Transforms Data.Length bytes with zero padding into a buffer of encryptLength bytes and
        /// returns the first outputLength bytes; TransformBlock needs an input length that is a
        /// multiple of 8.
        /// </summary>
        public static byte[] encrypt3Des(byte[] Data, byte[] Key, int encryptLength, CipherMode mode, int outputLength)
        {
            SymmetricAlgorithm _3des = new TripleDESCryptoServiceProvider();
            _3des.KeySize = 192;
            _3des.Mode = mode;
            _3des.Padding = PaddingMode.Zeros;

            // The same transform as 008's 3DES, with a zero IV.
            _3des.IV = new byte[8];
            ICryptoTransform ict = RALNONO.Utilities.Utilities.create3DesTransform(_3des, Key, true);
            byte[] tempData = new byte[encryptLength];
            ict.TransformBlock(Data, 0, Data.Length, tempData, 0);

            byte[] ret = new byte[outputLength];
            Array.Copy(tempData, 0, ret, 0, outputLength);

            return ret;
        }

        public static byte[] encryptDes(byte[] Data, byte[] Key, int encryptLength, CipherMode mode)
        {
            SymmetricAlgorithm des = new DESCryptoServiceProvider();
            des.KeySize = 64;
            des.Mode = mode;

            // Only the first 8 bytes of Key are used.
            byte[] desKey = new byte[des.KeySize / 8];
            Array.Copy(Key, 0, desKey, 0, desKey.Length);

            ICryptoTransform ict = RALNONO.Utilities.Utilities.createDesTransform(des, desKey, new byte[8], true);
            // TransformFinalBlock pads with the default PKCS7 mode, so an 8-byte input yields 16
            // bytes, and only the first 8 are returned.
            byte[] tempData = ict.TransformFinalBlock(Data, 0, encryptLength);
            byte[] ret = new byte[8];
            Array.Copy(tempData, 0, ret, 0, 8);

            return ret;
        }

        public static byte[] getXOR(byte[] data, byte[] XOR)
        {
            byte[] ret = new byte[data.Length];
            byte[] _XOR = new byte[data.Length];
            // Only the first data.Length bytes of XOR are used; a shorter XOR array makes
            // Array.Copy throw.
            Array.Copy(XOR, 0, _XOR, 0, data.Length);

            int ctr = 0;
            for (ctr = 0; ctr < data.Length; ctr++)
            {
                ret[ctr] = System.Convert.ToByte((uint)data[ctr] ^ (uint)_XOR[ctr]);
            }
            return ret;
        }

        public static byte[] getMAC(byte[] initialVector, byte[] data, byte[] key, bool useTriDes)
        {
            byte[] temp = new byte[8];
            Array.Copy(data, 0, temp, 0, 8);

            byte[] tempXOR = getXOR(temp, initialVector);
            byte[] mac;

            if(useTriDes)
                mac = encrypt3Des(tempXOR, key, 16, CipherMode.ECB, 8);
            else
                mac = encryptDes(tempXOR, key, 8, CipherMode.ECB);

            int blockCtr = 1;
            // Bytes after the last whole 8-byte block are ignored, so 20 bytes give 2 blocks. Data
            // shorter than 8 bytes makes the first copy throw.
            int blockCount = data.Length / 8;

            // With 24 bytes, block 0 is XORed with the vector and encrypted, then blocks 1 and 2
            // are each XORed with the previous result before encryption.
            for (blockCtr = 1; blockCtr < blockCount; blockCtr++)
            {
                Array.Copy(data, 8 * blockCtr, temp, 0, 8);
                tempXOR = getXOR(temp, mac);
                if (useTriDes)
                    mac = encrypt3Des(tempXOR, key, 16, CipherMode.ECB, 8);
                else
                    mac = encryptDes(tempXOR, key, 8, CipherMode.ECB);
            }

            byte[] ret = new byte[8];
            Array.Copy(mac, 0, ret, 0, 8);
            return ret;
        }

    }
}
