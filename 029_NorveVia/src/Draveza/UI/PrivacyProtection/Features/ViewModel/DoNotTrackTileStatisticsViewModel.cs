/*
 * Backs the Do Not Track tile: it exposes the current protection state, a total request count and
 * four per-category statistics items. On activation it activates the category items and subscribes
 * to state changes, then registers a statistics callback and asks the provider to run.
 * Deactivation undoes these steps. Each incoming state change or statistics result raises change
 * notifications for the properties that depend on it. When the feature is in promo mode without
 * access, activation and deactivation do nothing and the tile is never available.
 */
using System;
using System.Collections.Generic;
using NorveVia.Kis.UI.PrivacyProtection.DoNotTrack.Pane.ViewModel;
using NorveVia.Kis.UI.PrivacyProtection.DoNotTrack.Service;
using NorveVia.Kis.UI.PrivacyProtection.FeatureList.Service;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Reports.Model.Tracking;

namespace NorveVia.Kis.UI.PrivacyProtection.Features.ViewModel
{
    public sealed class DoNotTrackTileStatisticsViewModel : BaseViewModel, IActivationAware
    {
        private DoNotTrackStatistics _statistics;
        private readonly bool _isInPromoMode;
        private readonly DoNotTrackStateProvider _dntStateProvider;
        private readonly PrivacyProtectionStatisticsProvider _statisticsProvider;

        public DoNotTrackTileStatisticsViewModel(DoNotTrackStateProvider dntStateProvider, FeaturePromoModeSelector featurePromoModeSelector,
            PrivacyProtectionStatisticsProvider statisticsProvider,
            Func<TrackingServiceCategory, CategoryStatisticsItem> createCategoryStatisticsItem) : base("DoNotTrack")
        {
            Guard.ArgumentIsNotNull(featurePromoModeSelector);
            _dntStateProvider = Guard.EnsureArgumentIsNotNull(dntStateProvider);
            _statisticsProvider = Guard.EnsureArgumentIsNotNull(statisticsProvider);
            // Read once at construction, so a later change of promo mode is not seen by this
            // instance.
            _isInPromoMode = featurePromoModeSelector.IsPromoModeWithoutAccess(FeatureId.DoNotTrack);
            
            // The categories come from the injected factory in a fixed order: advertisement,
            // social network, analytics, other.
            Categories =
            [
                createCategoryStatisticsItem(TrackingServiceCategory.Advertisement),
                createCategoryStatisticsItem(TrackingServiceCategory.SocialNetwork),
                createCategoryStatisticsItem(TrackingServiceCategory.Analytics),
                createCategoryStatisticsItem(TrackingServiceCategory.Other)
            ];
        }

        /// <summary>
        /// For example, Disabled with 5 recorded requests is available, Disabled with 0 is not, and
        /// Enabled or Switching is available regardless of the count.
        /// </summary>
        public bool IsAvailable => !_isInPromoMode && State switch
        {
            DoNotTrackState.Switching or DoNotTrackState.Enabled => true,
            DoNotTrackState.Disabled when TotalRequests > 0 => true,
            _ => false
        };

        public DoNotTrackState State => _dntStateProvider.State;

        /// <summary>
        /// While Enabled only records with the Allow result are counted; in any other state every
        /// record counts. Before the first statistics arrive the value is 0.
        /// </summary>
        public ulong TotalRequests => State switch
        {
            DoNotTrackState.Enabled => _statistics?.GetRecordsCount(TrackingResult.Allow) ?? 0,
            _ => _statistics?.GetRecordsCount() ?? 0
        };

        public IReadOnlyList<CategoryStatisticsItem> Categories { get; }

        void IActivationAware.Activate()
        {
            // Returning early in promo mode keeps this method paired with Deactivate, which skips
            // the same steps.
            if (_isInPromoMode) return;
            ActivateCategories();

            _dntStateProvider.StateChanged += OnStateChanged;
            // Called once by hand so bindings get the current state right away instead of waiting
            // for the next change.
            OnStateChanged();
            
            // The callback is registered before the request, so the statistics that the request
            // produces reach UpdateStatistics.
            _statisticsProvider.SetCallback<DoNotTrackStatistics>(UpdateStatistics);
            _statisticsProvider.RequestExecution();
        }

        void IActivationAware.Deactivate()
        {
            if (_isInPromoMode) return;
            DeactivateCategories();

            _dntStateProvider.StateChanged -= OnStateChanged;

            _statisticsProvider.RemoveCallback<DoNotTrackStatistics>(UpdateStatistics);
        }

        private void ActivateCategories()
        {
            foreach (CategoryStatisticsItem categoryStatisticsItem in Categories)
            {
                (categoryStatisticsItem as IActivationAware)?.Activate();
            }
        }

        private void DeactivateCategories()
        {
            foreach (CategoryStatisticsItem categoryStatisticsItem in Categories)
            {
                (categoryStatisticsItem as IActivationAware)?.Deactivate();
            }
        }

        /// <summary>
        /// All three properties depend on State, so each of them is refreshed.
        /// </summary>
        private void OnStateChanged()
        {
            RaisePropertyChanged("State");
            RaisePropertyChanged("IsAvailable");
            RaisePropertyChanged("TotalRequests");
        }

        /// <summary>
        /// Replaces the stored statistics as a whole. State does not change here, so only the two
        /// properties derived from the count are refreshed.
        /// </summary>
        private void UpdateStatistics(DoNotTrackStatistics statistics)
        {
            Tracer.TraceInformation("Received dnt tracking statistics");
            _statistics = statistics;
            RaisePropertyChanged("TotalRequests");
            RaisePropertyChanged("IsAvailable");
        }
    }
}
