/*
 * Holds one constant string, named as the message-box caption.
 */
using System;

namespace MifareClassicCardToolWidget
{
    public static class CONSTANTS
    {
        public const String MESSAGEBOX_CAPTION = "Mifare Classic Card Tool";
    }
}
