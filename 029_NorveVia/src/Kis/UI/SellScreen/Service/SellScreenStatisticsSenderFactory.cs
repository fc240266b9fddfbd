/*
 * Chooses which statistics sender implementation a sell screen gets, based on whether its feature
 * is in a fixed list. Membership is turned into a ContextualPromoStatisticsVersion, and the switch
 * builds the matching sender. The V1 sender also gets the shared SaasFeaturesPromoStatisticsSink,
 * while the V2 sender gets only the event factory and sender.
 */
using System.Linq;
using NorveVia.Kis.UI.Alerts.ViewModel.SaasFeaturesPromo.Enums;
using NorveVia.Kis.UI.Migration.ViewModel;
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.SaasFeaturesPromo;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.SellScreen.Service
{
    public sealed class SellScreenStatisticsSenderFactory
    {
        /// <summary>
        /// Fixed set of features checked by Create; any feature not listed, or a null id, takes the
        /// other branch.
        /// </summary>
        private static readonly FeatureId[] _featuresWithV2Statistics =
        {
            FeatureId.AntivirusFeature,
            FeatureId.NetworkSecurityFeature,
            FeatureId.KlAyc
        };

        private readonly SaasFeaturesPromoStatisticsSink _statisticsSink;
        private readonly KisUiEventFactory _uiEventFactory;
        private readonly IUiEventSender _uiEventSender;

        /// <summary>
        /// The sink is stored only for the V1 branch, but it is still required here for every
        /// factory.
        /// </summary>
        public SellScreenStatisticsSenderFactory(
            SaasFeaturesPromoStatisticsSink statisticsSink, 
            KisUiEventFactory kisUiEventFactory,
            IUiEventSender uiEventSender)
        {
            _statisticsSink = Guard.EnsureArgumentIsNotNull(statisticsSink);
            _uiEventFactory = Guard.EnsureArgumentIsNotNull(kisUiEventFactory);
            _uiEventSender = Guard.EnsureArgumentIsNotNull(uiEventSender);
        }

        public ISellScreenStatisticSender Create(SellScreenViewModel sellScreenViewModel, FeatureId? featureId)
        {
            // A null featureId gives false; for example, KlAyc gives true.
            var isV2Feature = featureId != null && _featuresWithV2Statistics.Contains(featureId.Value);

            // The boolean is cast to the enum from 1 or 0, so which sender a listed feature gets
            // depends on how those numbers line up with the enum members.
            var statVersion = (ContextualPromoStatisticsVersion) (isV2Feature ? 1 : 0);

            switch (statVersion)
            {
                case ContextualPromoStatisticsVersion.V1:
                    return new SellScreenStatisticSenderImplV1(sellScreenViewModel, _statisticsSink, _uiEventFactory, _uiEventSender);
                case ContextualPromoStatisticsVersion.V2:
                    return new SellScreenStatisticSenderImplV2(sellScreenViewModel, _uiEventFactory, _uiEventSender);
                // Reached only if the cast value matches neither V1 nor V2.
                default:
                    throw new UnexpectedValueException(statVersion, "Can not create sell screen statistics sender instance for version.");
            }
        }
    }
}
