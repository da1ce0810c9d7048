/*
 * Declares the callback that receives exported log text as one string.
 */
namespace Acr1251uReaderToolWidget
{
    public delegate void delEventOnExportLogs(string logs);
}
