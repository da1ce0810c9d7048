/*
 * Declares a callback type that receives one description string and returns nothing.
 */
using System;

namespace MifareClassicCardToolWidget
{
    public delegate void delDescriptionNotifier(String description);
}
