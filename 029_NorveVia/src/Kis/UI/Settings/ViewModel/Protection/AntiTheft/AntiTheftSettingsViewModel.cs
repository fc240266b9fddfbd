/*
 * Drives the anti-theft settings page. IsEnabled is bound to the IsEnabled field of the settings
 * held by the controller taken from the settings manager, and every model read or change goes
 * through that controller. Turning the feature on is routed through the consent service, while
 * turning it off is written at once. Commit applies the controller through an aggregate settings
 * applier and Discard reverts it, and each is followed by a full property refresh. Commands open
 * the device-details and learn-more links and show the quick tour dialog.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.AntiTheft.Services;
using NorveVia.Kis.UI.AntiTheft.ViewModel;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.AntiTheft
{
    [UiEventStatistics]
    public sealed class AntiTheftSettingsViewModel
        : BindableViewModel<AntiTheftSettings>
        , IActivationAware
        , ICommitableSettingsViewModel
        , IMainWindowVisualStateAware
    {
        public InteractionRequest<QuickTourDialogViewModel> QuickTourRequest { get; }
            = new();

        public AntiTheftSettingsViewModel(
            ISettingsManager settingsManager,
            ISettingsApplier settingsApplier,
            AntiTheftConsentService consentService,
            Func<QuickTourDialogViewModel> quickTourDialogViewModelFactory,
            Func<WarningsLocation, AntiTheftWarningsViewModel> warningsFactory,
            AntiTheftOpenUrlService openUrlService
        )
        {
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
            Guard.ArgumentIsNotNull(warningsFactory, nameof(warningsFactory));
            Guard.ArgumentIsNotNull(openUrlService, nameof(openUrlService));
            _settingsApplier = Guard.EnsureArgumentIsNotNull(settingsApplier, nameof(settingsApplier));

            _settingsController = settingsManager.AntiTheftSettings;
            // The controller is switched to bulk apply right after it is obtained, before any
            // binding or event subscription is made in this view model.
            _settingsController.IsBulkApply = true;

            _consentService = Guard.EnsureArgumentIsNotNull(consentService, nameof(consentService));
            _quickTourDialogViewModelFactory = Guard.EnsureArgumentIsNotNull(
                quickTourDialogViewModelFactory,
                nameof(quickTourDialogViewModelFactory)
            );

            Warnings = warningsFactory(WarningsLocation.Settings);
            OpenMyDaldario = new NavigateExternalCommand(openUrlService.OpenCurrentDeviceDetails);
            QuickTour = new DelegateCommand(ShowQuickTour);
            LearnMore = new NavigateExternalCommand(openUrlService.OpenLearnMoreLink);

            // Binds the IsEnabled property name to the model's IsEnabled, which is the value
            // GetValue and SetValue below read and write.
            Bind(nameof(IsEnabled), s => s.IsEnabled);
        }

        public ConfirmationRequest<AntiTheftConsentDialogViewModel> ConsentRequest => _consentService.Request;

        public bool IsEnabled
        {
            get => GetValue<bool>(nameof(IsEnabled));
            set
            {
                if (value)
                {
                    // Enabling is passed to the consent service as a callback, so the value is
                    // written only if and when the service calls it. Disabling skips the consent
                    // step.
                    _consentService.DoWithConsentRequestingIfRequired(() => SetIsEnabled(true));
                }
                else
                {
                    SetIsEnabled(false);
                }
            }
        }

        public AntiTheftWarningsViewModel Warnings { get; }

        public ICommand OpenMyDaldario { get; }

        public ICommand QuickTour { get; }

        public ICommand LearnMore { get; }

        void IActivationAware.Activate()
        {
            (Warnings as IActivationAware)?.Activate();
            // Controller events are attached here rather than in the constructor. Calling Activate
            // twice without a Deactivate in between would attach each handler twice.
            _settingsController.Changed += OnSettingsChanged;
            _settingsController.HasChangesChanged += OnSettingsHasChangesChanged;
            // Changes made while the page was unsubscribed raised no notifications here, so every
            // property is raised again on activation.
            RaiseAllPropertiesChanged();
        }

        void IActivationAware.Deactivate()
        {
            (Warnings as IActivationAware)?.Deactivate();
            // These removals mirror the two subscriptions made in Activate and must use the same
            // handler methods.
            _settingsController.Changed -= OnSettingsChanged;
            _settingsController.HasChangesChanged -= OnSettingsHasChangesChanged;
        }

        bool ICommitableViewModel.HasUncommitedChanges => _settingsController.HasChanges;
        bool ICommitableViewModel.SaveInProgress => _settingsController.SaveInProgress;

        void ICommitableViewModel.Commit()
        {
            // Only this page's controller is added to the aggregate, so committing here applies
            // the anti-theft settings alone.
            _settingsApplier.MakeAggregateBuilder()
                .AddSettings(_settingsController)
                .Build()
                .ApplySettings();

            RaiseAllPropertiesChanged();
        }

        void IDefferedChangesViewModel.Discard()
        {
            _settingsController.RevertChanges();
            // After the revert, all properties are raised so that bindings show the restored
            // values.
            RaiseAllPropertiesChanged();
        }

        MainWindowVisualStateConfiguration IMainWindowVisualStateAware.GetDesiredMainWindowVisualState() =>
            new MainWindowVisualStateConfiguration(MainWindowVisualState.Assistance, this, MainWindowVisualType.Default);

        /// <summary>
        /// The model is fetched from the controller on each read, so bindings always see the
        /// controller's current settings.
        /// </summary>
        protected override AntiTheftSettings Model => _settingsController.GetSettings();

        /// <summary>
        /// The change edits the settings object it is given, and that same instance is returned to
        /// the controller's Apply.
        /// </summary>
        protected override void ChangeModel(Action<AntiTheftSettings> change) =>
            _settingsController.Apply(s =>
            {
                change(s);
                return s;
            });

        private void OnSettingsChanged(object sender, EventArgs args) => RaiseAllPropertiesChanged();

        /// <summary>
        /// The event is raised under the interface member's name, so bindings to
        /// HasUncommitedChanges update when the controller's pending-changes state flips.
        /// </summary>
        private void OnSettingsHasChangesChanged(object sender, EventArgs args) =>
            RaisePropertyChanged(nameof(ICommitableViewModel.HasUncommitedChanges));

        private void ShowQuickTour()
        {
            Tracer.TraceInformation("Showing AntiTheft quick tour from settings.");
            // The factory builds a new dialog view model each time the quick tour is shown.
            QuickTourRequest.Raise(_quickTourDialogViewModelFactory());
        }

        private void SetIsEnabled(bool value) => SetValue(nameof(IsEnabled), value);

        private readonly AntiTheftSettingsController _settingsController;

        private readonly ISettingsApplier _settingsApplier;

        private readonly AntiTheftConsentService _consentService;

        private readonly Func<QuickTourDialogViewModel> _quickTourDialogViewModelFactory;
    }
}
