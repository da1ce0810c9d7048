using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;

namespace Acr1251uReaderToolWidget
{
    /// <summary>
    /// Handler signatures for card status changes and polling errors during card polling.
    /// </summary>
    public delegate void CardStatusChangeDelegate(object sender, CardPollingEventArg e);
    public delegate void CardPollingErrorDelegate(object sender, CardPollingErrorEventArg e);

}
