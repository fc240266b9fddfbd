using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Platform.NativeInterop.Eka.Product.Ksvla;
using Xunit;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// 049's VIIS status as the product information page reads it: connected, also when marked
    /// unhealthy; a restoring, unavailable or disabled connection is not.
    /// </summary>
    public class ViisConnectionStatusExtensionTests
    {
        [Theory]
        [InlineData(ViisConnectionStatus.Connected, true)]
        [InlineData(ViisConnectionStatus.MarkedAsUnhealthy, true)]
        [InlineData(ViisConnectionStatus.ConnectionRestoring, false)]
        [InlineData(ViisConnectionStatus.UnavailableCritical, false)]
        [InlineData(ViisConnectionStatus.Disabled, false)]
        [InlineData(ViisConnectionStatus.Unknown, false)]
        public void OnlyAnEstablishedConnectionCountsAsConnected(ViisConnectionStatus status, bool connected)
        {
            Assert.Equal(connected, status.IsConnected());
        }
    }
}
