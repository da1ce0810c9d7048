/*
 * Declares the two driver kinds, PC/SC or proprietary, and the interface exposing a driver's kind,
 * DLL details and error codes.
 */
namespace RALNONO
{
    public enum DRIVER_TYPE
    {
        Pcsc,
        Proprietary 
    }
}

namespace RALNONO.SmartCardReader
{
    public interface ISmartCardDriver
    {
        DRIVER_TYPE DriverType { get; }
        DllInfo DllInfo { get; }
        ErrorCodes ErrorCodes { get; }
    }
}
