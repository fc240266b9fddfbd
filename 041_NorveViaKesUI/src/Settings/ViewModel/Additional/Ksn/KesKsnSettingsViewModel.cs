/*
 * Backs the KSN settings page by binding each view property to a field of the deferred settings
 * object, so reads and writes go through GetValue and SetValue until a commit applies them.
 * Turning KSN or its extended mode on does not write the setting; it opens the agreements view
 * with the shared SettingsMonitor instead. Turning KSN off waits for a confirmation raised through
 * DisableKsnRequest. UpdateInitialSettings snapshots the enabled, extended and cloud states so
 * setters can tell a return to the original value from a real change. It runs after the bindings
 * are made and again around each commit, while discard reverts pending changes and clears the
 * cloud warning.
 */
using System.Windows.Input;
using NorveVia.Kes.UI.Services;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kes.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel.Common;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksn;
using NorveVia.Platform.NativeInterop.Eka.Ksn;
using NorveVia.Platform.NativeInterop.Eka.Product.Ksn;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings;
using KsnSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksn.Settings;

// ReSharper disable once CheckNamespace
namespace NorveVia.Kes.UI.Settings.ViewModel.Additional.Ksn;

public sealed class KesKsnSettingsViewModel :
    DefferedChangesLockedPolicySettingsViewModel<KsnSettings>, ICommitableSettingsViewModel,
    IMainWindowVisualStateAware
{
    #region Fields

    private readonly IKsnNetworkInfoProvider _ksnNetworkInfoProvider;
    private readonly KesViewNavigator _viewNavigator;

    /// <summary>
    /// True when cloud AV mode was off at the last snapshot; IsCloudModeOn compares new values
    /// against it to decide on the warning.
    /// </summary>
    private bool _isCloudModeInitiallyOff;
    /// <summary>
    /// Enabled state at the last snapshot; IsEnabled writes directly, with no agreements view or
    /// confirmation, when the user returns to it.
    /// </summary>
    private bool _isEnabledOriginal;
    /// <summary>
    /// Extended mode at the last snapshot, restored together with IsEnabled when the user
    /// re-enables KSN after turning it off.
    /// </summary>
    private bool _isExtendedModeEnabledOriginal;
    private bool _needShowCloudModeTurnWarning;

    #endregion

    #region Ctor

    public ConfirmationRequest DisableKsnRequest { get; } = new();
        
    /// <summary>
    /// Set in the constructor from the KSVLA availability service; when true, cloud mode is
    /// reported as unavailable.
    /// </summary>
    private readonly bool _isKsvlaEnabled = false;
        
    public KesKsnSettingsViewModel(
        IKesSettingsManager settingsManager,
        IKsnNetworkInfoProvider ksnNetworkInfoProvider,
        KesViewNavigator viewNavigator,
        ProductUrlProvider productUrlProvider,
        IKsvlaAvailabilityService ksvlaAvailabilityService,
        KesOpenUrlService openUrlService,
        IKsnStatusProvider ksnStatusProvider)
        : base(
            (Guard.EnsureArgumentIsNotNull(settingsManager)).KesKsnSettings,
            "KesKsnSettings")
    {
        Guard.ArgumentIsNotNull(productUrlProvider);
        Guard.ArgumentIsNotNull(openUrlService);

        _ksnNetworkInfoProvider = Guard.EnsureArgumentIsNotNull(ksnNetworkInfoProvider);
        _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
        _isKsvlaEnabled = Guard.EnsureArgumentIsNotNull(ksvlaAvailabilityService).IsKsvlaAvailable;
        // Read once here, so the property keeps this value for the life of the view model.
        IsFiltrationModeOn = Guard.EnsureArgumentIsNotNull(ksnStatusProvider).IsHipsRequestsFiltered();

        // Both KSN flags bind to the Accepted fields of their agreements, so turning one on
        // amounts to accepting that agreement.
        Bind(nameof(IsEnabled), s => s.RequestsAgreement.Accepted.Value);
        Bind(nameof(IsExtendedModeOn), s => s.StatisticsAgreement.Accepted.Value);
        Bind(nameof(IsCloudModeOn), s => s.EnableCloudAVMode.Value);
        Bind(nameof(IsKsnExtendedModeAvailable), s => s.ShowStatisticsAgreement.Value);

        // Must follow the Bind calls, since it reads IsEnabled and IsExtendedModeOn through those
        // bindings.
        UpdateInitialSettings();

        ShowKesKsnRegulations = new DelegateCommand(viewNavigator.ShowKesKsnRegulations);

        ShowKsnOnlineHelp = new DelegateCommand(() =>
        {
            var ksnInfoLink = productUrlProvider.KsnInfoLink(nameof(KesKsnSettingsViewModel));
            openUrlService.OpenUrl(ksnInfoLink, nameof(KesKsnSettingsViewModel));
        });
    }

    #endregion Ctor
        
    #region Settings

    public bool IsKsnExtendedModeAvailable
    {
        get => GetValue<bool>(nameof(IsKsnExtendedModeAvailable));
        private set => SetValue(nameof(IsKsnExtendedModeAvailable), value);
    }

    #endregion
        
    public ICommand ShowKesKsnRegulations { get; }
    public ICommand ShowKsnOnlineHelp { get; }

    public bool IsCloudModeAvailable => !_isKsvlaEnabled;
        
    public bool IsEnabled
    {
        // Stored as an unsigned number; any nonzero value reads as enabled.
        get => GetValue<uint>(nameof(IsEnabled)) != 0;
        set
        {
            if (value == IsEnabled)
                return;

            // A return to the snapshot value is written at once. Example: originally on with
            // extended mode on, turned off and confirmed, then turned on again gives 1 for both.
            // If extended mode was originally off, it is written as 0.
            if (value == _isEnabledOriginal)
            {
                SetValue(nameof(IsEnabled), (uint)(value ? 1 : 0));
                SetValue(nameof(IsExtendedModeOn),
                    (uint)((value && _isExtendedModeEnabledOriginal) ? 1 : 0));
            }
            else if (value)
            {
                Tracer.TraceInformation(
                    "IsEnabled set to true, showing KesKsnAgreements");
                // Nothing is written here; the agreements view is given the SettingsMonitor
                // instead.
                _viewNavigator.ShowKesKsnAgreements(SettingsMonitor);
            }
            else
            {
                Tracer.TraceInformation(
                    "Try set IsEnabled to false");
                // Both flags are cleared only inside the callback passed to the request, not
                // before it is raised.
                DisableKsnRequest.Raise(() =>
                {
                    Tracer.TraceInformation("IsEnabled set to false");
                    SetValue(nameof(IsEnabled), (uint)0);
                    SetValue(nameof(IsExtendedModeOn), (uint)0);
                });
            }
        }
    }

    public bool IsExtendedModeOn
    {
        get => GetValue<uint>(nameof(IsExtendedModeOn)) != 0;
        set
        {
            if (value == IsExtendedModeOn)
            {
                return;
            }

            // Turning extended mode on opens the agreements view, like enabling KSN, while turning
            // it off writes 0 with no confirmation.
            if (value)
            {
                Tracer.TraceInformation(
                    "IsExtendedModeOn set to true, showing KesKsnAgreements");
                _viewNavigator.ShowKesKsnAgreements(SettingsMonitor);
            }
            else
            {
                Tracer.TraceInformation(
                    "IsExtendedModeOn set to false");
                SetValue(nameof(IsExtendedModeOn), (uint)0);
            }
        }
    }
        
    public bool IsCloudModeOn
    {
        get => GetValue<bool>(nameof(IsCloudModeOn));
        set
        {
            // The warning is recomputed only when SetValue returns true.
            if (SetValue(nameof(IsCloudModeOn), value))
            {
                // The warning is set whenever the new value differs from the snapshot. Example:
                // initially off and set on gives true, then set back off gives false; initially on
                // and set off gives true.
                if ((value && _isCloudModeInitiallyOff) ||
                    (!value && !_isCloudModeInitiallyOff))
                {
                    NeedShowCloudModeTurnWarning = true;
                }
                else
                {
                    NeedShowCloudModeTurnWarning = false;
                }
            }
        }
    }

    public bool IsPrivate
    {
        get
        {
            var status = true;
            // Starts as true and is passed by reference, so whatever the provider leaves in it is
            // returned.
            _ksnNetworkInfoProvider.GetNetworkStatus(ref status);
            return status;
        }
    }

    public bool NeedShowCloudModeTurnWarning
    {
        get => _needShowCloudModeTurnWarning;
        private set
        {
            _needShowCloudModeTurnWarning = value;
            RaisePropertyChanged(nameof(NeedShowCloudModeTurnWarning));
        }
    }

    public bool IsFiltrationModeOn { get; }

    /// <summary>
    /// Requests the DisableForModal main window state, with this view model as owner and the
    /// default window type.
    /// </summary>
    public MainWindowVisualStateConfiguration
        GetDesiredMainWindowVisualState() => new MainWindowVisualStateConfiguration(
            MainWindowVisualState.DisableForModal, this, default(MainWindowVisualType));

    protected override void OnActivate()
    {
        // Raises a change for IsEnabled so bound views read its current value again when the page
        // is activated.
        RaisePropertyChanged(nameof(IsEnabled));
    }

    protected override void OnCommit()
    {
        // The snapshot is taken both before and after ApplyChanges, leaving the originals equal to
        // the committed values for later toggles.
        NeedShowCloudModeTurnWarning = false;
        UpdateInitialSettings();
        SettingsMonitor.ApplyChanges();
        UpdateInitialSettings();
    }

    protected override void OnDiscard()
    {
        NeedShowCloudModeTurnWarning = false;
        // The snapshot fields are left unchanged here.
        SettingsMonitor.RevertChanges();
    }

    private void UpdateInitialSettings()
    {
        Tracer.TraceInformation("Updating initial settings");
        // Cloud state is read from the settings object itself rather than through the bound
        // property.
        _isCloudModeInitiallyOff = !SettingsMonitor.GetSettings().EnableCloudAVMode.Value;
        _isEnabledOriginal = IsEnabled;
        _isExtendedModeEnabledOriginal = IsExtendedModeOn;
    }
}
