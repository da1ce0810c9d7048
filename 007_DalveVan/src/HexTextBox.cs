/*
 * Text box for hexadecimal input that turns its text into bytes. For keystrokes without Control,
 * KeyDown arms the KeyPress filter and queues a HexCharacterCountChanged notification. KeyPress
 * then upper-cases the character and lets through only hex digits, backspace and space. On losing
 * focus, the text is rewritten as space-separated byte pairs and the event fires again. Gaining
 * focus selects all the text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using RALNONO.Utilities;

namespace DalveVan
{
    public partial class HexTextBox : TextBox
    {       
        /// <summary>
        /// Set by KeyDown: false for Control chords so they skip the KeyPress filter, true
        /// otherwise.
        /// </summary>
        private bool trigger = false;

        /// <summary>
        /// Raised after keystrokes and on focus loss. Listeners can read HexCharacterCount, which
        /// counts bytes, not characters.
        /// </summary>
        public event EventHandler HexCharacterCountChanged;
            
        public HexTextBox()
        {
            InitializeComponent();
            this.LostFocus += new EventHandler(EventHandler_LostFocus);
            this.GotFocus += new EventHandler(EventHandler_GotFocus);
            this.KeyPress += new KeyPressEventHandler(EventHandler_KeyPress);
        }

        /// <summary>
        /// Registers with the designer container before building the component, and otherwise
        /// matches the default constructor.
        /// </summary>
        public HexTextBox(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
            this.LostFocus += new EventHandler(EventHandler_LostFocus);
            this.GotFocus += new EventHandler(EventHandler_GotFocus);
            this.KeyPress += new KeyPressEventHandler(EventHandler_KeyPress);
        }

        /// <summary>
        /// Number of bytes GetHexData yields, or 0 for empty text. For example, "AB CD E" gives 3.
        /// </summary>
        public int HexCharacterCount
        {
            get {
                byte[] hexData = GetHexData();
                if (hexData == null)
                    return 0;
                else                
                    return hexData.Length; 
            }
        }

        /// <summary>
        /// Returns the binay equivalent of the textbox's contents.
        /// Automatically adds a zero at the end when number of HEX characters is odd.
        /// </summary>
        public byte[] GetHexData()
        {
            string strData = this.Text;
            strData = strData.Replace(" ", "");

            // Text made only of spaces also yields null, not an empty array.
            if (strData.Length == 0)
                return null;

            // Make sure the number of hex characters entered are even.
            // Add a zero at the end when number of hex characters are odd.
            if (strData.Length % 2 != 0)
                strData += "0";

            // For example, "ABC" becomes "ABC0" and gives two bytes.
            byte[] hexData = new byte[strData.Length / 2];
            hexData = Utilities.stringToHex(strData);

            return hexData;
        }

        protected void EventHandler_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (!trigger) return;

            // Lower-case hex digits are inserted in upper case.
            e.KeyChar = Convert.ToChar(e.KeyChar.ToString().ToUpper());
            if (!Regex.IsMatch(e.KeyChar.ToString(), "[abcdefABCDEF0123456789]"))
            {
                // Backspace key and space key is allowed
                if (e.KeyChar != 8 && e.KeyChar != 32)
                {
                    // Marking the key handled stops the character from reaching the text.
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;                    
                    // KeyDown has already queued this event for the same keystroke.
                    if (HexCharacterCountChanged != null)
                        HexCharacterCountChanged(this, new EventArgs());                    
                }
            }
            else
            {
                e.Handled = false;                
                
            }
        }

        protected void EventHandler_LostFocus(Object sender, EventArgs e)
        {        
            // Pads short text to two characters: empty becomes "00" and "5" becomes "05", so even
            // an empty box ends with one zero byte.
            if (this.Text.Length < 2) this.Text = this.Text.PadLeft(2, '0');

            byte[] data = GetHexData();
            if (data != null)
            {
                // Rewrites the text as upper-case pairs, so bytes 0xAB and 0xC0 show as "AB C0".
                this.Text = BitConverter.ToString(data).Replace("-", " ");
            }

            if (HexCharacterCountChanged != null)
                HexCharacterCountChanged(this, new EventArgs());
            
        }

        protected void EventHandler_GotFocus(Object sender, EventArgs e)
        {
            this.SelectAll();
        }

        private void HexTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Control alone turns the filter off; Control with Shift or Alt still sets
            // trigger.
            if (e.Modifiers == Keys.Control)
            {
                trigger = false;
            }
            else
            {
                trigger = true;
                // Queued so that listeners run after the keystroke has changed the text.
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    if (HexCharacterCountChanged != null)
                        HexCharacterCountChanged(this, new EventArgs());
                }));
            }
        }

        private void HexTextBox_MouseClick(object sender, MouseEventArgs e)
        {
            this.SelectAll();
        }
    }
}
