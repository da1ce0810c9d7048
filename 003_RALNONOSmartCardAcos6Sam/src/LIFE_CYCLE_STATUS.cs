/*
 * Life cycle states, written as the one-byte value of the LCSI TLV.
 */
namespace RALNONO.SmartCard.Acos6Sam
{
    public enum LIFE_CYCLE_STATUS : byte
    {
        Creation = 0x01,
        Initialization = 0x03,
        Activated = 0x05,
        Deactivated = 0x04,
        Terminated = 0x0C
    }    
}
