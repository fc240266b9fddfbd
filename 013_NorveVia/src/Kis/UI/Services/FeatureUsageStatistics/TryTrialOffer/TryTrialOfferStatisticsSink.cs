/*
 * Records trial-offer window events and trial activations for the TryTrialOffer feature, each as a
 * single event under a fixed name constant. Activation is split into two overloads: one takes the
 * TrialTier enum, and the other takes a numeric tier that is matched against KnownTiers.
 */
using NorveVia.Kis.UI.Services.FeatureUsageStatistics.StatisticsSink;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Services.Statistics.FeatureUsageStatistics;

namespace NorveVia.Kis.UI.Services.FeatureUsageStatistics.TryTrialOffer
{
    public class TryTrialOfferStatisticsSink : StatisticsSinkBase
    {
        public const string TryTrialWindowShownEvent = "TryTrialWindowShown";
        public const string TryTrialWindowClosedEvent = "TryTrialWindowClosed";
        public const string TrialOfferDeclinedEvent = "TrialOfferDeclined";
        public const string ActivatePersonalTrialEvent = "ActivatePersonalTrial";
        public const string ActivateFamilyTrialEvent = "ActivateFamilyTrial";
        public const string ActivateTier1TrialEvent = "ActivateTier1Trial";
        public const string ActivateTier2TrialEvent = "ActivateTier2Trial";
        public const string ActivateTier3TrialEvent = "ActivateTier3Trial";

        public TryTrialOfferStatisticsSink(FeatureUsageStatisticsController testService)
            : base(StatisticProneFeature.TryTrialOffer, testService)
        {
        }

        /// <summary>
        /// The window events take no value and only pass their constant name to AddSingleEvent.
        /// </summary>
        public void TryTrialWindowShown() => AddSingleEvent(TryTrialWindowShownEvent);
        public void TryTrialWindowClosed() => AddSingleEvent(TryTrialWindowClosedEvent);
        public void TrialOfferDeclined() => AddSingleEvent(TrialOfferDeclinedEvent);

        /// <summary>
        /// Only Personal and Family are recorded; any other TrialTier throws
        /// UnexpectedValueException before an event is added.
        /// </summary>
        public void Activate(TrialTier tier)
        {
            switch (tier)
            {
                case TrialTier.Personal: AddSingleEvent(ActivatePersonalTrialEvent); return;
                case TrialTier.Family: AddSingleEvent(ActivateFamilyTrialEvent); return;
                default: throw new UnexpectedValueException(tier);
            }
        }

        /// <summary>
        /// The number is cast to KnownTiers without a range check. A value matching none of Tier1,
        /// Tier2 or Tier3 reaches the default branch and throws instead of recording.
        /// </summary>
        public void Activate(uint tier)
        {
            switch ((KnownTiers)tier)
            {
                case KnownTiers.Tier1: AddSingleEvent(ActivateTier1TrialEvent); return;
                case KnownTiers.Tier2: AddSingleEvent(ActivateTier2TrialEvent); return;
                case KnownTiers.Tier3: AddSingleEvent(ActivateTier3TrialEvent); return;
                default: throw new UnexpectedValueException(tier);
            }
        }
    }
}
