/*
 * Declares two callback signatures that take a Connection: one that also carries a status result,
 * and one with the connection alone.
 */
using System.Windows.Forms;
using System.Resources;

using RALNONO.SmartCard;

namespace Acos6SamCardToolWidget
{
    #region "DELEGATES"
    public delegate void delConnectionOperation(Connection connection, RALNONO.StatusInfo statusInfo);
    public delegate void delConnectionFileSystemUpdated(Connection connection);
    #endregion
}
