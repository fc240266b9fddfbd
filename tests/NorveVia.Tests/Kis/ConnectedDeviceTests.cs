using System;
using NorveVia.Kis.UI.Licensing.Services;
using Xunit;

namespace NorveVia.Tests.Kis
{
    public class ConnectedDeviceTests
    {
        [Theory]
        [InlineData(1, true)]
        [InlineData(8, false)]
        public void DeviceCountsAsNewForAWeekAfterItsRegistration(int daysAgo, bool isNew)
        {
            var device = new ConnectedDevice
            {
                HardwareId = "hw",
                GroupId = "group",
                DeviceName = "laptop",
                Services = new ServiceInstallation[0],
                RegistrationTime = DateTime.Now.AddDays(-daysAgo),
            };

            Assert.Equal(isNew, device.IsNewDevice);
        }
    }
}
