/*
 * Callback type carrying a connection together with a status object.
 */
using RALNONO;
using RALNONO.SmartCard;

namespace MifareClassicCardToolWidget
{
    public delegate void delConnectionEvent(Connection connection, StatusInfo statusInfo);
}
