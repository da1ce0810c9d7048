using RALNONO.SmartCardReader;
using RALNONO.SmartCardReader.Pcsc;

namespace Acr1251uReaderToolWidget
{
    /// <summary>
    /// Handler signatures for card status changes and polling errors during card polling.
    /// </summary>
    public delegate void CardStatusChangeDelegate(object sender, CardPollingEventArg e);
    public delegate void CardPollingErrorDelegate(object sender, CardPollingErrorEventArg e);

    /// <summary>
    /// Card polling for the session; the session creates it and nothing else uses it yet.
    /// </summary>
    public class CardPolling
    {
        private Session _session;

        public CardPolling(Session session)
        {
            _session = session;
        }
    }

}
