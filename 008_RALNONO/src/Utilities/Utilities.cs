using System;
using System.Text;
using System.Security.Cryptography;

namespace RALNONO.Utilities
{
    /// <summary>
    /// Static helpers for hex and ASCII conversion, DES and 3DES, MAC computation and session key
    /// derivation.
    /// </summary>
    public static class Utilities
    {


        /// <summary>
        /// Converts the bytes to a string. Each byte is delimited with a space.
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string hexToString(byte[] hex)
        {
            if (hex == null)
                return string.Empty;
            // BitConverter writes uppercase pairs joined by '-', so {0x0A, 0xFF} gives "0A FF". An
            // empty array gives an empty string.
            return BitConverter.ToString(hex).Replace('-', ' ');
        }
        /// <summary>
        /// Converts the selected bytes to a string. Each byte is delimited with a space.
        /// </summary>
        /// <param name="hex"></param>
        /// <param name="startIndex"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string hexToString(byte[] hex, int startIndex, int length)
        {
            String fullPath = BitConverter.ToString(hex, startIndex, length).Replace('-', ' ');
            return fullPath;
        }

        /// <summary>
        /// Same pairs as hexToString but with no separator: {0x0A, 0xFF} gives "0AFF". An empty
        /// array gives an empty string.
        /// </summary>
        public static string hexToNumericString(byte[] hex)
        {
            string value = String.Empty;
            if (hex == null)
                return String.Empty;
            for (int i = 0; i < hex.Length; i++)
            {
                value += String.Format("{0:X2}", hex[i]);
            }
            return value;
        }

        /// <summary>
        /// Converts the string passed to bytes. Note that there is no space padding.
        /// Hence, if the user string is 1234567, it will return 0x01 0x23 0x45 0x67
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] stringToHex(string data)
        {
            int length = data.Length;
            int size = 0;
            int i = 0;
            if (length % 2 == 0)
            {
                size = length / 2;
            }
            else
            {
                size = (length + 1) / 2;
                // An odd length gets a '0' on the right, so "1234567" becomes "12345670" and
                // yields 12 34 56 70.
                data = data.PadRight(length + 1, '0');
            }

            byte[] hex = new byte[size];

            for (i = 0; i < size; i++)
            {
                // Each pair is parsed as base 16. A non-hex character throws FormatException.
                hex[i] = System.Convert.ToByte(data.Substring(i * 2, 2), 16);
            }

            return hex;

        }

        /// <summary>
        /// returns an array of bytes based on the delimited string chars
        /// </summary>
        /// <param name="stringBytes"></param>
        /// <param name="delimeter"></param>
        /// <returns></returns>
        public static byte[] getBytes(string stringBytes, char delimeter)
        {
            // A single part that does not parse returns null for the whole string. This includes
            // an empty part from a doubled or trailing delimiter, or a value above FF.
            string[] strBytes = stringBytes.Split(delimeter);
            byte[] bytes = new byte[strBytes.Length];
            byte data;
            int i = 0;
            foreach (string str in strBytes)
            {
                if (byte.TryParse(str, System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.CurrentInfo, out data))
                {
                    bytes[i] = data;
                    i++;
                }
                else
                    return null;
            }
            return bytes;

        }

        /// <summary>
        /// The same as the getBytes(string, char) but has no delimiter i.e. 012345->01 23 45
        /// </summary>
        /// <param name="stringBytes"></param>
        /// <returns></returns>
        public static byte[] getBytes(string stringBytes)
        {
            string extractedString = "";
            int count = 0;

            // Blank or all-space input gives null.
            if (stringBytes.Trim() == "")
                return null;

            for (int i = 0; i < stringBytes.Length; i++)
            {
                if (stringBytes[i] == ' ')
                {
                    continue;

                }
                else
                {
                    // Spaces are dropped and a space is put before every new pair: "01 2345"
                    // becomes "01 23 45". An odd digit count leaves a one-digit last part, so
                    // "123" gives 12 03.
                    if (count > 0)
                    {
                        if (count % 2 == 0)
                            extractedString += " ";
                    }
                    extractedString += stringBytes[i].ToString();
                    count++;
                }
            }

            return getBytes(extractedString, ' ');
        }

