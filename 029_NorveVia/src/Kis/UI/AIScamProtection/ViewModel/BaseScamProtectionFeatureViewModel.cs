/*
 * Base view model for one scam-protection feature card, wrapping a state provider. The view model
 * exposes the provider's state and a single navigation command. Each provider state change
 * re-raises all property notifications and refreshes the command's executability and external
 * flag. Dispose detaches from the provider and disposes it, so the view model owns the provider.
 */
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System;
using System.Windows.Input;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Localization.Services.Statistics;

namespace NorveVia.Kis.UI.AIScamProtection.ViewModel {
    [UiEventStatistics(StatisticsFeature = UiStatisticsFeature.AIScamProtection)]
    public abstract class BaseScamProtectionFeatureViewModel : BaseViewModel, IAIScamProtectionFeature, IDisposable {
        protected BaseScamProtectionFeatureViewModel(BaseScamProtectionFeatureStateProvider scamProtectionFeatureStateProvider) :
            base("ScamProtection") {
            _scamProtectionFeatureStateProvider = scamProtectionFeatureStateProvider.NotNull(nameof(scamProtectionFeatureStateProvider));

            FeatureType = scamProtectionFeatureStateProvider.FeatureType;

            // The subscription is the only link keeping bindings current; Dispose removes it.
            scamProtectionFeatureStateProvider.ScamProtectionFeatureStateChanged += OnScamProtectionFeatureStateChanged;

            // The command reads CanExecuteCommand and IsExternalCommand through delegates, so
            // overrides in derived classes take effect.
            _mainCommand = new NavigateCommand(OnCommand, CanExecuteCommand, IsExternalCommand);

            Tracer.TraceDebug(".ctor");
        }

        public ScamProtectionFeatureType FeatureType { get; }
        public ScamProtectionFeatureState State => _scamProtectionFeatureStateProvider.State;
        public bool IsCompleted => State == ScamProtectionFeatureState.Completed;

        public ICommand MainCommand => _mainCommand;

        public void Dispose() {
            Tracer.TraceMethodCall(nameof(Dispose));

            _scamProtectionFeatureStateProvider.ScamProtectionFeatureStateChanged -= OnScamProtectionFeatureStateChanged;
            // The provider is disposed here, so one provider instance must not be shared between
            // view models.
            _scamProtectionFeatureStateProvider.Dispose();
        }

        public override string ToString() =>
            ($"{GetType().Name}:\r\n    FeatureType = {FeatureType}\r\n" +
             $"    State = {State}\r\n" +
             $"    IsCompleted = {IsCompleted}");

        /// <summary>
        /// By default the command runs only while action is required; Completed or NotApplicable
        /// cards disable it.
        /// </summary>
        protected virtual bool CanExecuteCommand() => State == ScamProtectionFeatureState.ActionRequired;

        protected virtual bool IsExternalCommand() => false;

        protected abstract void OnCommand();

        private void OnScamProtectionFeatureStateChanged() {
            Tracer.TraceMethodCall(nameof(OnScamProtectionFeatureStateChanged));

            // State and IsCompleted are computed from the provider rather than stored, so
            // notifying all properties makes bindings re-read them.
            RaiseAllPropertiesChanged();

            _mainCommand.RaiseCanExecuteChanged();
            _mainCommand.RaiseIsExternalChanged();
        }

        protected readonly BaseScamProtectionFeatureStateProvider _scamProtectionFeatureStateProvider;
        private readonly NavigateCommand _mainCommand;
    }
}
