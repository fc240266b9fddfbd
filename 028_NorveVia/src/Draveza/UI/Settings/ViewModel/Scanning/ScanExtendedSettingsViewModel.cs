/*
 * Presents the extended on-demand scan options for one scan task type and keeps them in step with
 * that task's settings controller. Activate subscribes to the controller's change events and loads
 * every property from a fresh OnDemandSettings, and each later load repeats this. While a load
 * runs, the _isInitMode flag makes every setter's SaveSettings callback return early, so loading
 * never writes back. Outside a load, each setter fetches the settings again, changes one field and
 * applies them. For context scans, a second compatibility settings source marks Mandatory options,
 * and CollectLockedProperties locks the matching properties.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Scanning;
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Enums.Avs;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ContextScan;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Services.Scan;
using NorveVia.Platform.UI.Settings.ViewModel.Scanning;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Core.Visuals.LockableExtensions;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Kis.UI.Services.Settings.CompatibilityLayer;
using NorveVia.Kis.UI.Settings.Common;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Platform.Services.Settings;

public sealed class ScanExtendedSettingsViewModel : LazyBasePolicyViewModel, IActivationAware
{
    /// <summary>
    /// Raised by ShowScanCredentialsCommand with a credentials object built from the settings
    /// controller at the moment the command runs.
    /// </summary>
    public InteractionRequest<CredentialsInteractionObject> CredentialsInteractionRequest { get; } = new();

    private bool _isAdministratorProtectionSettingsVisible;
    private readonly Func<ScanScheduleViewModel> _getScanScheduleViewModel;

    /// <summary>
    /// Chosen by the factory for the scan task type given to the constructor, and the single source
    /// and target of all OnDemandSettings values here.
    /// </summary>
    private readonly PragueProfileSettings<OnDemandSettings>               _settingsController;
    /// <summary>
    /// Set only for ContextScan and null otherwise; CollectLockedProperties returns without locking
    /// anything while it is null.
    /// </summary>
    private readonly ContextScanSettings?                                   _contextScanCompatibilitySettingsController;
    private readonly IAdministratorProtectionAvailabilityProvider           _administratorProtectionAvailabilityProvider;

    /// <summary>
    /// True only inside the try block of UpdateProperties; SaveSettings checks it so that loading
    /// values into the properties does not apply them back to the controller.
    /// </summary>
    private bool   _isInitMode;
    private string _runAsUserName = string.Empty;
    private ScanFilter _scanFilter;
    private bool _scanOnlyNewAndChangedFiles;
    private bool _shouldSkipLongScannedObjects;
    private bool _dontRunSeveralScansSimultaniouslyIsVisible;
    private uint _longScannedObjectTimeout;
    private bool _isArchiveScanningEnabled;
    private bool _isSfxArchiveScanningEnabled;
    private bool _isOfficeArchivesScanningEnabled;
    private bool _isEmailScanningEnabled;
    private bool _isPasswordProtectedArchiveScanningEnabled;
    private bool _isHeuristicAnalysisEnabled;
    private SettingsSecurityLevel _heuristicAnalysisLevel;
    private bool _isIswiftTechnologyEnabled;
    private bool _isIcheckerTechnologyEnabled;
    private bool _isScanAdministratorProfilesAssociatedPathsEnabled;
    private bool _skipLargeCompoundFiles;
    private uint _compoundFileSizeLimit;
    private ScanCompoundFilesMode _scanArchivesMode;
    private ScanCompoundFilesMode _scanInstallationArchivesMode;
    private ScanCompoundFilesMode _scanOfficeArchivesMode;

    /// <summary>
    /// Task types for which the queueing option can be shown; a task type outside this set hides it
    /// even when productType.IsKes() holds.
    /// </summary>
    private static IReadOnlyCollection<ScanTaskType> DontRunSeveralScansSimultaniouslyIsVisibleFor { get;  } =
    [
        ScanTaskType.FullScan,
        ScanTaskType.CriticalAreaScan,
        ScanTaskType.CustomAreaScan,
    ];

    public ScanExtendedSettingsViewModel(
        ProductType productType,
        ScanTaskType scanTaskType,
        ScanSettingsControllerFactory settingsControllerFactory,
        Func<ScanScheduleViewModel> getScanScheduleViewModel,
        IAdministratorProtectionAvailabilityProvider administatorProtectionAvailabilityProvider,
        ProductUrlProvider productUrlProvider,
        Func<ITaskRunAsSettings, CredentialsInteractionObject> credentialsInteractionObjectFactory)
    {
        Guard.ArgumentIsNotNull(settingsControllerFactory);
        Guard.ArgumentIsNotNull(productUrlProvider);
        Guard.ArgumentIsNotNull(credentialsInteractionObjectFactory);
        ScanTaskType = scanTaskType;
        _getScanScheduleViewModel = Guard.EnsureArgumentIsNotNull(getScanScheduleViewModel);
        _administratorProtectionAvailabilityProvider = Guard.EnsureArgumentIsNotNull(administatorProtectionAvailabilityProvider);
        // The controller is looked up once, so this instance stays bound to one task type for its
        // whole life.
        _settingsController = settingsControllerFactory.GetSettingsController(scanTaskType);
        if (scanTaskType == ScanTaskType.ContextScan)
        {
            _contextScanCompatibilitySettingsController = settingsControllerFactory.CompatibilityContextScanSettings;
        }
        // The factory runs on each execution, so every raise gets a new credentials object built
        // from the current controller.
        ShowScanCredentialsCommand = new DelegateCommand(() => CredentialsInteractionRequest.Raise(credentialsInteractionObjectFactory(_settingsController)));
        // Computed once here and not recomputed in Activate; for example a CriticalAreaScan is
        // visible only when productType.IsKes() is also true.
        _dontRunSeveralScansSimultaniouslyIsVisible = productType.IsKes() && DontRunSeveralScansSimultaniouslyIsVisibleFor.Contains(scanTaskType);

        LearnMoreAdminstratorProtectionCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.AdministratorProtectionLearnMoreLink()));
    }

    public void Activate()
    {
        // Both events go to the same handler, which reloads every property; calling Activate twice
        // without Deactivate would subscribe the handler twice.
        _settingsController.Changed += OnSettingsChanged;
        _settingsController.HasChangesChanged += OnSettingsChanged;

        // Recomputed on each activation, and true only for CustomAreaScan when the provider
        // reports the feature as available.
        IsAdministratorProtectionSettingsVisible = _administratorProtectionAvailabilityProvider.IsAdministratorProtectionAvailable &&
                                                   ScanTaskType == ScanTaskType.CustomAreaScan;
        // Loads the current values; without this call the properties would keep their defaults
        // until the controller next raised an event.
        UpdateProperties();
    }

    public void Deactivate()
    {
        // Unsubscribes the handlers added in Activate, so a deactivated instance stops reloading
        // when the controller changes.
        _settingsController.Changed -= OnSettingsChanged;
        _settingsController.HasChangesChanged -= OnSettingsChanged;
    }

    public ScanTaskType ScanTaskType { get; }

    public System.Windows.Input.ICommand ShowScanCredentialsCommand { get; }

    /// <summary>
    /// Derived from RunAsUserName, whose setter raises the change notification for this property as
    /// well.
    /// </summary>
    public bool IsSpecifiedRunAsUser => RunAsUserName.IsNotNullOrEmpty();

    public string RunAsUserName
    {
        get => _runAsUserName;
        // Private and with no save callback, because the account name is only read from GetRunAs
        // in UpdateProperties and never written from here.
        private set => SetProperty(ref _runAsUserName, value, () => RaisePropertyChanged(nameof(IsSpecifiedRunAsUser)));
    }

    [Enable]
    public ScanFilter ScanFilter
    {
        get => _scanFilter;
        // The enum is stored as its raw uint value, and UpdateProperties casts the uint back to
        // ScanFilter.
        set => SetProperty(ref _scanFilter, value, () => SaveSettings(onDemandSettings => onDemandSettings.ScanFilter = (uint)value));
    }
    [Enable]
    public bool ScanOnlyNewAndChangedFiles
    {
        get => _scanOnlyNewAndChangedFiles;
        // Inverted mapping: enabling "only new and changed" stores ScanUnchangedObjects as false,
        // and UpdateProperties applies the same negation when loading.
        set => SetProperty(ref _scanOnlyNewAndChangedFiles, value, () => SaveSettings(onDemandSettings => onDemandSettings.ScanUnchangedObjects = !value));
    }
    [Enable]
    public bool ShouldSkipLongScannedObjects
    {
        get => _shouldSkipLongScannedObjects;
        set => SetProperty(ref _shouldSkipLongScannedObjects, value, () => SaveSettings(onDemandSettings => onDemandSettings.UseTimeLimit = value));
    }
    [Enable]
    public uint LongScannedObjectTimeout
    {
        get => _longScannedObjectTimeout;
        set => SetProperty(ref _longScannedObjectTimeout, value, () => SaveSettings(onDemandSettings => onDemandSettings.TimeLimit = value));
    }

    [Enable]
    public bool DontRunSeveralScansSimultaniouslyIsVisible
    {
        get => _dontRunSeveralScansSimultaniouslyIsVisible;
        set => SetProperty(ref _dontRunSeveralScansSimultaniouslyIsVisible, value);
    }
    [Enable]
    public bool DontRunSeveralScansSimultaniously
    {
        // Has no backing field and reads the schedule settings from the controller on every get,
        // so UpdateProperties neither loads nor caches it.
        get => _settingsController.ToScanTaskScheduleSettings().Schedule.QueueIfOtherOdsTaskRunning;
        set
        {
            // Schedule settings are handled through their own wrapper and Apply rather than
            // through SaveSettings, so this setter ignores _isInitMode.
            var scanTaskScheduleSettings = _settingsController.ToScanTaskScheduleSettings();

            scanTaskScheduleSettings.Schedule.QueueIfOtherOdsTaskRunning = value;
            scanTaskScheduleSettings.Apply();

            // The schedule view model is mirrored only when the factory returns one; a null result
            // skips the mirror but the setting is still applied.
            var scanScheduleViewModel = _getScanScheduleViewModel();
            if (scanScheduleViewModel != null)
            {
                scanScheduleViewModel.DontRunSeveralScansSimultaniously = value;
            }

            // Raised by hand because there is no SetProperty call and no backing field to compare.
            RaisePropertyChanged(nameof(DontRunSeveralScansSimultaniously));
        }
    }

    [Enable]
    public bool IsArchiveScanningEnabled
    {
        get => _isArchiveScanningEnabled;
        set => SetProperty(ref _isArchiveScanningEnabled, value, () => SaveSettings(onDemandSettings => onDemandSettings.ScanOrdinaryArchives = value));
    }
    [Enable]
    public bool IsSfxArchiveScanningEnabled
    {
        get => _isSfxArchiveScanningEnabled;
        set => SetProperty(ref _isSfxArchiveScanningEnabled, value, () => SaveSettings(onDemandSettings => onDemandSettings.ScanSFXArchived = value));
    }
    [Enable]
    public bool IsOfficeArchivesScanningEnabled
    {
        get => _isOfficeArchivesScanningEnabled;
        set => SetProperty(ref _isOfficeArchivesScanningEnabled, value, () => SaveSettings(onDemandSettings => onDemandSettings.ScanOfficeArchives = value));
    }
    [Enable]
    public ScanCompoundFilesMode ScanArchivesMode
    {
        get => _scanArchivesMode;
        // Writes into ForUnchangedObjects, which SaveSettings creates before running this action;
        // an object left null would make this assignment throw.
        set => SetProperty(ref _scanArchivesMode, value, () => SaveSettings(onDemandSettings => onDemandSettings.ForUnchangedObjects.ScanOrdinaryArchives = ConvertFromScanCompoundFilesMode(value)));
    }
    [Enable]
    public ScanCompoundFilesMode ScanInstallationArchivesMode
    {
        get => _scanInstallationArchivesMode;
        set => SetProperty(ref _scanInstallationArchivesMode, value, () => SaveSettings(onDemandSettings => onDemandSettings.ForUnchangedObjects.ScanSFXArchived = ConvertFromScanCompoundFilesMode(value)));
    }
    [Enable]
    public ScanCompoundFilesMode ScanOfficeArchivesMode
    {
        get => _scanOfficeArchivesMode;
        set => SetProperty(ref _scanOfficeArchivesMode, value, () => SaveSettings(onDemandSettings => onDemandSettings.ForUnchangedObjects.ScanOfficeArchives = ConvertFromScanCompoundFilesMode(value)));
    }
    [Enable]
    public bool IsEmailScanningEnabled
    {
        get => _isEmailScanningEnabled;
        // A single toggle drives two stored flags, and both are set to the same value by the
        // chained assignment.
        set => SetProperty(ref _isEmailScanningEnabled, value, () => SaveSettings(onDemandSettings => onDemandSettings.ScanMailBases = onDemandSettings.ScanPlainMail = value));
    }
    [Enable]
    public bool IsPasswordProtectedArchiveScanningEnabled
    {
        get => _isPasswordProtectedArchiveScanningEnabled;
        set => SetProperty(ref _isPasswordProtectedArchiveScanningEnabled, value, () => SaveSettings(onDemandSettings => onDemandSettings.AskPassword = value));
    }

    [Enable]
    public bool IsHeuristicAnalysisEnabled
    {
        get => _isHeuristicAnalysisEnabled;
        // The flag goes through EnableHeuristic, while UpdateProperties reads it back from
        // EmulEnable.
        set => SetProperty(ref _isHeuristicAnalysisEnabled, value, () => SaveSettings(onDemandSettings => onDemandSettings.EnableHeuristic(value)));
    }
    [Enable]
    public SettingsSecurityLevel HeuristicAnalysisLevel
    {
        get => _heuristicAnalysisLevel;
        // SetHeuristicLevel keeps the backing field in line with the value passed to
        // settings.SetHeuristicLevel.
        set => SetProperty(ref _heuristicAnalysisLevel, value, () => SaveSettings(settings => SetHeuristicLevel(settings, value)));
    }

    [Enable]
    public bool IsIswiftTechnologyEnabled
    {
        get => _isIswiftTechnologyEnabled;
        set => SetProperty(ref _isIswiftTechnologyEnabled, value, () => SaveSettings(onDemandSettings => onDemandSettings.UseIStreams = value));
    }
    [Enable]
    public bool IsIcheckerTechnologyEnabled
    {
        get => _isIcheckerTechnologyEnabled;
        set => SetProperty(ref _isIcheckerTechnologyEnabled, value, () => SaveSettings(onDemandSettings => onDemandSettings.UseIChecker = value));
    }

    [Enable]
    public bool SkipLargeCompoundFiles
    {
        get => _skipLargeCompoundFiles;
        set => SetProperty(ref _skipLargeCompoundFiles, value, () => SaveSettings(onDemandSettings => onDemandSettings.UseSizeLimit = value));
    }
    [Enable]
    public uint CompoundFileSizeLimit
    {
        get => _compoundFileSizeLimit;
        set => SetProperty(ref _compoundFileSizeLimit, value, () => SaveSettings(onDemandSettings => onDemandSettings.SizeLimit = value));
    }

    public bool IsAdministratorProtectionSettingsVisible
    {
        get => _isAdministratorProtectionSettingsVisible;
        // Has no [Enable] attribute and no save callback; only Activate sets it.
        private set => SetProperty(ref _isAdministratorProtectionSettingsVisible, value, nameof(IsAdministratorProtectionSettingsVisible));
    }

    [Enable]
    public bool IsScanAdministratorProfilesAssociatedPathsEnabled
    {
        get => _isScanAdministratorProfilesAssociatedPathsEnabled;
        set => SetProperty(ref _isScanAdministratorProfilesAssociatedPathsEnabled, value, () => SaveSettings(onDemandSettings => onDemandSettings.AutoAddAssociatedProfilePaths = value));
    }

    public System.Windows.Input.ICommand LearnMoreAdminstratorProtectionCommand { get; }

    /// <summary>
    /// Adds a property name for each option the context scan compatibility settings mark Mandatory,
    /// and some options lock two properties. For example, a Mandatory HeuristicLevel locks both the
    /// heuristic toggle and its level. IsScanAdministratorProfilesAssociatedPathsEnabled and
    /// DontRunSeveralScansSimultaniously are never added here.
    /// </summary>
    protected override void CollectLockedProperties(List<string> lockedProperties)
    {
        if (_contextScanCompatibilitySettingsController == null)
        {
            return;
        }

        Settings settings = _contextScanCompatibilitySettingsController.GetSettings();

        if (settings.ScanFilter.Mandatory)
        {
            lockedProperties.Add(nameof(ScanFilter));
        }

        if (settings.ScanUnchangedObjects.Mandatory)
        {
            lockedProperties.Add(nameof(ScanOnlyNewAndChangedFiles));
        }

        if (settings.TimeLimits.Enabled.Mandatory)
        {
            lockedProperties.Add(nameof(ShouldSkipLongScannedObjects));
        }

        if (settings.TimeLimits.MaxTime.Mandatory)
        {
            lockedProperties.Add(nameof(LongScannedObjectTimeout));
        }
        // The installation package mode locks both the SFX enable flag and its unchanged-objects
        // mode, because the two properties map to that one compatibility option.
        if (settings.CompoundFilesSettings.InstallationPackagesScanMode.Mandatory)
        {
            lockedProperties.Add(nameof(IsSfxArchiveScanningEnabled));
            lockedProperties.Add(nameof(ScanInstallationArchivesMode));
        }

        if (settings.CompoundFilesSettings.OfficeArchivesScanMode.Mandatory)
        {
            lockedProperties.Add(nameof(IsOfficeArchivesScanningEnabled));
            lockedProperties.Add(nameof(ScanOfficeArchivesMode));
        }
        if (settings.CompoundFilesSettings.OrdinaryArchivesScanMode.Mandatory)
        {
            lockedProperties.Add(nameof(IsArchiveScanningEnabled));
            lockedProperties.Add(nameof(ScanArchivesMode));
        }

        if (settings.CompoundFilesSettings.ScanEmailFormats.Mandatory)
        {
            lockedProperties.Add(nameof(IsEmailScanningEnabled));
        }
        if (settings.CompoundFilesSettings.ScanPasswordProtectedFiles.Mandatory)
        {
            lockedProperties.Add(nameof(IsPasswordProtectedArchiveScanningEnabled));
        }
        if (settings.HeuristicLevel.Mandatory)
        {
            lockedProperties.Add(nameof(IsHeuristicAnalysisEnabled));
            lockedProperties.Add(nameof(HeuristicAnalysisLevel));
        }
        if (settings.UseISwift.Mandatory)
        {
            lockedProperties.Add(nameof(IsIswiftTechnologyEnabled));
        }
        if (settings.UseIChecker.Mandatory)
        {
            lockedProperties.Add(nameof(IsIcheckerTechnologyEnabled));
        }

        if (settings.CompoundFilesSettings.SizeLimits.Enabled.Mandatory)
        {
            lockedProperties.Add(nameof(SkipLargeCompoundFiles));
        }

        if (settings.CompoundFilesSettings.SizeLimits.MaxFileSize.Mandatory)
        {
            lockedProperties.Add(nameof(CompoundFileSizeLimit));
        }
    }

    private void UpdateProperties()
    {
        // Locks are refreshed before the values are loaded.
        UpdateLockedProperties();

        _isInitMode = true;
        // The finally block resets _isInitMode even if GetSettings or a property setter throws; a
        // flag left true would make every later edit return early in SaveSettings and never be
        // applied.
        try
        {
            OnDemandSettings settings;

            // One snapshot feeds all assignments below, so the properties reflect a single
            // consistent read of the controller.
            settings = _settingsController.GetSettings();
            ScanFilter = (ScanFilter)settings.ScanFilter;
            ScanOnlyNewAndChangedFiles = !settings.ScanUnchangedObjects;
            ShouldSkipLongScannedObjects = settings.UseTimeLimit;
            LongScannedObjectTimeout = settings.TimeLimit;
            IsArchiveScanningEnabled = settings.ScanOrdinaryArchives;
            IsSfxArchiveScanningEnabled = settings.ScanSFXArchived;
            IsOfficeArchivesScanningEnabled = settings.ScanOfficeArchives;
            // Shows as enabled when either stored flag is set; for example ScanMailBases true with
            // ScanPlainMail false loads as true, and a later toggle to false clears both.
            IsEmailScanningEnabled = settings.ScanMailBases || settings.ScanPlainMail;
            IsPasswordProtectedArchiveScanningEnabled = settings.AskPassword;
            IsHeuristicAnalysisEnabled = settings.EmulEnable;
            HeuristicAnalysisLevel = settings.GetSettingsSecurityLevelFromEmulatorValue();
            IsIswiftTechnologyEnabled = settings.UseIStreams;
            IsIcheckerTechnologyEnabled = settings.UseIChecker;
            IsScanAdministratorProfilesAssociatedPathsEnabled = settings.AutoAddAssociatedProfilePaths;
            SkipLargeCompoundFiles = settings.UseSizeLimit;
            CompoundFileSizeLimit = settings.SizeLimit;

            // When the loaded settings have no ForUnchangedObjects, it is built from the top-level
            // flags. For example, ScanOfficeArchives true with no such object loads
            // ScanOfficeArchivesMode as All.
            ForUnchangedObjects forUnchangedObjects = GetOrCreateForUnchangedObjects(settings);
            ScanArchivesMode = ConvertToScanCompoundFilesMode(forUnchangedObjects.ScanOrdinaryArchives);
            ScanInstallationArchivesMode = ConvertToScanCompoundFilesMode(forUnchangedObjects.ScanSFXArchived);
            ScanOfficeArchivesMode = ConvertToScanCompoundFilesMode(forUnchangedObjects.ScanOfficeArchives);
        }
        finally
        {
            _isInitMode = false;
        }

        // Read outside the init block because the RunAsUserName setter saves nothing; when enable
        // is false the name becomes empty and IsSpecifiedRunAsUser is false.
        var taskRunAs = _settingsController.GetRunAs();
        RunAsUserName = taskRunAs.enable ? taskRunAs.account : string.Empty;
    }

    /// <summary>
    /// Each save starts from a fresh GetSettings result rather than a cached copy, so the action
    /// changes one field on top of the controller's current values.
    /// </summary>
    private void SaveSettings(Action<OnDemandSettings> changeSettingsAction)
    {
        if (_isInitMode)
        {
            return;
        }

        OnDemandSettings settings = _settingsController.GetSettings();
        // The return value is discarded; the call is made so that the ForUnchangedObjects object
        // exists before the mode setters' actions write into it.
        GetOrCreateForUnchangedObjects(settings);

        changeSettingsAction(settings);

        // The whole modified settings object is applied at once.
        _settingsController.Apply(settings, null);
    }

    /// <summary>
    /// Only All maps to true; every other mode value is stored as false. Saving ChangedObjectsOnly stores
    /// false, which reads back as ChangedObjectsOnly.
    /// </summary>
    private static bool ConvertFromScanCompoundFilesMode(ScanCompoundFilesMode value) => value == ScanCompoundFilesMode.All;

    /// <summary>
    /// Inverse of the mapping above: true gives All, false gives ChangedObjectsOnly.
    /// </summary>
    private static ScanCompoundFilesMode ConvertToScanCompoundFilesMode(bool value) => value ? ScanCompoundFilesMode.All : ScanCompoundFilesMode.ChangedObjectsOnly;

    private void SetHeuristicLevel(OnDemandSettings settings, SettingsSecurityLevel level)
    {
        // Assigns the backing field directly without raising a notification, and leaves the level
        // mapping to settings.SetHeuristicLevel.
        _heuristicAnalysisLevel = level;
        settings.SetHeuristicLevel(level);
    }

    /// <summary>
    /// Handles both Changed and HasChangesChanged by reloading every property and refreshing locks.
    /// </summary>
    private void OnSettingsChanged(object sender, EventArgs e) => UpdateProperties();

    /// <summary>
    /// Creates ForUnchangedObjects only when it is null, copying each matching top-level scan flag
    /// and the ScanFilter. An existing object is returned as is, so its modes can differ from the
    /// top-level flags.
    /// </summary>
    private static ForUnchangedObjects GetOrCreateForUnchangedObjects(OnDemandSettings settings)
    {
        ProtectionSettings protectionSettings = settings;
        protectionSettings.ForUnchangedObjects ??= new ForUnchangedObjects
        {
            ScanOrdinaryArchives = settings.ScanOrdinaryArchives,
            ScanOfficeArchives = settings.ScanOfficeArchives,
            ScanVulnerability = settings.ScanVulnerability,
            ScanThreats = settings.ScanThreats,
            ScanOLE = settings.ScanOLE,
            ScanPlainMail = settings.ScanPlainMail,
            ScanMailBases = settings.ScanMailBases,
            ScanSFXArchived = settings.ScanSFXArchived,
            ScanArchived = settings.ScanArchived,
            ScanPacked = settings.ScanPacked,
            ScanFilter = settings.ScanFilter,
        };
        // Read back through settings, the same object that was assigned to protectionSettings, so
        // the caller gets the object that was found or just created.
        return settings.ForUnchangedObjects;
    }
}
