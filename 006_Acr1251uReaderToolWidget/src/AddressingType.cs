/*
 * Formats a vCard ADR line from seven fields that default to empty strings.
 */
namespace Acr1251uReaderToolWidget
{
    /// <summary>
    /// vCard ADR line: PO box;extended address;street;locality;region;postal code;country.
    /// </summary>
    public class AddressingType
    {
        public string poBoxNumber = "";
        public string extendedAddress = "";
        public string streetAddress = "";
        public string locality = "";
        public string region = "";
        public string postalCode = "";
        public string country = "";

        public string getFormattedString()
        {
            // All seven parts are always joined, so empty ones leave bare separators: with only
            // locality "X" set, the result is "ADR:;;;X;;;". Values are written without escaping.
            return "ADR:" + string.Join(";", new string[] { poBoxNumber, extendedAddress, streetAddress, locality, region, postalCode, country });
        }
    }
}
