using System.Collections.Generic;
using System.Reflection;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.TryTrialOffer;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.FeatureUsage;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Services.Statistics.FeatureUsageStatistics;
using Xunit;
using Factory = NorveVia.Tests.Common.FeatureUsageStatisticsControllerTests.Factory;
using Flags = NorveVia.Tests.Common.FeatureUsageStatisticsControllerTests.Flags;

namespace NorveVia.Tests.KisShell
{
    /// <summary>
    /// The trial offer's statistics: an activated personal or family trial, or a trial of tier 1 to
    /// 3, is sent at once as its own event; any other tier is rejected, not dropped.
    /// </summary>
    public class TryTrialOfferStatisticsSinkTests
    {
        [Fact]
        public void EachTrialIsSentAtOnceAsItsOwnEventAndAnUnknownTierIsRejected()
        {
            var log = new List<string>();
            var factory = DispatchProxy.Create<IFeatureUsageControlFactory, Factory>();
            ((Factory)(object)factory).Log = log;
            var controller = new FeatureUsageStatisticsController(
                new OptionalService<IFeatureUsageControlFactory>(() => true, () => factory), DispatchProxy.Create<ICoreFeatureFlagsProvider, Flags>());
            var sink = new TryTrialOfferStatisticsSink(controller);

            sink.Activate(TrialTier.Family);
            sink.Activate((uint)KnownTiers.Tier2);

            Assert.Equal(new[] { "TryTrialOffer ActivateFamilyTrial=", "TryTrialOffer flush", "TryTrialOffer ActivateTier2Trial=", "TryTrialOffer flush" }, log);
            Assert.Throws<UnexpectedValueException>(() => sink.Activate((TrialTier)2));
            Assert.Throws<UnexpectedValueException>(() => sink.Activate((uint)KnownTiers.Tier0));
        }
    }
}
