/*
 * Holds the view model for one user account on the parental control screens. It reads that user's
 * enabled flag and profile type from the parental control settings, and reloads them whenever the
 * settings controller raises Changed. Control counts as enabled only while the license protection
 * level is LicensingWithoutTrial. Turning control on or off writes the user's entry back through a
 * suppressed-notification apply. License and KidSafe protection state changes re-evaluate the
 * displayed warning, and the commands either navigate for this user or raise the matching warning
 * interaction.
 */
namespace NorveVia.Kis.UI.ParentalControl.ViewModel
{
  using System;
  using System.Diagnostics.CodeAnalysis;
  using System.Windows.Input;
  using NorveVia.Kis.UI.ParentalControl.Service;
  using NorveVia.Kis.UI.ParentalControl.ViewModel.Settings;
  using NorveVia.Kis.UI.Services;
  using NorveVia.Kis.UI.Services.User;
  using NorveVia.Kis.UI.Services.ViewNavigation;
  using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
  using NorveVia.Platform.NativeInterop.Structs;
  using NorveVia.Platform.UI.Shell.Services;
  using NorveVia.UI.Common.Services.Purchase.Scenarios;
  using NorveVia.UI.Core.Events;
  using NorveVia.UI.Framework;
  using NorveVia.UI.Framework.Guards;
  using NorveVia.UI.Framework.Mvvm;
  using NorveVia.UI.Framework.UiKit.Interactivity;
  using NorveVia.UI.Platform.Services.Settings.AggregatedSettings;
  using NorveVia.UI.Platform.Services.Settings;
  using NorveVia.UI.Framework.Log;
	using System.Windows.Media;

	public sealed class AccountInfo : BaseViewModel
  {
    /// <summary>
    /// Source for reading this user's settings and target for writing them; its Changed event
    /// drives ReloadSettings.
    /// </summary>
    private readonly ISettingsWithEnabled<ParentalControlExTaskSettings> _settingsController;
    private readonly ApplicationSettingsController _applicationSettingsController;
    private readonly ISettingsApplier _settingsApplier;
    private readonly IActiveLicenseStateProvider _activeLicenseStateProvider;
    private readonly ProtectionStateController _protectionStateController;

    /// <summary>
    /// Stored flag from settings; the public IsControlEnabled also requires the
    /// LicensingWithoutTrial protection level.
    /// </summary>
    private bool _isControlEnabled;
    private bool _isAdmin;
    private string _userDisplayName = string.Empty;
    private UserAccountIcon _accountIcon = new UserAccountIcon();
    /// <summary>
    /// Cached warning, compared in LookupForProblems so change notifications are raised only when
    /// it actually changes.
    /// </summary>
    private WarningType _warningId;

    public AccountInfo(
      string userId,
      ISettingsManager settingsManager,
      ISettingsApplier settingsApplier,
      ApplicationSettingsController applicationSettingsController,
      ProtectionStateController protectionStateController,
      IActiveLicenseStateProvider activeLicenseStateProvider,
      [System.Diagnostics.CodeAnalysis.NotNull] UserAccountInfoProvider accountsInfoProvider,
      [System.Diagnostics.CodeAnalysis.NotNull] ViewNavigator viewNavigator)
    {
      // The navigator is checked here because it is only captured by the command lambdas below.
      Guard.ArgumentIsNotNull(viewNavigator);

      UserId = Guard.EnsureArgumentIsNotNullOrEmpty(userId, $"{nameof(userId)} must not be null or empty", nameof(userId));
      _settingsApplier = Guard.EnsureArgumentIsNotNull(settingsApplier);
      _applicationSettingsController = Guard.EnsureArgumentIsNotNull(applicationSettingsController);
      _protectionStateController = Guard.EnsureArgumentIsNotNull(protectionStateController);
      _activeLicenseStateProvider = Guard.EnsureArgumentIsNotNull(activeLicenseStateProvider);
      // Computed once at construction and never refreshed.
      IsCurrentUser = Guard.EnsureArgumentIsNotNull(accountsInfoProvider).IsCurrentUser(userId);

      _settingsController = Guard.EnsureArgumentIsNotNull(settingsManager).ParentalControlSettings;
      // Unlike the license and protection subscriptions below, this one is not wrapped in
      // WeakEventHandler.
      _settingsController.Changed += (o, e) => ReloadSettings();
      // The field starts false, so loading an enabled user raises the IsControlEnabled change on
      // this first call.
      ReloadSettings();

      LookupForProblems();
      ParCtrlTrace.Tracer.TraceInformation($"Account: Profile is {ProfileType} for user {userId}");

      SubscribeOnLicenseStateChanged(_activeLicenseStateProvider);
      SubscribeOnSafeKidsProtectionStateChanged(_protectionStateController);
      // Recomputes the warning directly, without raising change notifications.
      _warningId = GetMostActualProblem();

      ShowMainScreenCommand = new DelegateCommand(() => viewNavigator.ShowParentalControlAccountMainScreen(UserId));
      ManageRestrictionsCommand = new DelegateCommand(() => viewNavigator.ShowParentalControlSettingsForUser(SettingsTabId.Applications, UserId));
      ShowUserProfileCommand = new DelegateCommand(() => viewNavigator.ShowParentalControlUserProfile(UserId));
      // Goes through the setter, so it does nothing unless the license level is
      // LicensingWithoutTrial.
      TurnOnParentalControlCommand = new DelegateCommand(() => IsControlEnabled = true);
      GoToLicenseManagerCommand = new DelegateCommand(() => viewNavigator.ShowAccountPage(EmptyPurchaseScenario.Instance));
      ShowWarningCommand = new DelegateCommand(ShowWarning);
    }

