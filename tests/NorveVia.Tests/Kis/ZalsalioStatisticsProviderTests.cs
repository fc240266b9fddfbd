using System.Reflection;
using System.Runtime.CompilerServices;
using NorveVia.Kis.UI.PremiumServices.Models.Zalsalio;
using NorveVia.Kis.UI.PremiumServices.Service.Zalsalio;
using NorveVia.Platform.NativeInterop.Eka;
using Xunit;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// The password manager's statistics results: each of the data share's password-manager codes
    /// reads as the statistics status of its name.
    /// </summary>
    public class ZalsalioStatisticsProviderTests
    {
        [Theory]
        [InlineData(ResultCode.eZalsalioNotInstalled, StatisticsStatus.ZalsalioNotInstalled)]
        [InlineData(ResultCode.eZalsalioMykNotConnected, StatisticsStatus.MyDaldarioNotConnected)]
        [InlineData(ResultCode.eZalsalioNotUnlocked, StatisticsStatus.ZalsalioNotUnlocked)]
        public void DataShareCodesGiveTheirStatus(ResultCode code, StatisticsStatus expected)
        {
            // The statistics records themselves need the native product, so the result mapping is read alone.
            var provider = RuntimeHelpers.GetUninitializedObject(typeof(ZalsalioStatisticsProvider));
            var map = typeof(ZalsalioStatisticsProvider).GetMethod("GetStatisticsStatus", BindingFlags.NonPublic | BindingFlags.Instance)!;

            Assert.Equal(expected, (StatisticsStatus)map.Invoke(provider, new object[] { code })!);
        }
    }
}
