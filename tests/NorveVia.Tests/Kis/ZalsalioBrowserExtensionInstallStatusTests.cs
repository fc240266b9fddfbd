using System;
using System.Runtime.InteropServices;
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
        private sealed class Holder : IStructHolder
        {
            private IntPtr m_buffer = Marshal.AllocHGlobal(8);

            public Holder()
            {
                Marshal.WriteInt64(m_buffer, 0);
            }

            public unsafe void* GetValue() => (void*)m_buffer;

            public void Dispose()
            {
                Marshal.FreeHGlobal(m_buffer);
                m_buffer = IntPtr.Zero;
            }
        }

        [Theory]
        [InlineData(SupportedBrowsers.Firefox)]
        [InlineData(SupportedBrowsers.Chrome)]
        [InlineData(SupportedBrowsers.MSEdge)]
        [InlineData(SupportedBrowsers.Yandex)]
        [InlineData(SupportedBrowsers.Opera)]
        public void EachBrowserReadsOnlyItsOwnFlag(SupportedBrowsers installedIn)
        {
            using var holder = new Holder();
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
            using var holder = new Holder();
            var status = new ZalsalioBrowserExtensionInstallStatus(holder);

            Assert.Throws<UnexpectedValueException>(() => status.IsInstalledIn((SupportedBrowsers)99));
        }
    }
}
