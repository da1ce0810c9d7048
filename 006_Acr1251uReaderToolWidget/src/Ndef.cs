using System.Text;

namespace Acr1251uReaderToolWidget
{
    /// <summary>
    /// NDEF messages built from several records.
    /// </summary>
    public static class Ndef
    {
        /// <summary>
        /// A Smart Poster: one well-known "Sp" record whose payload is an NDEF message of a URI
        /// record (identifier code, then the rest of the URI), a Text title record (status byte
        /// holding the language length, the language, the title) and, when given, an "act" record.
        /// </summary>
        public static byte[] encodeSmartPoster(string language, string title, URI_IDENTIFIER_CODE uriPrefix, string uri, ACTION_RECORD? action)
        {
            NdefMessage nested = new NdefMessage();

            NdefRecord uriRecord = new NdefRecord(new NdefRecordType(TYPE_NAME_FORMAT.NFC_FORM_WELL_KNOWN_TYPE, "U"));
            uriRecord.appendPayload((byte)uriPrefix);
            uriRecord.appendPayload(uri);
            nested.appendRecord(uriRecord);

            NdefRecord titleRecord = new NdefRecord(new NdefRecordType(TYPE_NAME_FORMAT.NFC_FORM_WELL_KNOWN_TYPE, "T"));
            titleRecord.appendPayload((byte)(Encoding.ASCII.GetByteCount(language) & 0x3F));
            titleRecord.appendPayload(language);
            titleRecord.appendPayload(title);
            nested.appendRecord(titleRecord);

            if (action != null)
            {
                NdefRecord actionRecord = new NdefRecord(new NdefRecordType(TYPE_NAME_FORMAT.NFC_FORM_WELL_KNOWN_TYPE, "act"));
                actionRecord.appendPayload((byte)action.Value);
                nested.appendRecord(actionRecord);
            }

            NdefRecord smartPoster = new NdefRecord(new NdefRecordType(TYPE_NAME_FORMAT.NFC_FORM_WELL_KNOWN_TYPE, "Sp"));
            smartPoster.payload = nested.toByteArray();
            NdefMessage message = new NdefMessage();
            message.appendRecord(smartPoster);
            return message.toByteArray();
        }
    }
}