        /// <summary>
        /// Converts the bytes to ascii
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static string hexToAscii(byte[] hex)
        {
			string returnString = string.Empty;
			string[] finalValue;
            if (hex != null)
			{
				returnString = new string(Encoding.ASCII.GetChars(hex));
				// Leading and trailing NULs are trimmed, then inner NULs are removed by splitting
				// and joining: 00 41 00 42 00 gives "AB". Bytes above 0x7F decode as '?'.
				returnString = returnString.Trim(new char[]{'\0'});
				if(returnString.LastIndexOf('\0') < returnString.Length)
				{
					finalValue = returnString.Split(new char[]{'\0'});
					returnString = string.Join("", finalValue);
				}
			}
            return returnString;
        }

        /// <summary>
        /// converts hex to ascii
        /// </summary>
        /// <param name="hex"></param>
        /// <param name="startIndex"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string hexToAscii(byte[] hex, int startIndex, int length)
        {
            string returnString = string.Empty;

            // Unlike the overload above, NUL characters are kept in the result.
            returnString = new string(Encoding.ASCII.GetChars(hex, startIndex, length));
            return returnString;
        }

        /// <summary>
        /// Converts the ascii string to bytes
        /// </summary>
        /// <param name="ascii"></param>
        /// <returns></returns>
        public static byte[] asciiToHex(string ascii)
        {
            byte[] returnBytes;
            // Characters outside ASCII are encoded as '?' (0x3F).
            returnBytes = Encoding.ASCII.GetBytes(ascii);
            return returnBytes;
        }


        /// <summary>
        /// With spaceInBetween, a space follows every byte, the last one included: {0x0A, 0xFF}
        /// gives "0A FF ".
        /// </summary>
        public static string byteAsString(byte[] tmpbytes, bool  spaceInBetween)
        {
            string returnString = string.Empty;
            if (tmpbytes == null)
                return "";
            for (int i = 0; i < tmpbytes.Length; i++)
            {
                returnString += string.Format("{0:X2}", tmpbytes[i]);
                if (spaceInBetween)
                    returnString = returnString + " ";
            }
            return returnString;
        }



        /// <summary>
        /// Converts a number to a bcd value. Note that the value must only be 0-99
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static byte integerToBcd(int number)
        {
            // 42 gives 0x42. Inputs from 100 to 159 give non-BCD nibbles (100 gives 0xA0). From
            // 160 up, or for negatives, the value leaves byte range and Convert.ToByte throws
            // OverflowException.
            int returndigit = 0;
            returndigit = (number / 10) << 4;
            returndigit |= number % 10;
            return System.Convert.ToByte(returndigit);
        }

        /// <summary>
        /// Exports an integer into 4 bytes
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static byte[] intToByte(int number)
        {
            // Big-endian order: 0x01020304 gives 01 02 03 04. Negative numbers keep their
            // two's-complement bytes.
            byte[] bytes = new byte[4];
            bytes[0] = (byte)((number >> 24) & 0xff);
            bytes[1] = (byte)((number >> 16) & 0xff);
            bytes[2] = (byte)((number >> 8) & 0xff);
            bytes[3] = (byte)((number) & 0xff);

            return bytes;

        }

        #region Symmetric Encryption Decryption Functions


        #region Triple Des Encryption

