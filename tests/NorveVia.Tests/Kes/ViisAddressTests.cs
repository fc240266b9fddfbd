using NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla;
using Xunit;

namespace NorveVia.Tests.Kes
{
    public class ViisAddressTests
    {
        [Theory]
        [InlineData("10.0.0.1", true)]
        [InlineData("viis.corp.example", true)]
        [InlineData("LocalHost", false)]
        [InlineData("127.0.0.1", false)]
        [InlineData("", false)]
        [InlineData("bad host!", false)]
        public void AVirtualInfrastructureServerIsAnIPv4AddressOrHostNameThatIsNoLoopbackName(string address, bool valid)
        {
            Assert.Equal(valid, address.IsValidViisAddress());
        }
    }
}
