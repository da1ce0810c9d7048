/*
 * Formats the vCard organization lines, joined by CRLF.
 */
namespace Acr1251uReaderToolWidget
{
    /// <summary>
    /// vCard organizational lines: ORG always, TITLE, ROLE and AGENT when set.
    /// </summary>
    public class OrganizationalType
    {
        public string organizationName = "";
        public string title = "";
        public string role = "";
        public string agent = "";

        public string getFormattedString()
        {
            string result = "ORG:" + organizationName;
            // Fields that are empty or only whitespace are left out; the others are escaped with
            // VCard.escapeString but not trimmed, while the organization name is written
            // unchanged.
            if (title.Trim() != "") result += "\r\nTITLE:" + VCard.escapeString(title);
            if (role.Trim() != "") result += "\r\nROLE:" + VCard.escapeString(role);
            if (agent.Trim() != "") result += "\r\nAGENT:" + VCard.escapeString(agent);
            return result;
        }
    }
}
