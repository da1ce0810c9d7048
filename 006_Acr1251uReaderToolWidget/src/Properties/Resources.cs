/*
 * Supplies the toolbar images by name, each one a plain 16x16 bitmap.
 */
using System.Drawing;

namespace Acr1251uReaderToolWidget.Properties
{
    /// <summary>
    /// The toolbar images; blank 16x16 placeholders.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// This is a property, not a field: each read builds a new Bitmap, so every image getter
        /// returns a separate instance that the caller owns and may dispose. Two reads of the same
        /// name never return the same object.
        /// </summary>
        private static Bitmap Blank { get { return new Bitmap(16, 16); } }

        internal static Bitmap application_lightning { get { return Blank; } }
        internal static Bitmap cog { get { return Blank; } }
        internal static Bitmap cog_edit { get { return Blank; } }
        internal static Bitmap computer_link { get { return Blank; } }
        internal static Bitmap connect { get { return Blank; } }
        internal static Bitmap disconnect { get { return Blank; } }
        internal static Bitmap ipod { get { return Blank; } }
        internal static Bitmap lightning { get { return Blank; } }
        internal static Bitmap page_go { get { return Blank; } }
        internal static Bitmap page_white { get { return Blank; } }
        internal static Bitmap receive_message { get { return Blank; } }
        internal static Bitmap send_message { get { return Blank; } }
        internal static Bitmap server { get { return Blank; } }
        internal static Bitmap Stop { get { return Blank; } }
        internal static Bitmap textfield { get { return Blank; } }
    }
}
