/*
 * Builds vCard TEL and EMAIL lines from a number, an address and lists of type names.
 */
using System.Collections.Generic;

namespace Acr1251uReaderToolWidget
{
    /// <summary>
    /// vCard TEL line with its types, and an EMAIL line when an address or email type is set.
    /// </summary>
    public class TelecommunicationType
    {
        public string emailAddress = "";
        public string telephoneNumber = "";
        private List<string> _emailTypes = new List<string>();
        private List<string> _telephoneTypes = new List<string>();

        public void addEmailType(EmailType type)
        {
            // The preferred value becomes "pref" and other values become their enum name;
            // duplicates are kept.
            _emailTypes.Add(type == EmailType.preferred ? "pref" : type.ToString());
        }

        public void addTelephoneNumberType(TelephoneNumberType type)
        {
            _telephoneTypes.Add(type == TelephoneNumberType.preferred ? "pref" : type.ToString());
        }

        public string getFormattedString()
        {
            // The TEL line is always written, even for an empty number; one preferred type with
            // number 555 gives "TEL;TYPE=pref:555".
            string result = "TEL" + (_telephoneTypes.Count > 0 ? ";TYPE=" + string.Join(",", _telephoneTypes.ToArray()) : "") + ":" + telephoneNumber;
            // EMAIL is added after a CRLF when either an address or a type is present, so types
            // alone still produce a line with an empty address.
            if (emailAddress != "" || _emailTypes.Count > 0)
                result += "\r\nEMAIL" + (_emailTypes.Count > 0 ? ";TYPE=" + string.Join(",", _emailTypes.ToArray()) : "") + ":" + emailAddress;
            return result;
        }
    }
}
