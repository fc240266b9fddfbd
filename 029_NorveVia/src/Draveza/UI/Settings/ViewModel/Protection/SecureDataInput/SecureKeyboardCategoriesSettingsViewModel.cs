/*
 * Secure-keyboard variant of the categories view model. It points the base class's hooks at
 * keyboard-specific data: the IsSafeKeyboardEnabled flag of UserTaskSettings and
 * ServiceSettings.SecureKeyboardSettings of UserSettings. It also opens the secure keyboard
 * exclusions page through the injected ViewNavigator, passing along the deferred-changes view
 * model.
 */
namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SecureDataInput;

using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking;
using NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;

/// <summary>
/// VM DTO for secure keyboard categories
/// </summary>
public class SecureKeyboardCategoriesSettingsViewModel : SecureInputCategoriesSettingsViewModel
{
    /// <summary>
    /// Used only to open the exclusions page in ShowSecureInputExclusions.
    /// </summary>
    private readonly ViewNavigator _viewNavigator;
    /// <summary>
    /// Not used here apart from being forwarded to the exclusions page together with the settings.
    /// </summary>
    private readonly IDefferedChangesViewModel _defferedChangesViewModel;

    /// <summary>
    /// <see cref="SecureInputCategoriesSettingsViewModel"/> 
    /// </summary>
    public override bool IsSecureKeyboardSettingsType => true;

    /// <summary>
    /// Initializes a new instance of the <see cref="SecureKeyboardCategoriesSettingsViewModel"/> class.
    /// </summary>
    /// <param name="secureInputSettings">Settings for secure input</param>
    /// <param name="safeMoneySettings">Settings for safe money</param>
    /// <param name="defferedChangesViewModel">Deffered changes view model</param>
    /// <param name="viewNavigator">View navigator</param>
    public SecureKeyboardCategoriesSettingsViewModel(
        IConfigurableValue<UserSettings> secureInputSettings,
        IConfigurableValue<UserTaskSettings> safeMoneySettings,
        IDefferedChangesViewModel defferedChangesViewModel,
        ViewNavigator viewNavigator)
        : base(secureInputSettings, safeMoneySettings)
    {
        // Both dependencies are checked before assignment, so neither field can be null later.
        Guard.ArgumentIsNotNull(defferedChangesViewModel, nameof(defferedChangesViewModel));
        Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));

        _viewNavigator = viewNavigator;
        _defferedChangesViewModel = defferedChangesViewModel;
    }

    /// <summary>
    /// <see cref="SecureInputCategoriesSettingsViewModel"/> 
    /// </summary>
    protected override bool GetSafeMoneyEnabled(UserTaskSettings settings)
    {
        // Reads the safe money enabled state for the keyboard category from IsSafeKeyboardEnabled.
        return Guard.EnsureArgumentIsNotNull(settings, nameof(settings)).IsSafeKeyboardEnabled;
    }

    /// <summary>
    /// <see cref="SecureInputCategoriesSettingsViewModel"/>
    /// </summary>
    protected override void SetSafeMoneyEnabled(UserTaskSettings settings, bool enabled)
    {
        // Writes into the settings instance passed in; saving is left to the caller.
        Guard.EnsureArgumentIsNotNull(settings, nameof(settings)).IsSafeKeyboardEnabled = enabled;
    }

    /// <summary>
    /// <see cref="SecureInputCategoriesSettingsViewModel"/>
    /// </summary>
    protected override ProtectionSettings GetKeyboardSettings(UserSettings settings)
    {
        // Returns the Value of SecureKeyboardSettings, the same object the keyboard exclusions
        // view model edits.
        return Guard.EnsureArgumentIsNotNull(settings, nameof(settings)).ServiceSettings.SecureKeyboardSettings.Value;
    }

    /// <summary>
    /// <see cref="SecureInputCategoriesSettingsViewModel"/>
    /// </summary>
    protected override void ShowSecureInputExclusions(ICommitableConfigurableValue<UserSettings> keyboardSettings)
    {
        // Hands over the committable settings, so exclusion edits go into the same staged value.
        _viewNavigator.ShowSecureKeyboardExclusions(Guard.EnsureArgumentIsNotNull(keyboardSettings, nameof(keyboardSettings)), _defferedChangesViewModel);
    }
}
