using System;
using NorveVia.Kis.UI.Ipm.Marketplace.ViewModel;
using Xunit;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// 029's marketplace offer details: the days left of a licence count whole days only, and an
    /// expired licence has none left.
    /// </summary>
    public class ProductOfferLicenseStatusUtilsTests
    {
        [Theory]
        [InlineData(2.5, 2u)]
        [InlineData(-0.1, 0u)]
        public void DaysLeftCountWholeDaysAndNeverGoBelowNone(double daysFromNow, uint expected)
        {
            Assert.Equal(expected, ProductOfferLicenseStatusUtils.GetLicenseDaysLeft(DateTime.Now.AddDays(daysFromNow)));
        }
    }
}
