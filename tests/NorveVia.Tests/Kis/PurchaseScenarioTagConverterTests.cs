using NorveVia.Kis.UI.SellScreen.ViewModel;
using NorveVia.Platform.UI.Shell.Services.Purchase;
using NorveVia.UI.Framework.Exceptions;
using Xunit;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// 029's sell screen tags the purchase with the balloon scenario of the promotion that opened
    /// it: the speed-up promotions share one tag, the others have their own, any other kind throws.
    /// </summary>
    public class PurchaseScenarioTagConverterTests
    {
        [Theory]
        [InlineData(ExtendProtectionPromoType.JunkFilesWidget, "PCSpeedUpPromoBalloon")]
        [InlineData(ExtendProtectionPromoType.ClearPCPromo, "PrivacyCleanerPromoBalloon")]
        public void APromotionGivesItsBalloonScenarioTag(ExtendProtectionPromoType type, string expected)
        {
            Assert.Equal(expected, PurchaseScenarioTagConverter.GetBalloonScenarioTag(type));
        }

        [Fact]
        public void APromotionWithoutABalloonThrows()
        {
            Assert.Throws<UnexpectedValueException>(() => PurchaseScenarioTagConverter.GetBalloonScenarioTag(ExtendProtectionPromoType.PcSpeedUp));
        }
    }
}