    public string UserId { get; }

    public string UserUniqueName { get; set; }

    public string UserDisplayName
    {
      get => _userDisplayName;
      set => SetProperty(ref _userDisplayName, value);
    }

    public UserAccountIcon Icon
    {
      get => _accountIcon;
      // Notification uses the name IconImage, so bindings on the derived IconImage refresh when
      // the icon changes.
      set => SetProperty(ref _accountIcon, value, propertyName: nameof(IconImage));
    }

    public ImageSource IconImage => Icon.Image;

    public bool IsCurrentUser { get; private set; }

    public bool IsAdmin
    {
      get => _isAdmin;
      set => SetProperty(ref _isAdmin, value);
    }

    public bool IsControlEnabled
    {
      // Example: stored true with any other protection level yields false.
      get => _isControlEnabled && _activeLicenseStateProvider.ProtectionLevel == ProtectionLevel.LicensingWithoutTrial;
      set
      {
        // Writes are ignored when the value is the same or the license level is not
        // LicensingWithoutTrial.
        if (_isControlEnabled != value && _activeLicenseStateProvider.ProtectionLevel == ProtectionLevel.LicensingWithoutTrial)
        {
          _isControlEnabled = value;
          // Reads the full settings, replaces only this user's entry, and applies the whole object
          // back.
          var settings = _settingsController.GetSettings();
          var userSettings = ParentalControlSettings.GetPerUserSettings(settings, UserId);
          userSettings.Enabled = _isControlEnabled;
          settings.SetUserSettings(UserId, userSettings);
          _settingsApplier.ApplyWithSupressSettingsSavedNotification(_settingsController, settings);
          // Raised by hand because the field is assigned directly rather than through SetProperty.
          RaisePropertyChanged(nameof(IsControlEnabled));
          ParCtrlTrace.Tracer.TraceInformation($"isControlEnabled field is set to {_isControlEnabled}.");
        }

        // Runs even when the value was rejected, so the warning still follows the current state.
        LookupForProblems();
      }
    }

    public ParentalControlProfileType ProfileType { get; private set; }

    public bool ShouldShowWarning => _warningId != WarningType.NoWarning;

    [SuppressMessage("Minor Code Smell", "S1450:Private fields only used as local variables in methods should become local variables", Justification = "Should be observable by xamllint")]
    public ICommand ShowMainScreenCommand { get; }

    [SuppressMessage("Minor Code Smell", "S1450:Private fields only used as local variables in methods should become local variables", Justification = "Should be observable by xamllint")]
    public ICommand ManageRestrictionsCommand { get; }

    [SuppressMessage("Minor Code Smell", "S1450:Private fields only used as local variables in methods should become local variables", Justification = "Should be observable by xamllint")]
    public ICommand ShowUserProfileCommand { get; }

    [SuppressMessage("Minor Code Smell", "S1450:Private fields only used as local variables in methods should become local variables", Justification = "Should be observable by xamllint")]
    public ICommand ShowWarningCommand { get; }

