/*
 * Keeps an ordered list of NDEF records and serialises them into one message. Records are appended
 * or inserted and can be looked up by type. toByteArray encodes each record in order and
 * concatenates the results.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Acr1251uReaderToolWidget
{
    public class NdefMessage
    {
        private List<NdefRecord> ndefRecords = new List<NdefRecord>();

        public void appendRecord(NdefRecord record)
        {
            ndefRecords.Add(record);
        }

        public void insertRecord(int index, NdefRecord record)
        {
            // List.Insert throws ArgumentOutOfRangeException for an index below 0 or above the
            // count.
            ndefRecords.Insert(index, record);
        }

        public List<NdefRecord> getRecords()
        {
            // The live list is returned, so the caller's changes alter this message.
            return ndefRecords;
        }

        public NdefRecord getRecord(NdefRecordType recordType)
        {
            for (int i = 0; i < ndefRecords.Count; i++)
            {
                // Both the type name and its format must match. The first match wins, and null
                // means no match.
                if (ndefRecords[i].recordType.typeName == recordType.typeName &&
                    ndefRecords[i].recordType.typeNameFormat == recordType.typeNameFormat)
                {
                    return ndefRecords[i];
                }
            }

            return null;
        }

        public int getNumberOfRecords()
        {
            return ndefRecords.Count;
        }

        public byte[] toByteArray()
        {
            // With no records the result is an empty array.
            byte[] ndefMessage = new byte[0];
            byte[] recordData;
            int currentPosition = 0;

            for(int i=0; i<ndefRecords.Count; i++)
            {
                currentPosition = ndefMessage.Length;

                // The first record is flagged as message begin and the last as message end; a
                // single record gets both. Flags are set on the stored records and are
                // recomputed on every call.
                ndefRecords[i].messageBegin = (i == 0);
                ndefRecords[i].messageEnd = ((i+1) == ndefRecords.Count);

                recordData = ndefRecords[i].encodeToNdef();

                // The buffer grows by the record's length and the record is copied at the old end.
                // For example, records of 5 and 7 bytes give 12 bytes, with the second starting at
                // offset 5.
                Array.Resize<byte>(ref ndefMessage, ndefMessage.Length + recordData.Length);
                Array.Copy(recordData, 0, ndefMessage, currentPosition, recordData.Length);
            }

            return ndefMessage;
        }
    }
}
