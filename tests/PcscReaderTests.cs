using RALNONO.SmartCardReader.Pcsc;
using Xunit;

namespace SmartCardTool.Tests
{
    public class PcscReaderTests
    {
        [Fact]
        public void DriverEstablishesContextThroughTheStandIn()
        {
            PcscDriver driver = new PcscDriver();
            Assert.True(driver.establishContext(SCARD_SCOPE.User).IsSuccess);
            Assert.NotEqual(0, driver.HContext);
            Assert.True(driver.releaseContext().IsSuccess);
        }
    }
}