    [SuppressMessage("Minor Code Smell", "S1450:Private fields only used as local variables in methods should become local variables", Justification = "Should be observable by xamllint")]
    public ICommand TurnOnParentalControlCommand { get; }

    [SuppressMessage("Minor Code Smell", "S1450:Private fields only used as local variables in methods should become local variables", Justification = "Should be observable by xamllint")]
    public ICommand GoToLicenseManagerCommand { get; }

    public InteractionRequest LicenseProblemInteractionRequest { get; } = new InteractionRequest();
    public InteractionRequest KidSafeIsRunningInteractionRequest { get; } = new InteractionRequest();

    private void SubscribeOnLicenseStateChanged(IActiveLicenseStateProvider activeLicenseStateProvider)
    {
      // The wrapper is given a callback that removes it from this same event.
      activeLicenseStateProvider.LicenseStateChanged += WeakEventHandler.Wrap(RefreshIsControlEnabled, eventHandler => activeLicenseStateProvider.LicenseStateChanged -= eventHandler);
    }

    private void SubscribeOnSafeKidsProtectionStateChanged(ProtectionStateController protectionStateController)
    {
      protectionStateController.KidSafeProtectionStateChanged += WeakEventHandler.Wrap(RefreshIsControlEnabled, eventHandler => protectionStateController.KidSafeProtectionStateChanged -= eventHandler);
    }

    /// <summary>
    /// Both license and KidSafe events come here; the getter re-reads the license level, so the
    /// change is raised even when the stored field is unchanged.
    /// </summary>
    private void RefreshIsControlEnabled(object sender, EventArgs e)
    {
      LookupForProblems();
      RaisePropertyChanged(nameof(IsControlEnabled));
    }

    private void ReloadSettings()
    {
      // Reads this user's entry from the controller's current settings.
      var currentUserSettings = ParentalControlSettings.GetPerUserSettings(_settingsController, UserId);
      var enabled = currentUserSettings.Enabled;
      // Example: settings flip the user to enabled, so the field becomes true, the warning is
      // recomputed and the change is raised; an unchanged value does nothing here.
      if (_isControlEnabled != enabled)
      {
        _isControlEnabled = enabled;
        LookupForProblems();
        RaisePropertyChanged(nameof(IsControlEnabled));
        ParCtrlTrace.Tracer.TraceInformation($"isControlEnabled field is set to {_isControlEnabled}.");
      }

      // Profile type is derived from the parental control settings, this user's entry and the
      // application settings together.
      var profileType = ParentalControlSettings.GetUserSettingsProfileType(_settingsController, currentUserSettings, _applicationSettingsController);
      if (ProfileType != profileType)
      {
        ProfileType = profileType;
        RaisePropertyChanged(nameof(ProfileType));
      }
    }

    private void LookupForProblems()
    {
      var actualWarningId = _warningId;
      _warningId = GetMostActualProblem();
      if (actualWarningId != _warningId)
      {
        RaisePropertyChanged(nameof(_warningId));
        // ShouldShowWarning derives from the warning, so it is raised along with it.
        RaisePropertyChanged(nameof(ShouldShowWarning));
      }
    }

    private WarningType GetMostActualProblem()
    {
      // License problems take precedence: disabled with another protection level and KidSafe
      // running yields LicenseProblem. Because the getter is false whenever the level differs,
      // this test reduces to the level check.
      if (!IsControlEnabled && _activeLicenseStateProvider.ProtectionLevel != ProtectionLevel.LicensingWithoutTrial)
      {
        return WarningType.LicenseProblem;
      }

      // Reached only at the LicensingWithoutTrial level, so a false getter here means the stored
      // flag is off.
      if (!IsControlEnabled && _protectionStateController.IsSafeKidsProtectionRunning())
      {
        return WarningType.KidSafeIsRunning;
      }

      return WarningType.NoWarning;
    }

    private void ShowWarning()
    {
      // With NoWarning neither request is raised.
      if (_warningId == WarningType.LicenseProblem)
      {
        LicenseProblemInteractionRequest.Raise();
      }
      else if (_warningId == WarningType.KidSafeIsRunning)
      {
        KidSafeIsRunningInteractionRequest.Raise();
      }
    }

    /// <summary>
    /// Warnings in the order GetMostActualProblem checks them.
    /// </summary>
    private enum WarningType
    {
      NoWarning,
      LicenseProblem,
      KidSafeIsRunning
    }
  }
}
