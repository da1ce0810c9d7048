/*
 * Declares the callback types raised after an internal file is read or updated.
 */
namespace RALNONO.SmartCard.Acos3Combi
{
    public delegate void delAcos3InternalFileRead(Acos3InternalFile file);

    public delegate void delAcos3InternalFileUpdated(Acos3InternalFile file);
}
