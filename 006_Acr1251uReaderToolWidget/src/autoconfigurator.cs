/*
 * Builds and parses the identification part of a vCard: IdentificationType holds name fields and a
 * birth date, writes them as FN, N, NICKNAME and BDAY lines, and reads FN and N lines back from
 * CRLF-separated ASCII text. VCard.escapeString backslash-escapes commas and semicolons, and only
 * the FN value is passed through it. The two event argument classes carry a reader name with
 * either a polling status and ATR bytes or an error message and code.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Timers;
using System.IO.Ports;

namespace Acr1251uReaderToolWidget
{
    public class IdentificationType
    {
        /// <summary>
        /// Fields start empty so the Trim calls in getFormattedString work on a fresh instance, and
        /// birthdate stays null until set, which leaves out the BDAY line.
        /// </summary>
        private string _formattedName = "";
        private string _givenName = "";
        private string _additionalName = "";
        private string _familyName = "";
        private string _nickName = "";
        private string _honorificPrefix = "";
        private string _honorificSuffix = "";
        private DateTime? _birthdate = null;

        public string formattedName
        {
            get
            {
                return _formattedName;
            }
            set
            {
                _formattedName = value;
            }
        }

        private const string SEPERATOR = ";";

        public string getFormattedString()
        {
            string result = "";

            string tmpS = "";

            if (formattedName.Trim() != "")
            {
                tmpS = VCard.escapeString(formattedName);
                result += "FN:" + tmpS;
            }


            // The N line is always written, even when every name part is empty. Without an FN line
            // the result begins with CRLF.
            result += "\r\nN:";

            result += familyName;

            result += SEPERATOR + givenName;
            result += SEPERATOR + additionalName;
            result += SEPERATOR + honorificPrefix;
            result += SEPERATOR + honorificSuffix;

            if (nickName.Trim() != "") result += "\r\nNICKNAME:" + nickName;
            // The null check must come first because the birthDate getter casts the nullable and
            // throws when it is unset.
            if (_birthdate != null) result += "\r\nBDAY:" + birthDate.ToString("yyyy-MM-dd");
            

            return result;
        }

        public string givenName { get { return _givenName; } set { _givenName = value; } }
        public string additionalName { get { return _additionalName; } set { _additionalName = value; } }
        public string familyName { get { return _familyName; } set { _familyName = value; } }
        public string nickName { get { return _nickName; } set { _nickName = value; } }
        public string honorificPrefix { get { return _honorificPrefix; } set { _honorificPrefix = value; } }
        public string honorificSuffix { get { return _honorificSuffix; } set { _honorificSuffix = value; } }
        /// <summary>
        /// Reading this before a value has been assigned throws InvalidOperationException.
        /// </summary>
        public DateTime birthDate { get { return (DateTime)_birthdate; } set { _birthdate = value; } }

        public void loadData(byte[] data)
        {
            loadData(Encoding.ASCII.GetString(data));
        }

        public void loadData(string dataAsString)
        {
            // Empty lines are dropped. Lines other than FN and N, including NICKNAME and BDAY, are
            // ignored below.
            string[] lines = dataAsString.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            string tmpS = "";

            foreach (string itm in lines)
            {
                tmpS = itm;
                tmpS = tmpS.TrimEnd();
                tmpS = tmpS.TrimStart();
                tmpS = tmpS.Trim('\0', '\n', '\r');

                // The prefix test ignores case. Substring(3) skips "FN:", so "FN:Ann" gives "Ann",
                // and a bare "fn" gives "".
                if (tmpS.Length >= 2 && tmpS.Substring(0, 2).ToLower() == "fn") formattedName = tmpS.Length >= 3 ? tmpS.Substring(3) : "";
                else if (tmpS.Length >= 2 && tmpS.Substring(0, 2).ToLower() == "n:")
                {
                    // The four extra separators guarantee at least five parts. For example,
                    // "N:Doe;John" becomes "Doe;John;;;;", which gives Doe, John and three empty
                    // fields.
                    string[] parts = (tmpS.Substring(2) + ";;;;").Split(';');
                    familyName = parts[0];
                    givenName = parts[1];
                    additionalName = parts[2];
                    honorificPrefix = parts[3];
                    honorificSuffix = parts[4];
                }

            }
        }
    }

    public class VCard
    {
        public static string escapeString(string text)
        {
            return escapeString(text, new char[] { ',', ';' });
        }

        public static string escapeString(string text, char[] characters)
        {
            string result = "";
            string tmpS = "";

            // Empty text, or a null or empty character list, is returned unchanged.
            if (text == "") return text;
            if (characters == null || characters.Length < 1) return text;

            result = text;

            for (int j = 0; j < characters.Length; j++)
            {
                tmpS = result;
                for (int i = 0; i < tmpS.Length; )
                {
                    if (tmpS[i] == characters[j])
                    {
                        tmpS = tmpS.Insert(i, "\\");
                        // Stepping by two moves past the inserted backslash and the matched
                        // character, so the same character is not escaped again. For example,
                        // "a,b;c" becomes "a\,b\;c".
                        i += 2;
                    }
                    else i++;
                }
                result = tmpS;
            }
            return result;
        }
    }

    public class CardPollingEventArg : EventArgs
    {
        public string reader;
        public CARD_STATUS status;
        public byte[] atr;
        internal int currentStatus;
    }

    public class CardPollingErrorEventArg : EventArgs
    {
        public string reader;
        public string errorMessage;
        public int errorCode;
    }
}
