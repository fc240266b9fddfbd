/*
 * Backs the Application Control settings page with bindable properties over two editable settings
 * sources: the facade settings controller (trust, cloud rules, cleanup, group ids, notify-only)
 * and the HIPS profile settings (enabled state and the operating-mode fields). Property setters
 * write into these sources, Commit pushes both through one aggregated apply, and Discard reverts
 * both. Activate hooks change events from both sources and from the facade transaction, and
 * Deactivate unhooks them, so the view is only notified between those calls.
 * CollectLockedProperties turns policy-mandated fields into the Can* flags that gate editing, and
 * group names are looked up through a live application-control session.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using NorveVia.Kis.UI.ApplicationControl.ViewModel;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.Platform.NativeInterop.Enums.AppCtrl.facade.product.ui;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.ApplicationControl;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Interactivity;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Core.Visuals.LockableExtensions;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Interactivity;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Mvvm.Interactivity;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;

namespace NorveVia.Platform.UI.Settings.ViewModel.Protection.ApplicationControl
{
    /// <summary>
    /// Abstract so that derived pages can supply IsKes and extend Commit, Activate and
    /// SettingsChanged, which are virtual.
    /// </summary>
    public abstract class ApplicationControlSettingsViewModelBase : LazyBasePolicyViewModel,
                                                                    ICommitableSettingsViewModel,
                                                                    IMainWindowVisualStateAware,
                                                                    IActivationAware
    {
        #region Data

        /// <summary>
        /// Live session used only by TryGetGroupName to turn a group id into a display name.
        /// </summary>
        private readonly IApplicationControlSession _applicationControlSession;
        /// <summary>
        /// Committable transaction opened on the facade controller in the constructor; it is handed
        /// to the group-edit windows, and its ValueChanged event refreshes the two group-name
        /// properties.
        /// </summary>
        private readonly ICommitableConfigurableValue<global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings> _facadeSettings;
        protected readonly PragueProfileSettings<CHipsSettings>            _hipsSettings;
        protected readonly ApplicationControlFacadeSettings                _facadeSettingsController;
        protected readonly ISettingsApplier _settingsApplier;

        #endregion Data

        /// <summary>
        /// settingsManager is not passed through Guard like the other arguments, so a null value
        /// fails on its first use below.
        /// </summary>
        protected ApplicationControlSettingsViewModelBase(
            IApplicationControlSessionFactory applicationControlFactorySession,
            Platform.UI.Shell.Services.IPlatformSettingsManager settingsManager,
            IApplicationControlViewLauncher applicationControlViewLauncher,
            ProductUrlProvider productUrlProvider,
            ISettingsApplier settingsApplier,
            LicenseWarningViewModelFactory licenseWarningViewModelFactory)
        {
            Guard.ArgumentIsNotNull(applicationControlFactorySession, nameof(applicationControlFactorySession));
            Guard.ArgumentIsNotNull(applicationControlViewLauncher, nameof(applicationControlViewLauncher));
            Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
            Guard.ArgumentIsNotNull(settingsApplier, nameof(settingsApplier));
            Guard.ArgumentIsNotNull(licenseWarningViewModelFactory, nameof(licenseWarningViewModelFactory));

            LicenseWarningViewModel = licenseWarningViewModelFactory.Create(FeatureId.SystemWatcher);
            _applicationControlSession = applicationControlFactorySession.CreateLiveSession(new DummyCallback());

            _facadeSettingsController = settingsManager.ApplicationControlSettingsOverFacade;
            // Both sources get their flags set here, before Activate attaches any handlers, so
            // these settings are already in place when events first reach this view model.
            _facadeSettingsController.IsBulkApply = true;
            _facadeSettings = _facadeSettingsController.BeginCommitableTransaction();
            _hipsSettings = settingsManager.ApplicationControlSettings;
            _hipsSettings.IsBulkApply = true;
            _hipsSettings.RevertSettingsOnChangedEvent = false;
            // The commands capture the launcher and URL provider in closures, so neither needs to
            // be kept in a field.
            InitializeCommands(applicationControlViewLauncher, productUrlProvider);
            _settingsApplier = settingsApplier;
        }

        #region ICommitableSettingsViewModel

        /// <summary>
        /// True when either source has pending edits; OnHasChangesChanged raises this property
        /// again whenever either source reports a change in that state.
        /// </summary>
        public bool HasUncommitedChanges => _facadeSettingsController.HasChanges || _hipsSettings.HasChanges;

        public bool SaveInProgress => _facadeSettingsController.SaveInProgress || _hipsSettings.SaveInProgress;

        /// <summary>
        /// Both sources go into a single aggregate so they are applied together; if the apply is
        /// cancelled, Discard reverts both sources and refreshes the view.
        /// </summary>
        public virtual void Commit()
        {
            if (HasUncommitedChanges)
            {
                _settingsApplier.MakeAggregateBuilder()
                                          .AddSettings(_facadeSettingsController)
                                          .AddSettings(_hipsSettings)
                                          .OnSettingsCancelled(Discard)
                                          .Build()
                                          .ApplySettings();
                // Raised after ApplySettings so that every binding reads the values again.
                RaiseAllPropertiesChanged();
            }
            else
            {
                Tracer.TraceWarning("No changes, nothing to commit");
            }
        }

        /// <summary>
        /// Reverts the facade controller and then the HIPS settings, then raises every property so
        /// the page shows the restored values.
        /// </summary>
        public void Discard()
        {
            _facadeSettingsController.RevertChanges();
            _hipsSettings.RevertChanges();

            RaiseAllPropertiesChanged();
        }

        #endregion ICommitableSettingsViewModel

        /// <summary>
        /// Always false here, so the notify-only option is reported as unavailable whatever
        /// NotifyOnly holds.
        /// </summary>
        public bool IsNotifyOnlyAvailable => false;

        public bool NotifyOnly
        {
            get => _facadeSettingsController.GetSettings().NotifyOnly;
            set
            {
                // Unlike IsEnabled, this setter and the other facade-backed setters apply the
                // value and raise the notification even when it is unchanged.
                _facadeSettingsController.Apply(s => s.NotifyOnly = value);
                RaisePropertyChanged(() => NotifyOnly);
            }
        }

        public bool IsEnabled
        {
            get => _hipsSettings.Enabled;
            set
            {
                // Returning early on an unchanged value keeps the HIPS settings from recording a
                // change and avoids a redundant notification.
                if (_hipsSettings.Enabled == value)
                {
                    return;
                }

                _hipsSettings.Enabled = value;
                RaisePropertyChanged(() => IsEnabled);
            }
        }

        public LicenseWarningViewModelBase LicenseWarningViewModel { get; }

        public ICommand LearnMoreCommand { get; private set; }

        public ICommand ShowApplications { get; private set; }

        public ICommand ShowResources { get; private set; }

        public ICommand ChangeUnknownApplicationsGroupCommand { get; private set; }

        public ICommand ChangeUncategorizedApplicationsGroupCommand { get; private set; }

        #region Properties

        public abstract bool IsKes { get; }

        /// <summary>
        /// Set by derived classes; this base class only exposes it.
        /// </summary>
        public ConfirmablePropertySetter<bool> IsEnabledConfirmablePropertySetter { get; protected set; }

        /// <summary>
        /// The Can* flags default to true and have no change notification of their own;
        /// CollectLockedProperties recomputes them and then raises every property.
        /// </summary>
        public bool CanSetOperatingMode { get; private set; } = true;

        public bool CanChangeEnabledState { get; private set; } = true;

        public bool CanChangeUnknownApplicationsGroup { get; private set; } = true;

        public bool CanChangeUncategorizedApplicationsGroup { get; private set; } = true;

        public bool CanManageApplications { get; private set; } = true;

        public bool CanManageResources { get; private set; } = true;

        public ConfirmationRequest DisableConfirmationRequest { get; } = new ConfirmationRequest();

        public bool TrustSigned
        {
            get => _facadeSettingsController.GetSettings().TrustDigitallySignedApplications;
            set
            {
                _facadeSettingsController.Apply(s => s.TrustDigitallySignedApplications = value);
                RaisePropertyChanged(() => TrustSigned);
            }
        }

        public bool CanChangeTrustSigned { get; private set; } = true;

        public bool LoadRulesFromKsn
        {
            get => _facadeSettingsController.GetSettings().LoadRulesFromKSN;
            set
            {
                _facadeSettingsController.Apply(s => s.LoadRulesFromKSN = value);
                RaisePropertyChanged(() => LoadRulesFromKsn);
            }
        }

        public bool CanChangeLoadRulesFromKsn { get; private set; } = true;

        public GroupForUnknownApplication GroupForUnknownApplication
        {
            get => GetGroupForUnknownApplication();
            set
            {
                // Trusted and AutoDetermined map to null, so choosing either leaves the stored id
                // as it is and raises nothing; the same happens when the id already matches.
                var groupId = GetGroupId(value);
                if (!groupId.HasValue || _facadeSettingsController.GetSettings().UnknownApplicationGroupId == groupId)
                {
                    return;
                }

                _facadeSettingsController.Apply(s => s.UnknownApplicationGroupId = groupId.Value);
                RaisePropertyChanged(() => GroupForUnknownApplication);
                // The displayed group name depends on the stored id, so it is refreshed together
                // with the enum value.
                RaisePropertyChanged(() => UnknownApplicationsGroupName);
            }
        }

        public string UnknownApplicationsGroupName
        {
            get
            {
                // Returns an empty string when no id is stored or when the session cannot resolve
                // the id to an application.
                var groupId = TryGetUnknownApplicationsGroupId();
                if (groupId.HasValue)
                {
                    var name = TryGetGroupName(groupId.Value);
                    if (name.HasValue)
                    {
                        return name.Value;
                    }
                }

                return string.Empty;
            }
        }

        public string UncategorizedApplicationsGroupName
        {
            get
            {
                // Same lookup as UnknownApplicationsGroupName, but starting from the uncategorized
                // group id; a failed lookup also gives an empty string.
                var groupName = TryGetGroupName(_facadeSettingsController.GetSettings().UncategorizedGroupId);
                if (groupName.HasValue)
                {
                    return groupName.Value;
                }

                return string.Empty;
            }
        }

        public bool EnableRulesCleanup
        {
            get => _facadeSettingsController.GetSettings().UseClearExistingApp;
            set
            {
                _facadeSettingsController.Apply(s => s.UseClearExistingApp = value);
                RaisePropertyChanged(() => EnableRulesCleanup);
            }
        }

        public bool CanChangeRulesCleanup { get; private set; } = true;

        public int RulesCleanupPeriod
        {
            // The stored value is in ticks and is shown in whole days; the cast truncates, so 36
            // hours (1,296,000,000,000 ticks) reads as 1 day.
            get => (int)TimeSpan.FromTicks(_facadeSettingsController.GetSettings().ClearExistingApp).TotalDays;
            set
            {
                // Reverse of the getter: 30 days is stored as 30 × 864,000,000,000 =
                // 25,920,000,000,000 ticks.
                _facadeSettingsController.Apply(s => s.ClearExistingApp = TimeSpan.FromDays(value).Ticks);
                RaisePropertyChanged(() => RulesCleanupPeriod);
            }
        }

        #endregion Properties

        #region Implementation of IMainWindowVisualStateAware

        /// <summary>
        /// Asks the main window to show the settings footer, with this view model as its context.
        /// </summary>
        public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState() =>
            new MainWindowVisualStateConfiguration(MainWindowVisualState.SettingsFooter, this);

        #endregion Implementation of IMainWindowVisualStateAware

        /// <summary>
        /// Writes one information line with the six facade values; SettingsChanged calls it on
        /// every change.
        /// </summary>
        protected void TraceSettings(Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings settings)
        {
            Tracer.TraceInformation(
                $"ClearExistingApp: {settings.ClearExistingApp} " +
                $"UseClearExistingApp: {settings.UseClearExistingApp} " +
                $"UncategorizedGroupdId: {settings.UncategorizedGroupId} " +
                $"UnknownApplicationGroupId: {settings.UnknownApplicationGroupId} " +
                $"LoadRulesFromKSN: {settings.LoadRulesFromKSN} " +
                $"TrustDigitallySignedApplications: {settings.TrustDigitallySignedApplications} ");
        }

        /// <summary>
        /// Called by the policy base class to refresh editability: each facade flag set in the
        /// mandated-fields mask disables the matching Can* property.
        /// </summary>
        protected override void CollectLockedProperties(List<string> lockedProperties)
        {
            var lockedFields = _facadeSettingsController.GetPolicyMandatoriedFields();
            Tracer.TraceInformation($"HIPS Policy:" +
                $" collect locked fields. Fields = {(uint)lockedFields}");

            // The enabled-state lock comes from the HIPS settings and not from the facade mask.
            CanChangeEnabledState                    = _hipsSettings.CanChangeEnabledState();
            // Rules cleanup, trusting signed applications and loading rules from the cloud all
            // depend on the same psKeepRules flag.
            CanChangeRulesCleanup                    = !lockedFields.HasFlag(HipsFacadePolicy.psKeepRules);
            CanChangeTrustSigned                     = !lockedFields.HasFlag(HipsFacadePolicy.psKeepRules);
            CanChangeLoadRulesFromKsn                = !lockedFields.HasFlag(HipsFacadePolicy.psKeepRules);
            CanChangeUncategorizedApplicationsGroup  = !lockedFields.HasFlag(HipsFacadePolicy.psUncategorizedGid);
            CanChangeUnknownApplicationsGroup        = !lockedFields.HasFlag(HipsFacadePolicy.psUnknownGid);
            UpdateOperatingModePolicy(_hipsSettings.GetSettings());

            // Needed because the Can* setters raise no notifications of their own.
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Shared handler for the Changed event of both sources: it logs the current facade values
        /// and refreshes every binding.
        /// </summary>
        protected virtual void SettingsChanged(object sender, EventArgs e)
        {
            TraceSettings(_facadeSettingsController.GetSettings());
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Both arguments are ignored; any change in the transaction value only means the group
        /// names may differ now.
        /// </summary>
        private void AppGroupSettingsChanged(
            Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings arg1,
            Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.Settings arg2)
        {
            RaisePropertyChanged(() => UnknownApplicationsGroupName);
            RaisePropertyChanged(() => UncategorizedApplicationsGroupName);
        }

        /// <summary>
        /// The mode can be changed only when none of the three fields is mandatory; for example, a
        /// mandatory PermissionsState alone is enough to set CanSetOperatingMode to false.
        /// </summary>
        private void UpdateOperatingModePolicy(CHipsSettings settings)
        {
            var modeFlaglocked = settings.IsMandatory(nameof(settings.Flags));
            var permissionsLocked = settings.IsMandatory(nameof(settings.PermissionsState));
            var fileAndRegLocked = settings.IsMandatory(nameof(settings.FileAndRegState));
            Tracer.TraceInformation($"Operating mode fields mandatority:" +
                $" flags = {modeFlaglocked}, permissionsState = {permissionsLocked}, fileAndRegState = {fileAndRegLocked}");
            CanSetOperatingMode = !modeFlaglocked && !permissionsLocked && !fileAndRegLocked;
        }

        /// <summary>
        /// Every subscription made here is removed in Deactivate, so the two calls must be paired
        /// to avoid duplicate handlers.
        /// </summary>
        public virtual void Activate()
        {
            _facadeSettingsController.HasChangesChanged += OnHasChangesChanged;
            _facadeSettingsController.Changed           += SettingsChanged;

            _hipsSettings.HasChangesChanged += OnHasChangesChanged;
            _hipsSettings.Changed += SettingsChanged;

            _facadeSettings.ValueChanged += AppGroupSettingsChanged;
        }

        public void Deactivate()
        {
            _facadeSettingsController.HasChangesChanged -= OnHasChangesChanged;
            _facadeSettingsController.Changed -= SettingsChanged;

            _facadeSettings.ValueChanged -= AppGroupSettingsChanged;

            _hipsSettings.HasChangesChanged -= OnHasChangesChanged;
            _hipsSettings.Changed -= SettingsChanged;
        }

        /// <summary>
        /// Both sources share this handler, because HasUncommitedChanges combines the two.
        /// </summary>
        private void OnHasChangesChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(() => HasUncommitedChanges);
        }

        /// <summary>
        /// Each lambda captures the launcher, so the window it opens is chosen when the command
        /// runs, not when it is created.
        /// </summary>
        private void InitializeCommands(IApplicationControlViewLauncher viewLauncher, ProductUrlProvider productUrlProvider)
        {
            LearnMoreCommand = new NavigateExternalCommand(() =>
            {
                WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.HelpURLSettingsApplicatiobControl());
            });

            ShowApplications = new DelegateCommand(() => viewLauncher.ShowApplicationManagerWindow(ApplicationManagerDisplayMode.AllApplications));
            ShowResources = new DelegateCommand(() => viewLauncher.ShowResourcesManagerWindow());

            // The window receives the shared facade transaction and a read-only flag that is the
            // inverse of the policy-derived Can* value, so a locked group still opens for viewing.
            ChangeUnknownApplicationsGroupCommand = new DelegateCommand(() =>
                viewLauncher.ShowEditUnknownApplicationGroupWindow(_facadeSettings, !CanChangeUnknownApplicationsGroup));

            ChangeUncategorizedApplicationsGroupCommand = new DelegateCommand(() =>
                viewLauncher.ShowEditUncategorizedApplicationGroupWindow(_facadeSettings, !CanChangeUncategorizedApplicationsGroup));
        }

        /// <summary>
        /// Maps the stored id to the enum: 1 gives LowRestricted, 2 HighRestricted, 0 Trusted and 3
        /// Untrusted, and each also matches its HipsConstants id; a missing id or any other value
        /// gives AutoDetermined.
        /// </summary>
        private GroupForUnknownApplication GetGroupForUnknownApplication()
        {
            Tracer.TraceInformation("Get group for unknown application");
            var groupId = TryGetUnknownApplicationsGroupId();
            if (!groupId.HasValue)
            {
                Tracer.TraceInformation("Group for unknown application is not set in settings, return auto determined");
                return GroupForUnknownApplication.AutoDetermined;
            }

            var id = groupId.Value;
            Tracer.TraceInformation($"Convert group with id = {id} to enum");
            // The checks run in this order and the first match wins.
            if (id == 1 || id == HipsConstants.KLLowRestrictedGroupId)
            {
                Tracer.TraceInformation("Unknown application group is LowRestricted");
                return GroupForUnknownApplication.LowRestricted;
            }

            if (id == 2 || id == HipsConstants.KLHiRestrictedGroupId)
            {
                Tracer.TraceInformation("Unknown application group is HighRestricted");
                return GroupForUnknownApplication.HighRestricted;
            }

            if (id == 0 || id == HipsConstants.KLTrustedGroupId)
            {
                Tracer.TraceInformation("Unknown application group is Trusted");
                return GroupForUnknownApplication.Trusted;
            }

            if (id == 3 || id == HipsConstants.KLUntrustedGroupId)
            {
                Tracer.TraceInformation("Unknown application group is Untrusted");
                return GroupForUnknownApplication.Untrusted;
            }

            Tracer.TraceInformation("Unknown application group is AutoDetermined");
            return GroupForUnknownApplication.AutoDetermined;
        }

        /// <summary>
        /// Partial inverse of GetGroupForUnknownApplication that covers only the three ids the
        /// setter may write.
        /// </summary>
        private static uint? GetGroupId(GroupForUnknownApplication groupForUnknownApplication)
        {
            switch (groupForUnknownApplication)
            {
                case GroupForUnknownApplication.LowRestricted:
                    return 1;
                case GroupForUnknownApplication.HighRestricted:
                    return 2;
                case GroupForUnknownApplication.Untrusted:
                    return 3;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The stored id is returned as it is, and the callers treat a null value as not set.
        /// </summary>
        private ulong? TryGetUnknownApplicationsGroupId()
        {
            return _facadeSettingsController.GetSettings().UnknownApplicationGroupId;
        }

        /// <summary>
        /// Gives None when the id is null or when the session lookup returns anything other than
        /// sOk; otherwise it gives the resolved application's Name.
        /// </summary>
        private Option<string> TryGetGroupName(ulong? groupId)
        {
            if (!groupId.HasValue)
            {
                return Option.None<string>();
            }

            var result = _applicationControlSession.TryGetApplication(groupId.Value, out var application);
            return result == ResultCode.sOk
                    ? Option.Some(application.Name)
                    : Option.None<string>();
        }

        #region Fields

        /// <summary>
        /// Static, so every instance and every derived class writes to the same component tracer.
        /// </summary>
        protected static readonly NorveVia.UI.Framework.Log.ComponentTracer Tracer = NorveVia.UI.Framework.Log.ComponentTracer.Get("ApplicationControl");

        #endregion Fields
    }
}
