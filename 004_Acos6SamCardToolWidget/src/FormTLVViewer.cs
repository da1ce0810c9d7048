/*
 * Displays a file definition read-only. Setting SelectedTLVBytes writes the full bytes as hex and
 * a blank line. It then walks the content after the two-byte outer tag and length and prints each
 * inner tag-length-value on its own line.
 */
using System.Text;
using System.Windows.Forms;
using RALNONO.Utilities;

namespace Acos6SamCardToolWidget
{
    /// <summary>
    /// Shows a file definition: the whole FCP, then each TLV inside the 62 template on its own line.
    /// </summary>
    public class FormTLVViewer : FormParameters
    {
        private TextBox TextBoxTLV;

        public FormTLVViewer()
        {
            this.Text = "File Definition TLV";
            TextBoxTLV = addTextBox("TLV bytes:", 200);
            TextBoxTLV.ReadOnly = true;
            addButtons("OK");
        }

        public byte[] SelectedTLVBytes
        {
            set
            {
                StringBuilder text = new StringBuilder();
                text.AppendLine(Utilities.hexToString(value));
                text.AppendLine();
                // Starts at 2 to skip the outer tag and its single length byte.
                int cursor = 2;
                // The loop needs both a tag and a length byte, so a lone trailing byte is not
                // printed.
                while (cursor + 1 < value.Length)
                {
                    int length = value[cursor + 1];
                    // The copy is clipped to the bytes that remain; example: 62 04 83 05 3F 00
                    // prints 83 05 3F 00, and the cursor then moves past the end and the loop
                    // stops.
                    byte[] tlv = new byte[System.Math.Min(2 + length, value.Length - cursor)];
                    System.Array.Copy(value, cursor, tlv, 0, tlv.Length);
                    text.AppendLine(Utilities.hexToString(tlv));
                    cursor += 2 + length;
                }
                TextBoxTLV.Text = text.ToString();
            }
        }
    }
}
