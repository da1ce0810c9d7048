namespace Acr1251uReaderToolWidget
{
    /// <summary>
    /// The type of an NDEF record: its type name format (TNF) and type name, e.g. well-known "U".
    /// </summary>
    public class NdefRecordType
    {
        public NdefRecordType(TYPE_NAME_FORMAT typeNameFormat, string typeName)
        {
            this.typeNameFormat = typeNameFormat;
            this.typeName = typeName;
        }

        public TYPE_NAME_FORMAT typeNameFormat { get; set; }

        public string typeName { get; set; }
    }
}
