/*
 * A panel view model that, when activated, wraps each scam-protection feature provider from
 * AIScamProtectionService in a nested view model. It derives its visibility, completion and
 * blocked state from those wrappers. A provider's state change goes through its wrapper, which
 * raises its own State change and then calls back into the panel to refresh IsCompleted and
 * IsVisible. Protection-level changes refresh IsBlocked and the command's enabled state.
 * Deactivate disposes the wrappers, which unsubscribes and disposes their providers, and detaches
 * the protection-level handler.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.AIScamProtection
{
    [UiEventStatistics(StatisticsFeature = UiStatisticsFeature.ScamProtection)]
    public sealed class AIScamProtectionPanelViewModel : BaseViewModel, IActivationAware
    {
        /// <summary>
        /// One shared empty array serves as both the starting collection and the collection after
        /// Deactivate, so disposing its items does nothing.
        /// </summary>
        private static readonly ScamProtectionFeatureGenericStateViewModel[] _noTasksState = [];

        private readonly DelegateCommand _showScamProtectionFeaturesCommand;

        private readonly IProtectionLevelProvider _protectionLevelProvider;

        private readonly AIScamProtectionService _scamProtectionService;

        private IReadOnlyCollection<ScamProtectionFeatureGenericStateViewModel> _scamProtectionFeatures = _noTasksState;
        
        /// <summary>
        /// Any on an empty collection is false, so the panel stays hidden before Activate and after
        /// Deactivate.
        /// </summary>
        public bool IsVisible => ScamProtectionFeatures.Any(static feature => feature.State is not ScamProtectionFeatureState.NotApplicable);

        public bool IsBlocked => _protectionLevelProvider.IsInLimitedState;

        public IReadOnlyCollection<IAIScamProtectionFeature> ScamProtectionFeatures => _scamProtectionFeatures;

        /// <summary>
        /// All on an empty collection is true. With one feature in ActionRequired and another in
        /// Enabled, this is false.
        /// </summary>
        public bool IsCompleted
            => ScamProtectionFeatures.All(static task => task.State.NotIn(ScamProtectionFeatureState.ActionRequired, ScamProtectionFeatureState.Blocked));

        public ICommand ShowScamProtectionFeatures => _showScamProtectionFeaturesCommand;

        public AIScamProtectionPanelViewModel(
            IOtherFeaturesViewLauncher viewLauncher,
            IProtectionLevelProvider protectionLevelProvider,
            AIScamProtectionService scamProtectionService)
        {
            Guard.ArgumentIsNotNull(viewLauncher);
            
            _protectionLevelProvider = protectionLevelProvider.EnsureArgumentIsNotNull();
            _scamProtectionService = scamProtectionService.EnsureArgumentIsNotNull();
            (_showScamProtectionFeaturesCommand) = new DelegateCommand(viewLauncher.ShowScamProtectionFeatures, () => !IsBlocked);
        }

        public void Activate()
        {
            // ToArray builds and subscribes each wrapper once. A deferred Select would create and
            // subscribe a fresh set of wrappers on every enumeration of the collection.
            UpdateScamProtectionTasksCollection(_scamProtectionService.GetScamProtectionFeatures()
                .Select(featureStateProvider => new ScamProtectionFeatureGenericStateViewModel(featureStateProvider, OnScamFeatureStateChanged))
                .ToArray());
            
            _protectionLevelProvider.ProtectionLevelChanged += OnProtectionLevelChanged;

            // The notifications fire only after the new collection and the protection-level
            // subscription are in place, so bindings read current values.
            RaisePropertyChanged(nameof(IsVisible));
            RaisePropertyChanged(nameof(IsBlocked));
            RaisePropertyChanged(nameof(ScamProtectionFeatures));
            RaisePropertyChanged(nameof(IsCompleted));
            
            _showScamProtectionFeaturesCommand.RaiseCanExecuteChanged();
        }

        public void Deactivate()
        {
            UpdateScamProtectionTasksCollection(_noTasksState);
            _protectionLevelProvider.ProtectionLevelChanged -= OnProtectionLevelChanged;
        }

        public override string ToString()
        {
            // The feature lines are joined with a bare newline, while the other lines end in a
            // carriage return plus newline.
            return $"{nameof(AIScamProtectionPanelViewModel)} state:\r\n" +
                $"{nameof(IsVisible)}={IsVisible}\r\n" +
                $"{nameof(IsBlocked)}={IsBlocked}\r\n" +
                $"{nameof(IsCompleted)}={IsCompleted}\r\n" +
                $"[\r\n" +
                $"    {string.Join("\n    ", ScamProtectionFeatures.Select(feature => $"{feature.FeatureType}: {feature.State}"))}\r\n" +
                $"]";
        }

        /// <summary>
        /// The field is swapped before the old wrappers are disposed, so readers never see disposed
        /// items. On the first Activate the old collection is the empty array.
        /// </summary>
        private void UpdateScamProtectionTasksCollection(IReadOnlyCollection<ScamProtectionFeatureGenericStateViewModel> scamProtectionFeatures)
        {
            var oldCollection = _scamProtectionFeatures;
            _scamProtectionFeatures = scamProtectionFeatures;
            oldCollection.ForEach(featureViewModel => featureViewModel.Dispose());
        }

        private void OnProtectionLevelChanged(object? sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsBlocked));
            _showScamProtectionFeaturesCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// IsCompleted and IsVisible are the only panel properties that read feature states.
        /// </summary>
        private void OnScamFeatureStateChanged()
        {
            RaisePropertyChanged(nameof(IsCompleted));
            RaisePropertyChanged(nameof(IsVisible));
        }
        
        /// <summary>
        /// The wrapper owns its provider: it subscribes in the constructor and disposes the
        /// provider in Dispose.
        /// </summary>
        private sealed class ScamProtectionFeatureGenericStateViewModel : BaseViewModel, IAIScamProtectionFeature, IDisposable
        {
            private readonly BaseScamProtectionFeatureStateProvider _scamProtectionFeatureStateProvider;
            
            private readonly Action _onScamFeatureStateChanged;

            public ScamProtectionFeatureType FeatureType { get; }
            
            public ScamProtectionFeatureState State => _scamProtectionFeatureStateProvider.State;

            public ScamProtectionFeatureGenericStateViewModel(
                BaseScamProtectionFeatureStateProvider scamProtectionFeatureStateProvider,
                Action onScamFeatureStateChaned)
            {
                _scamProtectionFeatureStateProvider = scamProtectionFeatureStateProvider.EnsureArgumentIsNotNull();
                (_onScamFeatureStateChanged) = onScamFeatureStateChaned.EnsureArgumentIsNotNull();

                (FeatureType) = scamProtectionFeatureStateProvider.FeatureType;
                scamProtectionFeatureStateProvider.ScamProtectionFeatureStateChanged += OnScamProtectionFeatureStateChanged;
            }

            private void OnScamProtectionFeatureStateChanged()
            {
                // The wrapper's own State notification goes first, so the panel's callback runs
                // after bindings on this item have been told.
                RaisePropertyChanged(nameof(State));
                _onScamFeatureStateChanged();
            }

            public void Dispose()
            {
                // The handler is removed before the provider is disposed, so the disposed provider
                // is no longer subscribed to by this wrapper.
                _scamProtectionFeatureStateProvider.ScamProtectionFeatureStateChanged -= OnScamProtectionFeatureStateChanged;
                _scamProtectionFeatureStateProvider.Dispose();
            }
        }
    }
}