        /// <summary>
        /// The public API refuses DES's weak and semi-weak keys: the transform is made with the
        /// provider's own strong key, then given the wanted key through Mono's DESTransform.SetKey,
        /// which takes any key.
        /// </summary>
        public static ICryptoTransform createDesTransform(SymmetricAlgorithm Des, byte[] Key, byte[] IV, bool encrypt)
        {
            // Des.Key is read so the provider builds the transform with a key it accepts. If the
            // transform type has no non-public SetKey, GetMethod returns null and the call throws.
            ICryptoTransform transform = encrypt ? Des.CreateEncryptor(Des.Key, IV) : Des.CreateDecryptor(Des.Key, IV);
            transform.GetType().GetMethod("SetKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(transform, new object[] { Key });
            return transform;
        }

        /// <summary>
        /// Mono's 3DES transform makes one DES transform per eight-byte key, and each refuses a weak
        /// or semi-weak key: the transform is made with the provider's own strong key, then each part
        /// (E1, D2, E3 encrypting; D3, E2, D1 decrypting) is given K1, K2, K3 through SetKey. A 16-byte
        /// key has K3 = K1.
        /// </summary>
        public static ICryptoTransform create3DesTransform(SymmetricAlgorithm Symm, byte[] Key, bool encrypt)
        {
            ICryptoTransform transform = encrypt ? Symm.CreateEncryptor(Symm.Key, Symm.IV) : Symm.CreateDecryptor(Symm.Key, Symm.IV);
            string[] parts = encrypt ? new string[] { "E1", "D2", "E3" } : new string[] { "D3", "E2", "D1" };
            for (int i = 0; i < 3; i++)
            {
                byte[] desKey = new byte[8];
                // The offset wraps on Key.Length. A 16-byte key gives offsets 0, 8, 0 (K1, K2,
                // K1), a 24-byte key gives 0, 8, 16, and an 8-byte key gives K1 three times.
                Array.Copy(Key, i * 8 % Key.Length, desKey, 0, 8);
                object des = transform.GetType().GetField(parts[i], System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(transform);
                des.GetType().GetMethod("SetKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(des, new object[] { desKey });
            }
            return transform;
        }

        public static byte[] encrypt3Des(byte[] Data, byte[] Key, int encryptLength, System.Security.Cryptography.CipherMode mode, int outputLength)
        {
            byte[] outBytes = Utilities.encrypt3Des(Data, Key, null, encryptLength, mode, outputLength);
            return outBytes;
        }

        /// <summary>
        /// Triple Des Encryption based on the data, key and initial vector passed
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="Key"></param>
        /// <param name="initialVector"></param>
        /// <param name="encryptLength"></param>
        /// <param name="mode"></param>
        /// <param name="outputLength"></param>
        /// <returns></returns>
        public static byte[] encrypt3Des(byte[] Data, byte[] Key, byte[] initialVector, int encryptLength, System.Security.Cryptography.CipherMode mode, int outputLength)
        {
            System.Reflection.MethodInfo methEncryptor;
            object[] parameters;
            System.Security.Cryptography.SymmetricAlgorithm Symm = new System.Security.Cryptography.TripleDESCryptoServiceProvider();

            Symm.KeySize = 192;
            Symm.Mode = mode;
            Symm.Padding = System.Security.Cryptography.PaddingMode.Zeros;

            // The IV is set only for CBC. In ECB it is not used, which is why the shorter
            // overloads pass null.
            if (mode == System.Security.Cryptography.CipherMode.CBC)
                Symm.IV = initialVector;

            ICryptoTransform transEncryptor = create3DesTransform(Symm, Key, true);

            // Output goes into an encryptLength buffer and only its first outputLength bytes are
            // returned; getMAC uses 16 and keeps 8.
            byte[] encryptedData = new byte[encryptLength];
            transEncryptor.TransformBlock(Data, 0, Data.Length, encryptedData, 0);
            byte[] returnData = new byte[outputLength];
            Array.Copy(encryptedData, 0, returnData, 0, outputLength);
            return returnData;
        }



        #endregion

        #region DES Encryption

        public static byte[] encryptDes(byte[] Data, byte[] Key, int encryptLength, CipherMode mode)
        {
            byte[] outBytes = encryptDes(Data, Key, null, encryptLength, mode);
            return outBytes;
        }
        /// <summary>
        /// Des encryption based on the bytes, key, initial vector and ciphermode passed
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="Key"></param>
        /// <param name="initialVector"></param>
        /// <param name="encryptLength"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static byte[] encryptDes(byte[] Data, byte[] Key, byte[] initialVector, int encryptLength, CipherMode mode)
        {
            byte[] bKey;
            SymmetricAlgorithm Symm = new DESCryptoServiceProvider();;
            System.Reflection.MethodInfo methEncryptor;
            // Only the first 8 bytes of Key are used, so longer keys are cut and shorter keys make
            // Array.Copy throw.
            Symm.KeySize = 64;
            Symm.Mode = mode ;
            Symm.Padding = System.Security.Cryptography.PaddingMode.None;
            if (mode == System.Security.Cryptography.CipherMode.CBC)
                Symm.IV = initialVector;

            bKey = new byte[(int)Symm.KeySize / 8];
            Array.Copy(Key, 0, bKey, 0, bKey.Length);
            ICryptoTransform transEncryptor = createDesTransform(Symm, bKey, Symm.IV, true);

            // Only the first encryptLength bytes of Data are processed. With PaddingMode.None that
            // count must be a whole number of 8-byte blocks.
            byte[] encryptedData = transEncryptor.TransformFinalBlock(Data, 0, encryptLength);
            byte[] returnData = new byte[encryptLength];
            Array.Copy(encryptedData, 0, returnData, 0, encryptLength);
            return returnData;
        }

        #endregion

        #region Triple DES Decryption

        public static byte[] decrypt3Des(byte[] Data, byte[] Key, int encryptLength, System.Security.Cryptography.CipherMode mode, int outputLength)
        {
            byte[] outBytes = decrypt3Des(Data, Key, null, encryptLength, mode, outputLength);
            return outBytes;
        }
        /// <summary>
        /// Triple Des decryption based on the bytes, key, initial vector and ciphermode passed
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="Key"></param>
        /// <param name="initialVector"></param>
        /// <param name="encryptLength"></param>
        /// <param name="mode"></param>
        /// <param name="outputLength"></param>
        /// <returns></returns>
        public static byte[] decrypt3Des(byte[] Data, byte[] Key, byte[] initialVector, int encryptLength, System.Security.Cryptography.CipherMode mode, int outputLength)
        {
            System.Reflection.MethodInfo methEncryptor;
            object[] parameters;
            SymmetricAlgorithm Symm = new TripleDESCryptoServiceProvider();

            Symm.KeySize = 192;
            Symm.Mode = mode;
            Symm.Padding = System.Security.Cryptography.PaddingMode.Zeros;
           
            if (mode == System.Security.Cryptography.CipherMode.CBC)
                Symm.IV = initialVector;

            ICryptoTransform transEncryptor = create3DesTransform(Symm, Key, false);

            byte[] decryptedData = new byte[encryptLength];
            transEncryptor.TransformBlock(Data, 0, Data.Length, decryptedData, 0);
            byte[] returnData = new byte[outputLength];
            Array.Copy(decryptedData, 0, returnData, 0, outputLength);
            return returnData;
        }

        #endregion

        #region DES DEcryption

        public static byte[] decryptDes(byte[] Data, byte[] Key, int encryptLength, System.Security.Cryptography.CipherMode mode)
        {
            byte[] outBytes =Utilities.decryptDes(Data, Key, null, encryptLength, mode);
            return outBytes;
        }

        /// <summary>
        /// Des decryption based on the bytes, key, initial vector and ciphermode passed
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="Key"></param>
        /// <param name="initialVector"></param>
        /// <param name="encryptLength"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static byte[] decryptDes(byte[] Data, byte[] Key, byte[] initialVector, int encryptLength, System.Security.Cryptography.CipherMode mode)
        {
            byte[] bKey;
            SymmetricAlgorithm Symm = new System.Security.Cryptography.DESCryptoServiceProvider();
            Symm.KeySize = 64;
            Symm.Mode = mode;
            Symm.Padding = System.Security.Cryptography.PaddingMode.None;

            bKey = new byte[(int)Symm.KeySize / 8];
            Array.Copy(Key, 0, bKey, 0, bKey.Length);
            if (mode == System.Security.Cryptography.CipherMode.CBC)
                Symm.IV = initialVector;

            System.Reflection.MethodInfo methEncryptor;
            ICryptoTransform transEncryptor = createDesTransform(Symm, bKey, Symm.IV, false);

            // As in encryptDes, encryptLength must cover whole 8-byte blocks because there is no
            // padding.
            byte[] encryptedData = transEncryptor.TransformFinalBlock(Data, 0, encryptLength);
            byte[] returnData = new byte[encryptLength];
            Array.Copy(encryptedData, 0, returnData, 0, encryptLength);
            return returnData;
        }
        #endregion

        #endregion

        #region XOR,MAC and Key Generation Functions

        //Utility  method for xorring two array of bytes
        public static byte[] getXOR(byte[] data, byte[] XOR)
        {
            // The result has data's length. XOR must be at least as long, and its extra bytes are
            // ignored: {0x0F, 0xF0} with {0xFF, 0xFF, 0x11} gives {0xF0, 0x0F}.
            byte[] hex = new byte[data.Length];
            byte[] Xor = new byte[data.Length];

            Array.Copy(XOR, 0, Xor, 0, data.Length);

            int i = 0;
            for (i = 0; i < data.Length; i++)
            {
                hex[i] = System.Convert.ToByte((uint)data[i] ^ (uint)Xor[i]);
            }

            return hex;
        }

        /// <summary>
        /// get a random number
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public static byte[] getRandomNumber(int size)
        {
            // Filled from the cryptographic RNG. Size 0 gives an empty array.
            byte[] hex = new byte[size];
            using (RandomNumberGenerator random = new RNGCryptoServiceProvider())
            {
                random.GetBytes(hex);
            }
            return hex;
        }

        


        //Utility method for computing the MAC of a block of data using DES with CBC mode
        //returns the 8 byte mac
        public static byte[] getMAC(byte[] initialVector, byte[] data, byte[] key, bool useTriDes)
        {
            // Chains blocks as CBC does, one ECB call at a time. The first block is XORed with the
            // IV, and each later block with the previous ciphertext. The result is the last
            // ciphertext block.
            byte[] bytes = new byte[8];
            Array.Copy(data, 0, bytes, 0, 8);
            byte[] BytesXOR = getXOR(bytes, initialVector);
            byte[] encryptedBytesXOR;
           

            if (useTriDes)
                encryptedBytesXOR = encrypt3Des(BytesXOR, key, 16, System.Security.Cryptography.CipherMode.ECB, 8);
            else
                encryptedBytesXOR = encryptDes(BytesXOR, key, 8, System.Security.Cryptography.CipherMode.ECB);
            
            int index = 1;
            // Only whole 8-byte blocks are used: 20 bytes of data gives 2 rounds and the last 4
            // bytes are ignored. Data shorter than 8 bytes throws.
            int rounds = data.Length / 8;

            for (index = 1; index < rounds; index++)
            {
                Array.Copy(data, 8 * index, bytes, 0, 8);
                BytesXOR = getXOR(bytes, encryptedBytesXOR);
                if (useTriDes)
                    encryptedBytesXOR = encrypt3Des(BytesXOR, key, 16, System.Security.Cryptography.CipherMode.ECB, 8);
                else
                    encryptedBytesXOR = encryptDes(BytesXOR, key, 8, System.Security.Cryptography.CipherMode.ECB);
            }

            byte[] retBytes = new byte[8];
            Array.Copy(encryptedBytesXOR, 0, retBytes, 0, 8);

            return retBytes;
        }

        /// <summary>
        /// Loads a hex value from the array of bytes and returns the integer value
        /// Start with byte 0, 1, 2 and so forth.
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static int hexToDecimal(byte[] hex)
        {
            byte[] tmpbytes = new byte[hex.Length];
            Array.Copy(hex, tmpbytes, hex.Length);
            // Big-endian input is reversed so index i carries weight 256^i: {0x01, 0x00} gives
            // 256. An empty array gives 0. Values above int.MaxValue, such as FF FF FF FF, make
            // Convert.ToInt32 throw OverflowException.
            Array.Reverse(tmpbytes);
            int returnValue = 0;
            for (int i = 0; i < tmpbytes.Length; i++)
            {
                returnValue += System.Convert.ToInt32(System.Math.Pow(System.Convert.ToDouble(0x100), i) * tmpbytes[i]);
            }
            return returnValue;
        }


        // this function returns the value of the hex binary and converts to decimal
        // starts at byte 0
        /// <summary>
        /// Loads a hex value from the array of bytes and returns the integer value
        /// Start with byte 0, 1, 2 and so forth.
        /// </summary>
        /// <param name="hex"></param>
        /// <param name="startindex"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static int hexToDecimal(byte[] hex, int startindex, int length)
        {
            byte[] tmpbytes = new byte[length];
            Array.Copy(hex, startindex, tmpbytes, 0, length);
            return hexToDecimal(tmpbytes);
        }


        #endregion

        #region Session Key Generation Function

        /// <summary>
        /// returns the 401k session key 
        /// </summary>
        /// <param name="cardKey"></param>
        /// <param name="cardRandomNumber"></param>
        /// <param name="terminalKey"></param>
        /// <param name="terminalRandomNumber"></param>
        /// <returns></returns>
        public static byte[] getDesSessionKey(byte[] cardKey, byte[] cardRandomNumber, byte[] terminalKey, byte[] terminalRandomNumber)
        {
            byte[] sessionKey = new byte[8];
            // Session key = DES(terminalKey, DES(cardKey, cardRandomNumber) XOR
            // terminalRandomNumber), each step on one 8-byte ECB block.
            byte[] encryptedKey = encryptDes(cardRandomNumber, cardKey, 8, CipherMode.ECB);
            byte[] XOR = getXOR(encryptedKey, terminalRandomNumber);
            sessionKey = encryptDes(XOR, terminalKey, 8, CipherMode.ECB);
            return sessionKey;
        }

        /// <summary>
        /// returns the 401 3DES session key
        /// </summary>
        /// <param name="cardKey"></param>
        /// <param name="cardRandomNumber"></param>
        /// <param name="terminalKey"></param>
        /// <param name="terminalRandomNumber"></param>
        /// <returns></returns>
        public static byte[] get3DesSessionKey(byte[] cardKey, byte[] cardRandomNumber, byte[] terminalKey, byte[] terminalRandomNumber)
        {
            byte[] sessionKey = new byte[16];
            // The first half is the card random number encrypted with cardKey and then with
            // terminalKey.
            byte[] encRnd1 = encrypt3Des(cardRandomNumber, cardKey, 16, System.Security.Cryptography.CipherMode.ECB, 8);
            byte[] SessionKeyPart1 = encrypt3Des(encRnd1, terminalKey, 16, System.Security.Cryptography.CipherMode.ECB, 8);
            //now for the the second part of the session key
            byte[] roldKey = new byte[16];
            // roldKey is terminalKey with its two 8-byte halves swapped: K1||K2 becomes K2||K1.
            Array.Copy(terminalKey, 0, roldKey, 8, 8);
            Array.Copy(terminalKey, 8, roldKey, 0, 8);

            byte[] SessionKeyPart2 = encrypt3Des(terminalRandomNumber, roldKey, 16, System.Security.Cryptography.CipherMode.ECB, 8);

            // The 16-byte session key is the first half followed by the second half.
            Array.Copy(SessionKeyPart1, 0, sessionKey, 0, 8);
            Array.Copy(SessionKeyPart2, 0, sessionKey, 8, 8);

            return sessionKey;

        }
        #endregion

    }
}
