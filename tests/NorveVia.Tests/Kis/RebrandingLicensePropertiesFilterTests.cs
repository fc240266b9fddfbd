using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NorveVia.Kis.UI.Licensing.ViewModel.Properties;
using NorveVia.Kis.UI.Services.Rebranding;
using Xunit;
using FakeProxy = NorveVia.Tests.Kis.TurnOnFocusedModeServiceTests.FakeProxy;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// 029's licence page filter: a partner's rebranding hides some licence rows; the rest keep
    /// their order and changes of the underlying list still reach the page.
    /// </summary>
    public class RebrandingLicensePropertiesFilterTests
    {
        private sealed class Properties : ILicensePropertiesProvider
        {
            public List<BaseLicensePropertyInfo> Rows = new();
            public IEnumerable<BaseLicensePropertyInfo> GetLicenseProperties() => Rows;
            public event EventHandler Changed;
            public void RaiseChanged() => Changed?.Invoke(this, EventArgs.Empty);
        }

        private static IRebrandingParameters Rebranding(params string[] hidden)
        {
            var parameters = DispatchProxy.Create<IRebrandingParameters, FakeProxy>();
            foreach (var name in hidden)
                ((FakeProxy)(object)parameters).Values[name] = true;
            return parameters;
        }

        [Fact]
        public void HiddenRowsAreDropped_OthersKeepTheirOrder_AndLaterRowsAreFilteredToo()
        {
            var inner = new Properties();
            inner.Rows.Add(new StringLicensePropertyInfo(LicenseProperty.ExpirationDate, "1"));
            inner.Rows.Add(new StringLicensePropertyInfo(LicenseProperty.ActivationCode, "2"));
            inner.Rows.Add(new StringLicensePropertyInfo(LicenseProperty.LicenseNumber, "3"));
            inner.Rows.Add(new StringLicensePropertyInfo(LicenseProperty.KeyType, "4"));

            var filter = new RebrandingLicensePropertiesFilter(
                Rebranding("ShouldHideLicenseNumber", "ShouldHideLicenseExpirationDate"), inner);

            Assert.Equal(new object[] { "2", "4" }, filter.GetLicenseProperties().Select(p => p.Value));

            inner.Rows.Add(new StringLicensePropertyInfo(LicenseProperty.LicenseNumber, "5"));
            Assert.Equal(new object[] { "2", "4" }, filter.GetLicenseProperties().Select(p => p.Value));
        }

        [Fact]
        public void AChangeOfTheUnderlyingListIsPassedOnFromTheFilter()
        {
            var inner = new Properties();
            var filter = new RebrandingLicensePropertiesFilter(Rebranding(), inner);
            object sender = null;
            filter.Changed += (s, _) => sender = s;

            inner.RaiseChanged();

            Assert.Same(filter, sender);
        }
    }
}
