/*
 * Encodes user input into NDEF messages of four kinds: smart poster, text, URI and vCard. It also
 * decodes a received NDEF message into a '|'-separated string whose first field is the type of the
 * message's first record. The encoders fill NdefRecord and NdefMessage objects and return the
 * serialised bytes. The decoder returns null for anything it does not recognise. Connection state
 * changes only enable, disable and reset the panel. Assigning UiPanel passes along the
 * CDeviceSettings instance held at that moment, so nfcController should be set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RALNONO.SmartCardReader.Pcsc.Acr1251u;

namespace Acr1251uReaderToolWidget
{
	public class CNdefTool
	{
		private CDeviceSettings _nfcController;
		private Session _session;
		private UICustomNdefTool _uiPanel;
        private bool _selected;

        public CNdefTool(Session session)
        {
			_session = session;
            // Removing before adding leaves this instance subscribed at most once.
            _session.ActiveConnection.EventConnectionStateChanged -= new Connection.delConnectionStateChanged(EventConnectionStateChanged);
            _session.ActiveConnection.EventConnectionStateChanged += new Connection.delConnectionStateChanged(EventConnectionStateChanged);
        }

        private void EventConnectionStateChanged(Connection connection, CONNECTION_STATE state)
        {
            // Events that arrive before a panel is assigned are ignored.
            if (_uiPanel != null)
            {
                switch (state)
                {
                    case CONNECTION_STATE.Connected:
                        _uiPanel.Enabled = true;
                        break;

                    case CONNECTION_STATE.Disconnected:
                        _uiPanel.Enabled = false;
						// On disconnection the panel is disabled and its form reset.
						_uiPanel.resetForm();
                        break;

                    default:
                        break;
                }
            }
        }

        public UICustomNdefTool UiPanel
        {
            get
            {
                return _uiPanel;
            }
            set
            {
                _uiPanel = value;
                _uiPanel.controller = this;
				// Hands over the current nfcController value; a later assignment to nfcController
				// does not reach this panel.
				_uiPanel.nfcController = _nfcController;
            }
        }

        public CDeviceSettings nfcController
        {
            get { return _nfcController; }
            set { _nfcController = value; }
        }

        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        public byte[] encodeToNdefSmartPoster(string smartPosterTitle, URI_IDENTIFIER_CODE uriPrefix, string uri, ACTION_RECORD? action)
        {
            // The language is fixed to "en", and the poster layout comes from
            // Ndef.encodeSmartPoster.
            byte[] ndefMessage = Ndef.encodeSmartPoster("en", smartPosterTitle, uriPrefix, uri, action);

            // A null or empty result becomes an exception instead of being returned.
            if (ndefMessage == null || ndefMessage.Length < 1)
                throw new Exception("Failed to encode smart poster");

            return ndefMessage;
        }

        public byte[] encodeToNdefMessage(string message)
        {
                // Text record status byte: bit 7 clear selects UTF-8 and the low bits hold the
                // language code length, here 5 for "en-US".
                byte mask = 0;
                mask |= 0x5;
                NdefMessage ndefMessage = new NdefMessage();
                NdefRecord ndefRecord = new NdefRecord(new NdefRecordType(TYPE_NAME_FORMAT.NFC_FORM_WELL_KNOWN_TYPE, "T"));
                // The single record is both the first and the last of the message.
                ndefRecord.messageBegin = true;
                ndefRecord.messageEnd = true;
                ndefRecord.appendPayload(message);
                // The payload is set anew from here on, so its final bytes are status byte,
                // language code, then text. For "Hi" that is 05 65 6E 2D 55 53 48 69, and
                // Encoding.ASCII turns any character above 0x7F into '?'.
                ndefRecord.payload = new byte[] { mask };
                ndefRecord.payload = Helper.appendArrays(ndefRecord.payload, Encoding.ASCII.GetBytes("en-US"));
                ndefRecord.payload = Helper.appendArrays(ndefRecord.payload, Encoding.ASCII.GetBytes(message));
                ndefMessage.appendRecord(ndefRecord);
                byte[] ndefMessageBytes = ndefMessage.toByteArray();
                return ndefMessageBytes;
        }

        public byte[] encodeToNdefUri(URI_IDENTIFIER_CODE uriPrefix, string uri)
        {
            NdefMessage ndefMessage = new NdefMessage();
            NdefRecord ndefRecord = new NdefRecord(new NdefRecordType(TYPE_NAME_FORMAT.NFC_FORM_WELL_KNOWN_TYPE, "U"));
            ndefRecord.messageBegin = true;
            ndefRecord.messageEnd = true;
            // URI record payload: the identifier code byte stands for the scheme, so uri should
            // hold only the part after it; interpretReceivedData reads this layout back.
            ndefRecord.appendPayload((byte)uriPrefix);
            ndefRecord.appendPayload(uri);
            ndefMessage.appendRecord(ndefRecord);
            byte[] ndefMessageBytes = ndefMessage.toByteArray();
            return ndefMessageBytes;
        }

        public byte[] encodeToNdefVCard(string givenName, string middleName, string surname)
        {
            // Builds vCard 3.0 text line by line with CRLF separators. Only the three name parts
            // come from the arguments; every other property is left empty. The fixed opening
            // "BEGIN:VCARD\r\nVERSION:3.0\r\n" is 26 bytes, which bears on the 30-byte skip in
            // interpretReceivedData.
            string text = "BEGIN:VCARD\r\nVERSION:3.0";
            IdentificationType identification = new IdentificationType();
            identification.givenName = givenName;
            identification.additionalName = middleName;
            identification.familyName = surname;
            identification.honorificPrefix = "";
            identification.honorificSuffix = "";
            identification.formattedName = "";
            identification.nickName = "";
            text += "\r\n" + identification.getFormattedString();
            OrganizationalType organizational = new OrganizationalType();
            organizational.organizationName =  VCard.escapeString("");
            organizational.title = "";
            organizational.role = "";
            organizational.agent = "";
            text += "\r\n" + organizational.getFormattedString();
            AddressingType addressing = new AddressingType();
            addressing.poBoxNumber = "";
            addressing.streetAddress = "";
            addressing.extendedAddress = "";
            addressing.locality = "";
            addressing.region = "";
            addressing.postalCode = "";
            addressing.country = "";
            text += "\r\n" + addressing.getFormattedString();
            TelecommunicationType telecommunication = new TelecommunicationType();
            telecommunication.emailAddress = "";
            telecommunication.addEmailType(EmailType.internet);
            telecommunication.telephoneNumber = "";
            telecommunication.addTelephoneNumberType(TelephoneNumberType.home);
            telecommunication.addTelephoneNumberType(TelephoneNumberType.voice);
            telecommunication.addTelephoneNumberType(TelephoneNumberType.preferred);
            text += "\r\n" + telecommunication.getFormattedString();
            // The second telephone entry is built on a fresh object, so its work and fax types are
            // not mixed with the home, voice and preferred types of the first.
            telecommunication = new TelecommunicationType();
            telecommunication.telephoneNumber = "";
            telecommunication.addTelephoneNumberType(TelephoneNumberType.work);
            telecommunication.addTelephoneNumberType(TelephoneNumberType.fax);           
            text += "\r\n" + telecommunication.getFormattedString();
            // The card ends with END:VCARD followed by an empty line.
            text += "\r\nEND:VCARD\r\n\r\n";
            // A media-type record whose type name is the MIME type, which is the exact string
            // interpretReceivedData compares against.
            NdefRecord ndefRecord = new NdefRecord(new NdefRecordType(TYPE_NAME_FORMAT.MEDIA_TYPE, "text/x-vCard"));
            ndefRecord.appendPayload(text);
            NdefMessage ndefMessage = new NdefMessage();
            ndefMessage.appendRecord(ndefRecord);
            byte[] ndefMessageBytes = ndefMessage.toByteArray();
            return ndefMessageBytes;
        }

        /// <summary>
        /// Results by first record type are "Sp|prefix|uri|action|title", "T|text", "U|prefix|uri",
        /// or "text/x-vCard|" followed by the vCard body with ';' turned into '|'. Null comes back
        /// for any other type, an empty message, or a smart poster that lacks nested records or a
        /// URI record. Only the first record's type picks the branch, and for text, URI and vCard
        /// only that record is read.
        /// </summary>
        public String interpretReceivedData(byte[] receivedData)
        {
            int nestedNdefStartPosition = 0;
            byte[] dataToProcess = new byte[0];
            int payloadLength = 0;
            byte totalBytesToRead = 0;
            string recordType = "";
            string recognizedNdef = "";

            // Get the first nested NDEF message (it should only be 1)
            NdefMessage ndefMessage = NdefRecord.getNestedNdefMessage(nestedNdefStartPosition, receivedData);

            // A message without records returns null before any record is indexed.
            if (ndefMessage.getNumberOfRecords() < 1)
                return null;

            // Get all the NDEF records
            List<NdefRecord> ndefRecordList = ndefMessage.getRecords();

            // Get the type of the first record to further determine the type of NDEF message
            recordType = ndefRecordList[0].recordType.typeName;
            
            // NDEF message is a Smart Poster...
            if (recordType == "Sp")
            {
                // Get the nested NDEF message
                NdefMessage nestedNdefMessage = ndefRecordList[0].getNestedNdefMessage();

                // Make sure that the NDEF message contains 1 or more records
                if (nestedNdefMessage.getNumberOfRecords() < 1)
                    return null;

                // Get the record that contains the URI
                NdefRecord ndefRecord = nestedNdefMessage.getRecord(new NdefRecordType(TYPE_NAME_FORMAT.NFC_FORM_WELL_KNOWN_TYPE, "U"));

                // Make sure that the record exists
                if (ndefRecord == null)
                    return null;

                // Prepend the the recognized type and delimiter
                recognizedNdef = recordType;
                recognizedNdef += "|";

                // Get the URI identifier code
                switch ((URI_IDENTIFIER_CODE)ndefRecord.payload[0])
                {
                    case URI_IDENTIFIER_CODE.HTTP:
                        recognizedNdef += "http://";
                        break;
                    case URI_IDENTIFIER_CODE.HTTPS:
                        recognizedNdef += "https://";
                        break;
                    case URI_IDENTIFIER_CODE.HTTP_WWW:
                        recognizedNdef += "http://www.";
                        break;
                    case URI_IDENTIFIER_CODE.HTTPS_WWW:
                        recognizedNdef += "https://www.";
                        break;
                    case URI_IDENTIFIER_CODE.MAIL_TO:
                        recognizedNdef += "mailto:";
                        break;
                    case URI_IDENTIFIER_CODE.TEL:
                        recognizedNdef += "tel:";
                        break;
                    // Only six identifier codes are expanded; any other code leaves the prefix
                    // field empty, as in "Sp||rest".
                    default:
                        recognizedNdef += "";
                        break;
                }

                // Append the delimiter
                recognizedNdef += "|";

                // Append the URI data
                recognizedNdef += Encoding.ASCII.GetString(ndefRecord.payload.Skip(1).Take(ndefRecord.payload.Length - 1).ToArray());

                // Append the delimiter
                recognizedNdef += "|";

                // Get the action record
                ndefRecord = nestedNdefMessage.getRecord(new NdefRecordType(TYPE_NAME_FORMAT.NFC_FORM_WELL_KNOWN_TYPE, "act"));

                // Make sure that the record exists
                if (ndefRecord == null)
                    recognizedNdef += "No Action|";
                else
                {
                    // Get the action type
                    switch ((ACTION_RECORD)ndefRecord.payload[0])
                    {
                        case ACTION_RECORD.DO_THE_ACTION:
                            recognizedNdef += "Do the Action|";
                            break;
                        case ACTION_RECORD.OPEN_FOR_EDITING:
                            recognizedNdef += "Open for Editing|";
                            break;
                        case ACTION_RECORD.SAVE_FOR_LATER:
                            recognizedNdef += "Save for Later|";
                            break;
                        // An unrecognised action byte is reported the same way as a missing action
                        // record.
                        default:
                            recognizedNdef += "No Action|";
                            break;
                    }
                }

                // Get the record that contains the title
                ndefRecord = nestedNdefMessage.getRecord(new NdefRecordType(TYPE_NAME_FORMAT.NFC_FORM_WELL_KNOWN_TYPE, "T"));

                // Make sure that the record exists
                if (ndefRecord == null)
                    recognizedNdef += " ";
                else
                {
                    // Get the length of the language field
                    totalBytesToRead = (byte)(ndefRecord.payload[0] & 0x1f);

                    // Compute how much bytes to copy
                    payloadLength = ndefRecord.payload.Length - (totalBytesToRead - 1);

                    // Append the title data
                    recognizedNdef += Encoding.ASCII.GetString(ndefRecord.payload.Skip(totalBytesToRead + 1).Take(payloadLength).ToArray());
                }

                return recognizedNdef;
            }

            // Else if the NDEF message is a Text message
            else if (recordType == "T")
            {
                // Prepend the recognized type and delimiter
                recognizedNdef = "T|";

                // Get the record to copy from
                NdefRecord ndefRecord = ndefRecordList[0];

                // Get the length of the language field
                totalBytesToRead = (byte)(ndefRecord.payload[0] & 0x1f);

                // Compute how much bytes to copy
                payloadLength = ndefRecord.payload.Length - (totalBytesToRead - 1);

                // Append the title data
                recognizedNdef += Encoding.ASCII.GetString(ndefRecord.payload.Skip(totalBytesToRead + 1).Take(payloadLength).ToArray());

                // The low five bits of the status byte give the language code length n, and Skip(n
                // + 1) passes over the status byte and the code. The count Length - (n - 1) is
                // more than what remains, and Take stops at the end of the sequence, so the whole
                // rest is returned. For payload 05 'en-US' 'Hi', length is 8 and n is 5; Skip(6)
                // leaves 2 bytes, Take(4) yields "Hi", and the result is "T|Hi".
                return recognizedNdef;
            }

            // Else if the NDEF message is a URI message
            else if (recordType == "U")
            {
                // Get the record to copy from
                NdefRecord ndefRecord = ndefRecordList[0];

                // Prepend the the recognized type and delimiter
                recognizedNdef = recordType;
                recognizedNdef += "|";

                // Get the URI identifier code
                switch ((URI_IDENTIFIER_CODE)ndefRecord.payload[0])
                {
                    case URI_IDENTIFIER_CODE.HTTP:
                        recognizedNdef += "http://";
                        break;
                    case URI_IDENTIFIER_CODE.HTTPS:
                        recognizedNdef += "https://";
                        break;
                    case URI_IDENTIFIER_CODE.HTTP_WWW:
                        recognizedNdef += "http://www.";
                        break;
                    case URI_IDENTIFIER_CODE.HTTPS_WWW:
                        recognizedNdef += "https://www.";
                        break;
                    case URI_IDENTIFIER_CODE.MAIL_TO:
                        recognizedNdef += "mailto:";
                        break;
                    case URI_IDENTIFIER_CODE.TEL:
                        recognizedNdef += "tel:";
                        break;
                    // Any other identifier code adds nothing, so the result looks like "U||rest".
                    default:
                        recognizedNdef += "";
                        break;
                }

                // Append the delimiter
                recognizedNdef += "|";

                // Append the URI data
                recognizedNdef += Encoding.ASCII.GetString(ndefRecord.payload.Skip(1).Take(ndefRecord.payload.Length - 1).ToArray());

                // Every byte after the identifier code is decoded as ASCII, with bytes above 0x7F
                // becoming '?'.
                return recognizedNdef;
            }

            // Else if the NDEF message is a vCard
            else if (recordType == "text/x-vCard")
            {
                // Get the record to copy from
                NdefRecord ndefRecord = ndefRecordList[0];

                // Prepend the the recognized type and delimiter
                recognizedNdef = recordType;
                // The first 30 payload bytes are skipped: the 26-byte opening written by
                // encodeToNdefVCard plus the first four bytes of the identification line that
                // follows it.
                recognizedNdef += "|";

                // Append the title data
                recognizedNdef += Encoding.ASCII.GetString(ndefRecord.payload.Skip(30).Take(ndefRecord.payload.Length - 30).ToArray());
                // Replace runs on the whole string, but the type prefix holds no ';', so only the
                // separators inside the vCard body change.
                recognizedNdef = recognizedNdef.Replace(";", "|");

                return recognizedNdef;
            }
  
            // Any other first record type, including a media type other than text/x-vCard, is not
            // recognised.
            return null;
        }
    }
}
