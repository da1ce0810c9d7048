/*
 * Callback type that receives only the affected connection.
 */
using RALNONO.SmartCard;

namespace MifareClassicCardToolWidget
{
    public delegate void delSessionConnectionEvent(Connection connection);
}
