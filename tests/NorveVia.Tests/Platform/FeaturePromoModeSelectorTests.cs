using System;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Platform.Services;
using Xunit;

namespace NorveVia.Tests.Platform
{
    public class FeaturePromoModeSelectorTests
    {
        private sealed class ProtectionLevel : IProtectionLevelProvider
        {
            public bool IsInLimitedState { get; set; }
            public bool IsFullFunctionality => !IsInLimitedState;
            public bool IsDowngradeMode => false;
            public bool IsLimitedFunctionality => IsInLimitedState;
            public bool NoFeatures => false;
            public bool IsSaasFree => false;
            public event EventHandler ProtectionLevelChanged { add { } remove { } }
        }

        [Fact]
        public void FreeEditionPromotesOrLimitsFeatures_PaidEditionShowsNone()
        {
            var level = new ProtectionLevel();
            var free = new FeaturePromoModeSelector(ProductType.DaldarioFreeAntiVirus, level);

            Assert.Equal(FeaturePromoMode.Promotion, free.GetFeaturePromoMode(FeatureId.Antivirus, FeatureCardTileType.Protection));
            Assert.Equal(FeaturePromoMode.LimitedAccess, free.GetFeaturePromoMode(FeatureId.GamingMode, FeatureCardTileType.GameMode));
            Assert.Equal(FeaturePromoMode.LimitedAccess, free.GetFeaturePromoMode(FeatureId.PerformanceTools, FeatureCardTileType.BigFiles));

            level.IsInLimitedState = true;
            Assert.Equal(FeaturePromoMode.Promotion, free.GetFeaturePromoMode(FeatureId.GamingMode, FeatureCardTileType.GameMode));

            var paid = new FeaturePromoModeSelector(ProductType.DaldarioInternetSecurity, level);
            Assert.Equal(FeaturePromoMode.None, paid.GetFeaturePromoMode(FeatureId.Antivirus, FeatureCardTileType.Protection));
        }
    }
}
