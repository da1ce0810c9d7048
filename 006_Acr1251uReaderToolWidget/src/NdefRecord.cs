using System;
using System.Text;
using RALNONO.SmartCardReader.Pcsc.Acr1251u;

namespace Acr1251uReaderToolWidget
{
    /// <summary>
    /// One NDEF record in the NFC Forum layout: a header byte (MB 0x80, ME 0x40, CF 0x20, SR 0x10,
    /// IL 0x08, TNF in the low 3 bits), the type length, the payload length (1 byte when SR, else 4
    /// bytes big-endian), the type and the payload. Records here carry no ID.
    /// </summary>
    public class NdefRecord
    {
        public NdefRecord(NdefRecordType recordType)
        {
            this.recordType = recordType;
            payload = new byte[0];
        }

        public NdefRecordType recordType { get; set; }

        public bool messageBegin { get; set; }

        public bool messageEnd { get; set; }

        public byte[] payload { get; set; }

        public void appendPayload(string data)
        {
            payload = Helper.appendArrays(payload, Encoding.ASCII.GetBytes(data));
        }

        public void appendPayload(byte data)
        {
            payload = Helper.appendArrays(payload, data);
        }

        public byte[] encodeToNdef()
        {
            byte[] type = Encoding.ASCII.GetBytes(recordType.typeName);
            bool shortRecord = payload.Length < 256;
            byte header = (byte)((int)recordType.typeNameFormat & 0x07);
            if (messageBegin) header |= 0x80;
            if (messageEnd) header |= 0x40;
            if (shortRecord) header |= 0x10;

            byte[] record = new byte[] { header, (byte)type.Length };
            if (shortRecord)
                record = Helper.appendArrays(record, (byte)payload.Length);
            else
                record = Helper.appendArrays(record, new byte[] { (byte)(payload.Length >> 24), (byte)(payload.Length >> 16), (byte)(payload.Length >> 8), (byte)payload.Length });
            record = Helper.appendArrays(record, type);
            return Helper.appendArrays(record, payload);
        }

        /// <summary>
        /// The NDEF message held in this record's payload (e.g. a Smart Poster's records).
        /// </summary>
        public NdefMessage getNestedNdefMessage()
        {
            return getNestedNdefMessage(0, payload);
        }

        /// <summary>
        /// Reads the records of the NDEF message that starts at startPosition, up to the record
        /// flagged message end or the end of the data; a record cut short ends the message.
        /// </summary>
        public static NdefMessage getNestedNdefMessage(int startPosition, byte[] data)
        {
            NdefMessage message = new NdefMessage();
            int position = startPosition;
            while (data != null && position + 3 <= data.Length)
            {
                byte header = data[position];
                int typeLength = data[position + 1];
                int payloadLength, idLength = 0;
                position += 2;
                if ((header & 0x10) != 0)
                    payloadLength = data[position++];
                else
                {
                    if (position + 4 > data.Length) break;
                    payloadLength = (data[position] << 24) | (data[position + 1] << 16) | (data[position + 2] << 8) | data[position + 3];
                    position += 4;
                }
                if ((header & 0x08) != 0 && position < data.Length)
                    idLength = data[position++];
                if (payloadLength < 0 || position + typeLength + idLength + payloadLength > data.Length) break;

                NdefRecord record = new NdefRecord(new NdefRecordType((TYPE_NAME_FORMAT)(header & 0x07), Encoding.ASCII.GetString(data, position, typeLength)));
                position += typeLength + idLength;
                record.payload = new byte[payloadLength];
                Array.Copy(data, position, record.payload, 0, payloadLength);
                position += payloadLength;
                record.messageBegin = (header & 0x80) != 0;
                record.messageEnd = (header & 0x40) != 0;
                message.appendRecord(record);
                if (record.messageEnd) break;
            }
            return message;
        }
    }
}
