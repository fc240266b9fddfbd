/*
 * Backs a Safe Money settings page by reading and editing two settings controllers taken from the
 * settings manager: per-user Safe Money task settings and TCP interceptor settings. Both
 * controllers have IsBulkApply set, so property setters write edits into them through Apply, and
 * Commit later applies both together through an aggregate builder. Discard reverts both
 * controllers. Activate reloads the cached property fields from the controllers and subscribes to
 * their change events, and Deactivate removes those subscriptions. Turning the mode on while SSL
 * decoding is Never also switches decoding to trusted-sites-only. Turning it off since the last
 * commit can raise a feedback confirmation during Commit.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using NorveVia.Kis.UI.MainWindow.Services;
using NorveVia.Kis.UI.SafeBanking.Feedback.ViewModel;
using NorveVia.Kis.UI.SafeBanking.Service;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Enums.TrafficMonitor;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser;
using NorveVia.Platform.UI.Settings.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Interactivity;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.SafeMoney.Services;
using NorveVia.UI.Platform.SafeMoney.Settings;
using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2.Extensions;
using EkaTrafficMonitorSslDecodeMode = NorveVia.Platform.NativeInterop.Enums.TrafficMonitor.SslDecodeMode;
using EkaTcpInterceptorSettings = NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor.TcpInterceptorSettings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SafeMoney;

/// <summary>
/// ViewModel of settings page 'Safe Money' in Settings.
/// </summary>
public sealed class SafeMoneySettingsViewModel : BaseViewModel, ICommitableSettingsViewModel, IMainWindowVisualStateAware, IActivationAware
{
    #region Fields

    /// <summary>
    /// One tracer for the "Settings" component is shared by all instances, so log lines include
    /// GetHashCode() to tell instances apart.
    /// </summary>
    private static readonly ComponentTracer
        Tracer = ComponentTracer.Get("Settings");

    private readonly ISettingsApplier _settingsApplier;

    /// <summary>
    /// These fields cache values read from the controllers. Each setter compares against its cached
    /// field to skip writes that change nothing, and UpdateProperties reloads the fields from the
    /// controllers.
    /// </summary>
    private bool _isShortcutCreated;
    private bool _isVulnerabilitiesNotificationEnabled;
    private SslDecodeMode _sslDecodeMode;
    private BrowserType _browserType;
    private StartAction _defaultStartAction;

    private readonly ISafeBrowsersListGetter _browserListGetter;
    private readonly SafeBankingFeedbackConfirmationFactory _feedbackConfirmationFactory;
    /// <summary>
    /// Both controllers come from the settings manager rather than being created here. Every read
    /// and write on this page goes through them.
    /// </summary>
    private readonly TcpInterceptorSettings _tcpInterceptorSettingsController;
    private readonly SafeBankingSettings _safeBankingSettingsController;
    private readonly IRebrandingParameters _rebrandingParameters;
    private bool _initialIsEnabled;
    /// <summary>
    /// The current user's SID is read once and used as the key for per-user task settings in every
    /// read and write.
    /// </summary>
    private readonly String _userId;

    #endregion

    /// <summary>
    /// Constructor creates an instance of SafeMoneySettingsViewModel.
    /// </summary>
    /// <param name="settingsManager">Safe Money settings (Task and driver settings).</param>
    /// <param name="settingsApplier">Changes applier instance.</param>
    /// <param name="browsersListGetter">Available browsers getter.</param>
    /// <param name="safeBankingShortcutService">Creates Safe Money shortcut.</param>
    /// <param name="productUrlProvider">Product URL provider.</param>
    /// <param name="feedbackConfirmationFactory"> Feedback confirmation factory.</param>
    /// <param name="rebrandingParameters">Rebranding parameters service.</param>
    /// <param name="licenseWarningViewModelFactory"> License warning view model factory.</param>
    /// <param name="identityProvider">User identifier provider.</param>
    /// <param name="validatorsFactory"> Url validators factory.</param>
    public SafeMoneySettingsViewModel(
        ISettingsManager settingsManager,
        ISettingsApplier settingsApplier,
        ISafeBrowsersListGetter browsersListGetter,
        ISafeBankingShortcutService safeBankingShortcutService,
        ProductUrlProvider productUrlProvider,
        SafeBankingFeedbackConfirmationFactory feedbackConfirmationFactory,
        IRebrandingParameters rebrandingParameters,
        LicenseWarningViewModelFactory licenseWarningViewModelFactory,
        IIdentityProvider identityProvider,
        ValidatorsFactory validatorsFactory)
    {
        // The validators factory is checked separately below, where the URL validator is taken
        // from it in the same step.
        Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
        Guard.ArgumentIsNotNull(settingsApplier, nameof(settingsApplier));
        Guard.ArgumentIsNotNull(browsersListGetter, nameof(browsersListGetter));
        Guard.ArgumentIsNotNull(safeBankingShortcutService, nameof(safeBankingShortcutService));
        Guard.ArgumentIsNotNull(productUrlProvider, nameof(productUrlProvider));
        Guard.ArgumentIsNotNull(feedbackConfirmationFactory, nameof(feedbackConfirmationFactory));
        Guard.ArgumentIsNotNull(rebrandingParameters, nameof(rebrandingParameters));
        Guard.ArgumentIsNotNull(licenseWarningViewModelFactory, nameof(licenseWarningViewModelFactory));
        Guard.ArgumentIsNotNull(identityProvider, nameof(identityProvider));

        // This URL validator only decides whether LearnMoreCommand can run.
        var urlValidator = Guard.EnsureArgumentIsNotNull(validatorsFactory, nameof(validatorsFactory)).Url();

        // The license warning view model is created once per instance and is bound to the
        // SafeMoney feature id.
        LicenseWarningViewModel = licenseWarningViewModelFactory.Create(FeatureId.SafeMoney);

        _settingsApplier = settingsApplier;
        _browserListGetter = browsersListGetter;
        _feedbackConfirmationFactory = feedbackConfirmationFactory;

        _tcpInterceptorSettingsController = settingsManager.TcpInterceptorSettings;
        // IsBulkApply is set on both controllers before any Apply call is made from this class.
        _tcpInterceptorSettingsController.IsBulkApply = true;

        _safeBankingSettingsController = settingsManager.SafeMoneySettings;
        _safeBankingSettingsController.IsBulkApply = true;

        _rebrandingParameters = rebrandingParameters;
        // This is captured at construction and refreshed after each Commit, not on Activate.
        // The feedback request compares the current state against this value.
        _initialIsEnabled = _safeBankingSettingsController.Enabled;

        _userId = identityProvider.CurrentUserSid;

        FeedbackConfirmationRequest = new ConfirmationRequest();
        FeedbackSendNotification = new InteractionRequest();
        ConfirmTurnOnSslRequest = new ConfirmationRequest();

        // IsShortcutCreated is set only after CreateShortcut returns. If that call throws, the
        // flag stays false.
        CreateShortcutCommand = new DelegateCommand(() =>
        {
            safeBankingShortcutService.CreateShortcut();
            IsShortcutCreated = true;
        });

        // The can-execute check validates the same help URL that the execute action opens. The URL
        // is asked from the provider again on every call.
        LearnMoreCommand = new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.HelpURLSettingsSafeMoney()),
            () => urlValidator.Validate(productUrlProvider.HelpURLSettingsSafeMoney()) == UrlValidationError.Ok);

        // The setter receives ConfirmTurnOnSslRequest and a condition that is true only while
        // SslDecodeMode is Never. The second lambda passes the value through unchanged, and the
        // first assigns it to IsEnabled.
        IsEnabledSetter = new ConfirmablePropertySetter<Boolean>(
            (value) => IsEnabled = value,
            (value) => value,
            ConfirmTurnOnSslRequest,
            null,
            () => SslDecodeMode == EkaTrafficMonitorSslDecodeMode.Never);

        // The cached fields are loaded from the controllers now, so bindings see real values even
        // before Activate runs.
        IsShortcutCreated = false;
        UpdateProperties();
    }

    /// <summary>
    /// Method gets the configuration of the desired main window visual state to present this settings page.
    /// </summary>
    /// <returns>Main window visual state configuration.</returns>
    public MainWindowVisualStateConfiguration GetDesiredMainWindowVisualState()
    {
        // The page passes itself as the content of the SettingsOrAlert_SafeMoney visual state.
        return new MainWindowVisualStateConfiguration(MainWindowVisualState.SettingsOrAlert_SafeMoney, this);
    }

    public LicenseWarningViewModelBase LicenseWarningViewModel { get; }

    #region IActivationAware implementation

    public void Activate()
    {
        Tracer.TraceInformation($"{nameof(SafeMoneySettingsViewModel)}.{nameof(Activate)}() HashCode: {GetHashCode()}");

        // The shortcut flag is reset on every activation, so the page offers to create the
        // shortcut again. The properties are reloaded before handlers are attached.
        IsShortcutCreated = false;
        UpdateProperties();
        // These subscriptions are removed in Deactivate, so Activate and Deactivate must be called
        // in pairs.
        _safeBankingSettingsController.Changed += OnSettingsChanged;
        _safeBankingSettingsController.HasChangesChanged += SafeBankingSettingsControllerOnHasChangesChanged;
    }

    public void Deactivate()
    {
        // The handlers must be the same method groups that Activate added, or they will not be
        // removed.
        _safeBankingSettingsController.Changed -= OnSettingsChanged;
        _safeBankingSettingsController.HasChangesChanged -= SafeBankingSettingsControllerOnHasChangesChanged;
        Tracer.TraceInformation($"{nameof(SafeMoneySettingsViewModel)}.{nameof(Deactivate)}()");
    }

    #endregion

    #region ICommitableSettingsViewModel implementation

    public void Commit()
    {
        Tracer.TraceInformation($"{GetType().Name} in {nameof(Commit)}() HashCode: {GetHashCode()}");
        // This runs before ApplySettings, while IsEnabled still reflects the staged value and
        // _initialIsEnabled the last committed value.
        TryShowFeedbackNotification();
        // Both controllers are applied as one aggregate. If that apply is cancelled, Discard runs
        // and reverts both controllers.
        _settingsApplier
            .MakeAggregateBuilder()
            .AddSettings(_safeBankingSettingsController)
            .AddSettings(_tcpInterceptorSettingsController)
            .OnSettingsCancelled(Discard)
            .Build()
            .ApplySettings();
        Tracer.TraceInformation($"{GetType().Name} in {nameof(Commit)}() after ApplyChanges()");
        // After the apply, the current enabled state becomes the baseline for the next feedback
        // check.
        _initialIsEnabled = IsEnabled;
        RaiseAllPropertiesChanged();
    }

    #endregion

    #region ICommitableViewModel implementation

    public void Discard()
    {
        // Both controllers are reverted. RaiseAllPropertiesChanged then makes bindings read the
        // values again.
        _safeBankingSettingsController.RevertChanges();
        _tcpInterceptorSettingsController.RevertChanges();
        RaiseAllPropertiesChanged();
    }

    /// <summary>
    /// Check to see if Safe Money settings have unsaved user changes 
    /// </summary>
    public bool HasUncommitedChanges
    {
        get
        {
            // Any pending TCP interceptor change counts as unsaved without further checks.
            if (_tcpInterceptorSettingsController.HasChanges)
            {
                return true;
            }

            if (_safeBankingSettingsController.HasChanges)
            {
                // Without an original configuration there is nothing to compare against, so any
                // change is treated as unsaved.
                var originalTask = _safeBankingSettingsController.GetOriginalConfiguration();
                if (originalTask is null)
                {
                    return true;
                }
                var originalTaskSettings = originalTask.GetSettings<Platform.NativeInterop.Eka.SafeBanking.TaskSettings>();
                var taskSettings = _safeBankingSettingsController.GetSettings();

                // This case covers a user entry that did not exist originally but exists now,
                // which GetOrCreateCurrentUserSettings can create just by loading the page. The
                // entry counts as a change only if it differs from the defaults. For example,
                // opening the page creates an entry with default values, the comparison finds them
                // equal, and the result is false.
                if (!originalTaskSettings.HasCurrentUserSettings(_userId) && taskSettings.HasCurrentUserSettings(_userId))
                {
                    var originalUserSettings = taskSettings.GetUserSettings(_userId);
                    var defaultUserSettings = taskSettings.GetDefaultUserSettings(_userId);
                    return !defaultUserSettings.Equals(originalUserSettings);
                }

                // Every other pending Safe Money change counts as unsaved.
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// The value is true while either controller is still saving.
    /// </summary>
    public bool SaveInProgress => _safeBankingSettingsController.SaveInProgress || _tcpInterceptorSettingsController.SaveInProgress;

    #endregion

    /// <summary>
    /// Command information about Safe Money with the web browser.
    /// </summary>
    public ICommand LearnMoreCommand { get; }

    /// <summary>
    /// Command creating Safe Money shortcut.
    /// </summary>   
    public ICommand CreateShortcutCommand { get; }

    /// <summary> Changes the IsEnabled state via the confirm dialog </summary>
    public ConfirmablePropertySetter<Boolean> IsEnabledSetter { get; }

    /// <summary>
    /// Changes the IsEnabled state directly
    /// </summary>   
    public bool IsEnabled
    {
        // IsEnabled is not cached and always reads the controller.
        get { return _safeBankingSettingsController.Enabled; }
        set
        {
            if (_safeBankingSettingsController.Enabled == value) return;

            // Enabling the mode while decoding is Never writes ModeTrustedSitesOnly directly to
            // the TCP interceptor controller. This bypasses the SslDecodeMode property setter.
            if (value && SslDecodeMode == (EkaTrafficMonitorSslDecodeMode.Never))
            {
                _tcpInterceptorSettingsController.SslDecodeMode = EkaTrafficMonitorSslDecodeMode.ModeTrustedSitesOnly;
            }

            _safeBankingSettingsController.Enabled = value;
            RaisePropertyChanged(nameof(IsEnabled));
        }
    }

    /// <summary>
    /// Confirmation request for turning on Safe Money while SSL decoding is disabled.
    /// </summary>
    public ConfirmationRequest ConfirmTurnOnSslRequest { get; }

    /// <summary>
    /// When disable Safe Money, get feedback confirmation object with confirmation type.
    /// </summary>
    public ConfirmationRequest FeedbackConfirmationRequest { get; }

    /// <summary>
    /// Feedback notification should be displayed.
    /// </summary>
    public InteractionRequest FeedbackSendNotification { get; }

    /// <summary>
    /// Action for starting the operating system browser.
    /// </summary>  
    public StartAction DefaultStartAction
    {
        get => _defaultStartAction;
        set
        {
            // The cached field is updated before the controller write, so the property-changed
            // notification reports the new value.
            if (_defaultStartAction == value) return;
            _defaultStartAction = value;

            SaveSafeBankingSettingsAndRaisePropertyChanged(s => s.DefaultAction = value);
        }
    }

    /// <summary>
    /// SSL certificates check mode.
    /// </summary>
    public SslDecodeMode SslDecodeMode
    {
        get => _sslDecodeMode;
        set
        {
            if (_sslDecodeMode == value) return;
            _sslDecodeMode = value;

            // The enum is stored as uint in the native settings. UpdateProperties converts it back
            // through int.
            SaveTrafficMonitorSettingsAndRaisePropertyChanged(s => s.SslControlSettings.DecodeMode = (uint)value);
        }
    }

    /// <summary>
    /// Browser profile properties.
    /// </summary>
    public ObservableCollection<BrowserType> AvailableBrowserList { get; private set; } = new ObservableCollection<BrowserType>();

    /// <summary>
    /// Current browser properties.
    /// </summary>
    public BrowserType BrowserType
    {
        get => _browserType;
        set
        {
            if (_browserType == value)
            {
                return;
            }

            // AvailableBrowserList starts as an empty collection and is replaced on each
            // UpdateProperties call.
            Guard.IsNotNull(AvailableBrowserList, "ViweModel is not activated");

            Tracer.TraceInformation($"Browser type before GetAdjustedBrowserType was {_browserType} HashCode: {GetHashCode()}");
            // A browser that is not in the list is stored as Undefined. For example, with a list
            // of [A, B, Undefined], setting C saves Undefined.
            _browserType = GetAdjustedBrowserType(AvailableBrowserList, value);
            // The adjusted value is copied into a local so the lambda captures that value.
            var browserTypeToApply = _browserType;
            Tracer.TraceInformation($"Browser type after GetAdjustedBrowserType became {browserTypeToApply}");

            SaveSafeBankingSettingsAndRaisePropertyChanged(s => s.DefaultBrowser = browserTypeToApply);
        }
    }

    /// <summary>
    /// Turns on notification about vulnerabilities.
    /// </summary>
    public bool IsVulnerabilitiesNotificationEnabled
    {
        get => _isVulnerabilitiesNotificationEnabled;
        set
        {
            if (_isVulnerabilitiesNotificationEnabled == value) return;
            _isVulnerabilitiesNotificationEnabled = value;

            SaveSafeBankingSettingsAndRaisePropertyChanged(s => s.VulnScanEnabled = value);
        }
    }

    /// <summary>
    /// This flag is UI state only and is never written to either controller.
    /// </summary>
    public bool IsShortcutCreated
    {
        get => _isShortcutCreated;
        set
        {
            if (_isShortcutCreated == value) return;
            _isShortcutCreated = value;
            RaisePropertyChanged(nameof(IsShortcutCreated));
        }
    }

    /// <summary>
    /// The change is applied to the current user's entry, which is created if it is missing.
    /// CallerMemberName supplies the calling property's name for both the log line and the
    /// notification.
    /// </summary>
    private void SaveSafeBankingSettingsAndRaisePropertyChanged(Action<UserTaskSettings> changeSettingsAction,
        [CallerMemberName] string propertyName = null)
    {
        Tracer.TraceInformation($"SaveSafeBankingSettingsAndRaisePropertyChanged: {propertyName} HashCode: {GetHashCode()}");
        // The Apply lambda edits the settings object in place and returns the same object.
        _safeBankingSettingsController.Apply(settings =>
        {
            changeSettingsAction(settings.GetOrCreateCurrentUserSettings(_userId));
            return settings;
        });
        RaisePropertyChanged(propertyName);
    }

    /// <summary>
    /// Unlike the Safe Money path, the change action receives the whole interceptor settings object
    /// rather than a per-user entry.
    /// </summary>
    private void SaveTrafficMonitorSettingsAndRaisePropertyChanged(Action<EkaTcpInterceptorSettings> changeSettingsAction,
        [CallerMemberName] string? propertyName = null)
    {
        _tcpInterceptorSettingsController.Apply(settings =>
        {
            changeSettingsAction(settings);
            return settings;
        });
        RaisePropertyChanged(propertyName);
    }

    private void UpdateProperties()
    {
        Tracer.TraceInformation($"UpdateProperties HashCode: {GetHashCode()}");
        // Calling GetOrCreateCurrentUserSettings here can add a user entry to the settings. The
        // check in HasUncommitedChanges accounts for that.
        var taskSettings = _safeBankingSettingsController.GetSettings();
        var userSettings = taskSettings.GetOrCreateCurrentUserSettings(_userId);
        var trafficMonitorSettings = _tcpInterceptorSettingsController.GetSettings();

        // The collection initializer appends Undefined after copying the detected browsers, so
        // Undefined is always a valid selection.
        AvailableBrowserList = new ObservableCollection<BrowserType>(_browserListGetter.GetBrowserTypes()) { BrowserType.Undefined };
        SetProperty(ref _sslDecodeMode, (SslDecodeMode)(int)trafficMonitorSettings.SslControlSettings.DecodeMode, nameof(SslDecodeMode));
        // A stored default browser that is no longer detected is shown as Undefined.
        SetProperty(ref _browserType, GetAdjustedBrowserType(AvailableBrowserList, userSettings.DefaultBrowser), nameof(BrowserType));
        SetProperty(ref _isVulnerabilitiesNotificationEnabled, userSettings.VulnScanEnabled, nameof(IsVulnerabilitiesNotificationEnabled));
        SetProperty(ref _defaultStartAction, userSettings.DefaultAction, nameof(DefaultStartAction));

        // IsEnabled, HasUncommitedChanges and the new list instance have no cached field to
        // compare, so their notifications are raised explicitly.
        RaisePropertyChanged(nameof(IsEnabled));
        RaisePropertyChanged(nameof(HasUncommitedChanges));
        RaisePropertyChanged(nameof(AvailableBrowserList));
    }

    /// <summary>
    /// Changes made to the Safe Money controller from elsewhere reload every cached field.
    /// </summary>
    private void OnSettingsChanged(object sender, EventArgs e)
    {
        Tracer.TraceInformation($"OnSettingsChanged HashCode: {GetHashCode()}");
        UpdateProperties();
    }

    private void TryShowFeedbackNotification()
    {
        // Feedback is requested only when the mode was on at the last commit and is off now.
        if (!_initialIsEnabled || IsEnabled)
        {
            Tracer.TraceInformation($"ShowFeedbackNotification not showing, initialIsEnabled: {_initialIsEnabled} current IsEnabled: {IsEnabled}");

            return;
        }

        // The factory may return an empty Option, and in that case nothing is shown.
        var feedbackNotification = GetFeedbackNotification();

        if (!feedbackNotification.HasValue)
        {
            Tracer.TraceInformation("ShowFeedbackNotification SafeBankingFeedbackConfirmation: has no value");

            return;
        }

        Tracer.TraceInformation("ShowFeedbackNotification SafeBankingFeedbackConfirmation: raise confirmation");
        // The confirmation is raised with a callback that raises FeedbackSendNotification.
        FeedbackConfirmationRequest.Raise(feedbackNotification.Value, () => FeedbackSendNotification.Raise());
    }

    private Option<SafeBankingFeedbackConfirmation> GetFeedbackNotification()
    {
        // The factory is always asked for the DisableSafeMoney confirmation type.
        return _feedbackConfirmationFactory.Create(SafeBankingFeedbackConfirmationType.DisableSafeMoney);
    }

    private static BrowserType GetAdjustedBrowserType(IEnumerable<BrowserType> browserTypes, BrowserType browserType)
    {
        // The lookup uses BrowserType equality. Any value that is not in the list maps to
        // Undefined.
        return browserTypes.Contains(browserType) ? browserType : BrowserType.Undefined;
    }

    /// <summary>
    /// Only the Safe Money controller's HasChangesChanged event is subscribed. The notification is
    /// forwarded so bindings read HasUncommitedChanges again.
    /// </summary>
    private void SafeBankingSettingsControllerOnHasChangesChanged(object sender, EventArgs e)
    {
        Tracer.TraceInformation($"{nameof(SafeBankingSettingsControllerOnHasChangesChanged)}");
        RaisePropertyChanged(nameof(HasUncommitedChanges));
    }
}
