/*
 * Declares the callback signatures for file selection, description text, record and file-system
 * updates, and connection operations; Session raises all four of its connection events through
 * delConnectionOperation.
 */
using System;
using RALNONO.SmartCard.Acos3Combi;

namespace Acos3ContactlessCardToolWidget
{
    public delegate void delFileSelected(Acos3FileId fileId);
    public delegate void delDescriptionNotifier(String description);
    public delegate void delConnectionOperation(Connection connection, RALNONO.StatusInfo statusInfo);
    public delegate void delConnectionFileSystemUpdated(Connection connection);
    public delegate void delFileRecordUpdated(Acos3FileId fileId, int recordNo, Byte[] record);
}//namespace
