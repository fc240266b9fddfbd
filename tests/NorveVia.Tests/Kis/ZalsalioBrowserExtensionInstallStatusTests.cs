using System;
using NorveVia.Kis.UI.Zalsalio.Services;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.ExtensionsStorage;
using NorveVia.UI.Framework.Exceptions;
using Xunit;

namespace NorveVia.Tests.Kis
{
    public class ZalsalioBrowserExtensionInstallStatusTests
    {
        [Theory]
        [InlineData(SupportedBrowsers.Firefox)]
        [InlineData(SupportedBrowsers.Chrome)]
        [InlineData(SupportedBrowsers.MSEdge)]
        [InlineData(SupportedBrowsers.Yandex)]
        [InlineData(SupportedBrowsers.Opera)]
        public void EachBrowserReadsOnlyItsOwnFlag(SupportedBrowsers installedIn)
        {
            using var holder = new ZeroedStructHolder(8);
            var status = new ZalsalioBrowserExtensionInstallStatus(holder);
            switch (installedIn)
            {
                case SupportedBrowsers.Firefox: status.Firefox = true; break;
                case SupportedBrowsers.Chrome: status.Chrome = true; break;
                case SupportedBrowsers.MSEdge: status.EdgeChromium = true; break;
                case SupportedBrowsers.Yandex: status.YandexBrowser = true; break;
                case SupportedBrowsers.Opera: status.Opera = true; break;
            }

            foreach (SupportedBrowsers browser in Enum.GetValues(typeof(SupportedBrowsers)))
                Assert.Equal(browser == installedIn, status.IsInstalledIn(browser));
        }

        [Fact]
        public void UnknownBrowserThrowsInsteadOfAnsweringNotInstalled()
        {
            using var holder = new ZeroedStructHolder(8);
            var status = new ZalsalioBrowserExtensionInstallStatus(holder);

            Assert.Throws<UnexpectedValueException>(() => status.IsInstalledIn((SupportedBrowsers)99));
        }
    }
}
