using NorveVia.Kis.UI.HomeDeviceProtection.Common;
using NorveVia.Platform.NativeInterop.Eka.NetworkServices;
using Xunit;

namespace NorveVia.Tests.Kis
{
    public class HdpOsFamilyConverterTests
    {
        [Theory]
        [InlineData(OsFamily.Windows, HostType.Mobile, HdpExtendedOsFamily.Windows)]
        [InlineData(OsFamily.Android, HostType.Workstation, HdpExtendedOsFamily.Android)]
        [InlineData(OsFamily.Apple, HostType.Mobile, HdpExtendedOsFamily.iOs)]
        [InlineData(OsFamily.Apple, HostType.Workstation, HdpExtendedOsFamily.MacOs)]
        [InlineData(OsFamily.Apple, HostType.Router, HdpExtendedOsFamily.Apple)]
        [InlineData(OsFamily.Blackberry, HostType.Mobile, HdpExtendedOsFamily.Unknown)]
        public void AppleDevicesAreSplitByHostTypeAndUnlistedFamiliesAreUnknown(OsFamily family, HostType host, HdpExtendedOsFamily expected)
        {
            Assert.Equal(expected, family.ToExtendedOsFamily(host));
        }
    }
}
