/*
 * Dialog outcomes; Cancel through No take 0 to 3, and None is pinned to 99.
 */
namespace MifareClassicCardToolWidget
{
    public enum USER_RESPONSE
    {
        Cancel,
        Accept,
        Yes,
        No,
        None=99
    }
}
