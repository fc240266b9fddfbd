/*
 * Serves the settings page for detected threat categories, scan exclusions, trusted applications
 * and the trusted system certificate store. The constructor opens one commitable transaction on
 * the exclusions settings. The boolean threat properties and the certificate-store choice read and
 * write fields of that transaction, and the navigation commands pass the same transaction to the
 * exclusions and trusted-application editors. Activate and Deactivate attach and detach the change
 * handlers, which re-announce properties. Commit commits the operation-mode settings and then the
 * transaction, and applies both through an aggregate builder; Discard reverts the same pieces.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;
using NorveVia.Platform.NativeInterop.Eka.Product.Certificates;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Common;

namespace NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings.Settings;

    public class ThreatsAndExclusionsViewModel : LockedPolicyBindableViewModel<Settings>, IDefferedChangesViewModel, ICommitableViewModel, IActivationAware
    {
        private readonly ICompatibilityLayerSettings<Settings> _settingsMonitor;
        private readonly ISettingsApplier _settingsApplier;
        private readonly ICommitableConfigurableValue<Settings> _settings;
        /// <summary>
        /// Localized "don't use" label; it is the first entry of CertStorageNames and the sentinel
        /// that UsageType returns and accepts to mean that no certificate store is used, matched by
        /// exact string equality.
        /// </summary>
        private readonly string dontUseCertStorage = LocalizedResourcesProvider.GetResourceString("TrustedSystemCertStoreDontUse", "ThreatsAndExclusionSettings", false);
        /// <summary>
        /// Pairs each system store's display Name with the Rawname saved in settings; it is filled
        /// once by the provider in the constructor and stays empty when the provider value is null.
        /// </summary>
        private readonly IList<SystemStoreTraits> _trustedStores = new List<SystemStoreTraits>();

        public ThreatsAndExclusionsViewModel(
            IPlatformSettingsManager settingsManager,
            Lazy<ISystemStoreTraitsProvider> systemStoreTraitsProvider,
            ProductType productType,
            ISettingsApplier settingsApplier,
            IPlatformViewNavigator viewNavigator,
            LicenseWarningViewModelFactory licenseWarningViewModelFactory,
            OperationModeSettingsViewModel operationModeSettings)
            : base("SettingsV2")
        {
            Guard.ArgumentIsNotNull(settingsManager);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(systemStoreTraitsProvider);
            Guard.ArgumentIsNotNull(settingsApplier);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(licenseWarningViewModelFactory);
            Guard.ArgumentIsNotNull(operationModeSettings);

            IsKesProduct = productType.IsKes();
            _settingsMonitor = settingsManager.ExclusionsSettings;
            _settingsApplier = settingsApplier;
            // All edits on this page, and in the editors opened by the two navigation commands, go
            // to this one uncommitted transaction until Commit or Discard.
            _settings = _settingsMonitor.BeginCommitableTransaction();

            // Counts are computed before any binding so the four total properties are valid when
            // the page first shows.
            UpdateNumbersOfExclusions();

            LicenseWarningViewModel = licenseWarningViewModelFactory.Create(FeatureId.AntiVirusDatabases);

            // Can-execute depends on policy flags in the settings, so OnSettingsValueChanged
            // re-raises CanExecuteChanged for both commands whenever the value changes.
            GoToExcusions = new DelegateCommand(() =>
                                                  viewNavigator.ShowThreatExclusions(_settings),
                                                  () => GoToExclusionsEnabled);
            GoToTrustedApplications = new DelegateCommand(() =>
                                                             viewNavigator.ShowTrustedApplicationsSettings(_settings),
                                                             () => GoToExclusionsAppsEnabled);

            OperationModeSettings = operationModeSettings;

            // Each Bind pairs a property name with the settings field it stands for, which the
            // GetValue and SetValue calls in the property accessors below use by that same name.
            Bind(nameof(VirusesAndWorms), s => s.Threats.VirusesAndWorms.Value);
            Bind(nameof(Trojans), s => s.Threats.Trojans.Value);
            Bind(nameof(MalwareUtilities), s => s.Threats.MaliciousTools.Value);
            Bind(nameof(Adware), s => s.Threats.Adware.Value);
            Bind(nameof(AutoDialers), s => s.Threats.AutoDialers.Value);
            Bind(nameof(DetectOtherThreats), s => s.Threats.Other.Value);
            Bind(nameof(PackedFiles), s => s.Threats.PackedFiles.Value);
            Bind(nameof(MultiPackedFiles), s => s.Threats.MultiPackedFiles.Value);
            Bind(nameof(UseCertificateStorage), s => s.ScanExclusionsAndTrustedZone.CertificateStorage.Use.Value);
            Bind(nameof(UsageType), s => s.ScanExclusionsAndTrustedZone.CertificateStorage.Name.Value);
            Bind(nameof(DetectStalkerwareThreats), m => m.Threats.Stalkerware.Value);

            // A null provider value and a false return both take the error branch; construction
            // still finishes, with whatever stores the list holds.
            if (!(systemStoreTraitsProvider.Value?.GetTraitsForSystemStores(ref _trustedStores) ?? false))
            {
                Tracer.TraceError($"Can't recieve systemStores GetTraitsForSystemStores from {systemStoreTraitsProvider.Value}");
            }

            // Logs every store as {Name, Rawname} to show what the combo box will offer and what
            // will be stored.
            Tracer.TraceInformation($"GetTraitsForSystemStores returned: {string.Join(";", _trustedStores.Select(store => $"{{{store.Name}, {store.Rawname} }}"))}");
        }

        /// <summary>
        /// Модель "Режим работы".
        /// </summary>
        public OperationModeSettingsViewModel OperationModeSettings { get; }
        public ConfirmationRequest ConfirmAdwareRequest { get; } = new ConfirmationRequest();
        public ConfirmationRequest ConfirmOtherSpywareRequest { get; } = new ConfirmationRequest();
        public LicenseWarningViewModelBase LicenseWarningViewModel { get; }
        public DelegateCommand GoToExcusions { get; }
        public DelegateCommand GoToTrustedApplications { get; }
        /// <summary>
        /// For the KES product the editor is disabled only when the allow-local flag is mandatory
        /// and false; for example Mandatory=true, Value=false gives !true || false = false. Every
        /// other product gets true.
        /// </summary>
        public bool GoToExclusionsEnabled => IsKesProduct ? !_settings.Value.ScanExclusionsAndTrustedZone.AllowUseLocalScanExclusions.Mandatory || _settings.Value.ScanExclusionsAndTrustedZone.AllowUseLocalScanExclusions.Value : true;
        /// <summary>
        /// Same rule as GoToExclusionsEnabled, applied to the allow-local trusted-applications
        /// flag.
        /// </summary>
        public bool GoToExclusionsAppsEnabled => IsKesProduct ? !_settings.Value.ScanExclusionsAndTrustedZone.AllowUseLocalTrustedApps.Mandatory || _settings.Value.ScanExclusionsAndTrustedZone.AllowUseLocalTrustedApps.Value : true;
        public bool IsKesProduct { get; private set; }

        #region Threats binding

        public bool UseCertificateStorage
        {
            get => this.GetValue<bool>(nameof(UseCertificateStorage));
            set => this.SetValue(nameof(UseCertificateStorage), value);
        }

        /// <summary>
        /// Builds a new collection on every read: the sentinel first, then each store's display
        /// name in provider order.
        /// </summary>
        public ObservableCollection<string> CertStorageNames => GetCertStoreNames();

        public bool VirusesAndWorms
        {
            get => this.GetValue<bool>(nameof(VirusesAndWorms));
            set => this.SetValue(nameof(VirusesAndWorms), value);
        }

        public bool Trojans
        {
            get => this.GetValue<bool>(nameof(Trojans));
            set => this.SetValue(nameof(Trojans), value);
        }

        public bool MalwareUtilities
        {
            get => this.GetValue<bool>(nameof(MalwareUtilities));
            set => this.SetValue(nameof(MalwareUtilities), value);
        }

        public bool Adware
        {
            get => this.GetValue<bool>(nameof(Adware));
            set => this.SetValue(nameof(Adware), value);
        }

        public bool AutoDialers
        {
            get => this.GetValue<bool>(nameof(AutoDialers));
            set => this.SetValue(nameof(AutoDialers), value);
        }

        public bool PackedFiles
        {
            get => this.GetValue<bool>(nameof(PackedFiles));
            set => this.SetValue(nameof(PackedFiles), value);
        }

        public bool MultiPackedFiles
        {
            get => this.GetValue<bool>(nameof(MultiPackedFiles));
            set => this.SetValue(nameof(MultiPackedFiles), value);
        }

        /// <summary>
        /// Turning this on is routed through ConfirmAdwareRequest, and the value is stored only
        /// inside the callback handed to Raise, so if that callback never runs the setting keeps
        /// its old value. Turning it off is stored at once.
        /// </summary>
        public bool DetectOtherThreats
        {
            get => this.GetValue<bool>(nameof(DetectOtherThreats));
            set
            {
                if (value)
                {
                    ConfirmAdwareRequest.Raise(() =>
                    {
                        Tracer.TraceInformation($"DetectOtherThreats set value to {value}");
                        this.SetValue(nameof(DetectOtherThreats), value);
                    }, null);
                }
                else
                    this.SetValue(nameof(DetectOtherThreats), value);
            }
        }

        /// <summary>
        /// Works like DetectOtherThreats but through ConfirmOtherSpywareRequest: only enabling
        /// waits for the callback, and disabling is stored directly.
        /// </summary>
        public bool DetectStalkerwareThreats
        {
            get => this.GetValue<bool>(nameof(DetectStalkerwareThreats));
            set
            {
                if (value)
                {
                    ConfirmOtherSpywareRequest.Raise(() =>
                    {
                        Tracer.TraceInformation($"DetectStalkerwareThreats set value to {value}");
                        this.SetValue(nameof(DetectStalkerwareThreats), value);
                    }, null);
                }
                else
                    this.SetValue(nameof(DetectStalkerwareThreats), value);
            }
        }

        public string UsageType
        {
            get
            {
                // Settings hold the raw store name, and the getter maps it to its display name.
                // The sentinel is returned when storage is off, the raw name is empty, or no store
                // has that raw name; for example Use=true with a raw name absent from the list
                // still shows "don't use".
                var typeOfStore = GetValue<string>(nameof(UsageType));
                return (UseCertificateStorage && !string.IsNullOrEmpty(typeOfStore))
                    ? _trustedStores.FirstOrDefault(store => store.Rawname == typeOfStore)?.Name ?? dontUseCertStorage
                    : dontUseCertStorage;
            }
            set
            {
                // On the sentinel the name field is reset to the committed name if the committed
                // state had storage off, and to an empty string otherwise. This leaves the field
                // equal to its committed value in the first case. Use is set false afterwards.
                if (value.Equals(dontUseCertStorage))
                {
                    var name = !_settings.OriginalValue.ScanExclusionsAndTrustedZone.CertificateStorage.Use.Value
                                    ? _settings.OriginalValue.ScanExclusionsAndTrustedZone.CertificateStorage.Name.Value
                                    : string.Empty;
                    SetValue(nameof(UsageType), name);
                    UseCertificateStorage = false;
                }
                else
                {
                    // Use is switched on before the name is written; a display name that matches
                    // no store stores an empty raw name.
                    UseCertificateStorage = true;
                    var rawValue = _trustedStores.FirstOrDefault(store => store.Name == value)?.Rawname ?? string.Empty;
                    SetValue(nameof(UsageType), rawValue);
                }
            }
        }

        #endregion

        #region Exclutions and trusted applications fields

        /// <summary>
        /// These four counts change only in UpdateNumbersOfExclusions, which runs in the
        /// constructor and on every read of HasUncommitedChanges.
        /// </summary>
        public int TotalCountOfExclusions { get; private set; }
        public int TotalCountOfActiveExclusions { get; private set; }
        public int TotalCountOfTrustedApplications { get; private set; }
        public int TotalCountOfActiveTrustedApplications { get; private set; }

        #endregion

        #region IDefferedChangesViewModel Members

        /// <summary>
        /// Static array of every member of the usage-type enum, shared by all instances.
        /// </summary>
        public static ICollection<TrustedSystemCertStoreUsageTypes> UsageTypes { get; } = EnumOperations.GetMembers<TrustedSystemCertStoreUsageTypes>().ToArray();

        /// <summary>
        /// The getter has side effects: it recounts exclusions and announces the four count
        /// properties. Each change handler below raises HasUncommitedChanges, and the binding's
        /// re-read of it is what refreshes the counts. The result is true if the transaction, the
        /// monitor or the operation-mode settings report changes.
        /// </summary>
        public bool HasUncommitedChanges
        {
            get
            {
                UpdateNumbersOfExclusions();
                RaisePropertyChanged(nameof(TotalCountOfTrustedApplications));
                RaisePropertyChanged(nameof(TotalCountOfExclusions));
                RaisePropertyChanged(nameof(TotalCountOfActiveTrustedApplications));
                RaisePropertyChanged(nameof(TotalCountOfActiveExclusions));
                return _settings.HasChanges || _settingsMonitor.HasChanges || OperationModeSettings.HasUncommitedChanges;
            }
        }

        /// <summary>
        /// True while either the exclusions monitor or the operation-mode settings is saving.
        /// </summary>
        public bool SaveInProgress => _settingsMonitor.SaveInProgress || OperationModeSettings.SaveInProgress;

        #endregion

        #region IAsctivationAware Members

        /// <summary>
        /// Each Activate must be matched by a Deactivate before the next Activate; otherwise the
        /// same handlers are attached twice and run twice per event.
        /// </summary>
        public void Activate()
        {
            OperationModeSettings.Activate();
            _settings.ValueChanged += OnSettingsValueChanged;
            _settings.Configured += OnSettingsConfigured;
            _settingsMonitor.Changed += OnSettingsMonitorChanged;
            _settingsMonitor.HasChangesChanged += OnSettingsMonitorHasChangesChanged;
            OperationModeSettings.Changed += OnOperationModeSettingsChanged;
        }

        public void Deactivate()
        {
            OperationModeSettings.Deactivate();
            _settings.ValueChanged -= OnSettingsValueChanged;
            _settings.Configured -= OnSettingsConfigured;
            _settingsMonitor.Changed -= OnSettingsMonitorChanged;
            _settingsMonitor.HasChangesChanged -= OnSettingsMonitorHasChangesChanged;
            OperationModeSettings.Changed -= OnOperationModeSettingsChanged;
        }

        #endregion

        #region ICommitableViewModel Members

        /// <summary>
        /// Order matters: the operation-mode settings commit first, then the transaction is
        /// committed into the monitor, and only after that is the monitor added to the builder. If
        /// applying is cancelled, Discard is registered to revert everything. All properties are
        /// re-announced afterwards so the page shows the applied state.
        /// </summary>
        public void Commit()
        {
            OperationModeSettings.Commit();

            var aggregateBuilder = _settingsApplier.MakeAggregateBuilder();

            Tracer.TraceInformation("ExclusionsSettings changes commit");
            _settings.Commit();
            SettingsAggregateBuilderExtensions.AddSettings(aggregateBuilder, _settingsMonitor);

            aggregateBuilder.OnSettingsCancelled(Discard)
                            .Build()
                            .ApplySettings();

            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Reverts the operation-mode settings, drops the transaction's uncommitted edits and
        /// reverts pending monitor changes, then re-announces every property.
        /// </summary>
        public void Discard()
        {
            OperationModeSettings.Discard();
            Tracer.TraceInformation("Revert ExclusionsSettings changes");
            _settings.Discard();
            _settingsMonitor.RevertChanges();

            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Maps raw store names to display names; ToDictionary throws if two stores share a
        /// Rawname.
        /// </summary>
        public IDictionary<string, string> CertStoresRawAndLocalized
            => _trustedStores?.ToDictionary(store => store.Rawname, store => store.Name);

        #endregion

        #region Protected methods

        /// <summary>
        /// The base class reads bound values from the transaction's current value, not from the
        /// committed one.
        /// </summary>
        protected override Settings Model => _settings.Value;

        /// <summary>
        /// Edits go through the transaction's Configure rather than by changing the model object
        /// directly.
        /// </summary>
        protected override void ChangeModel(Action<Settings> change) => _settings.Configure(change);

        #endregion

        /// <summary>
        /// Totals add central and local lists, and active totals count only entries with Enabled
        /// set. For example, 3 scan exclusions with 2 enabled plus 1 enabled local exclusion give 4
        /// in total and 3 active.
        /// </summary>
        private void UpdateNumbersOfExclusions()
        {
            var scanExclusionsAndTrustedZone = _settings.Value.ScanExclusionsAndTrustedZone;

            TotalCountOfExclusions = scanExclusionsAndTrustedZone.ScanExclusions.Value.Count
                                    + scanExclusionsAndTrustedZone.LocalScanExclusions.Value.Count;
            TotalCountOfActiveExclusions = scanExclusionsAndTrustedZone.ScanExclusions.Value.Where(ex => ex.Enabled).Count()
                                            + scanExclusionsAndTrustedZone.LocalScanExclusions.Value.Where(ex => ex.Enabled).Count();

            // Trusted applications sum four lists: central and local, each with and without a
            // hash.
            TotalCountOfTrustedApplications = scanExclusionsAndTrustedZone.TrustedApplications.Value.Count
                                            + scanExclusionsAndTrustedZone.LocalTrustedApplications.Value.Count
                                            + scanExclusionsAndTrustedZone.TrustedApplicationsWithHash.Value.Count
                                            + scanExclusionsAndTrustedZone.LocalTrustedApplicationsWithHash.Value.Count;

            TotalCountOfActiveTrustedApplications = scanExclusionsAndTrustedZone.TrustedApplications.Value.Where(ex => ex.Enabled).Count()
                                                    + scanExclusionsAndTrustedZone.LocalTrustedApplications.Value.Where(ex => ex.Enabled).Count()
                                                    + scanExclusionsAndTrustedZone.TrustedApplicationsWithHash.Value.Where(ex => ex.Enabled).Count()
                                                    + scanExclusionsAndTrustedZone.LocalTrustedApplicationsWithHash.Value.Where(ex => ex.Enabled).Count();
        }

        /// <summary>
        /// Supplies CertStorageNames; the sentinel comes first so that choosing it maps back
        /// through the UsageType setter.
        /// </summary>
        private ObservableCollection<string> GetCertStoreNames()
        {
            var storeNames = new ObservableCollection<string> { dontUseCertStorage };
            storeNames.AddRange(_trustedStores.Select(store => store.Name));
            return storeNames;
        }

        private void OnSettingsConfigured()
        {
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        /// <summary>
        /// Both arguments are ignored. Every property is re-announced because any bound field may
        /// have changed, and the commands re-check can-execute, which depends on the policy flags;
        /// a command that is not a BaseCommand gets no refresh.
        /// </summary>
        private void OnSettingsValueChanged(Settings _, Settings __)
        {
            RaiseAllPropertiesChanged();
            (GoToExcusions as BaseCommand)?.RaiseCanExecuteChanged();
            (GoToTrustedApplications as BaseCommand)?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Only re-announces HasUncommitedChanges, whose getter also recounts exclusions.
        /// </summary>
        private void OnOperationModeSettingsChanged(object _, EventArgs __)
        {
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        /// <summary>
        /// Monitor changes alter the result of HasUncommitedChanges, so the property is
        /// re-announced.
        /// </summary>
        private void OnSettingsMonitorChanged(object _, EventArgs __)
        {
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        /// <summary>
        /// Re-announces HasUncommitedChanges when the monitor's own change flag flips.
        /// </summary>
        private void OnSettingsMonitorHasChangesChanged(object _, EventArgs __)
        {
            RaisePropertyChanged(nameof(HasUncommitedChanges));
        }

        /// <summary>
        /// Defaults to true; derived types can set it only during initialization.
        /// </summary>
        public bool IsExclusionsSettingVisible { get; protected init; } = true;
    }
}
