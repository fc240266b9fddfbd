/*
 * Adapts the shared secure-input categories view model to the virtual keyboard. The base receives
 * both settings sources unchanged. The overrides below read and write the virtual keyboard flag of
 * the task settings, select the virtual keyboard protection settings, and open the virtual
 * keyboard exclusions view.
 */
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using ProtectionSettings = NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.ProtectionSettings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SecureDataInput;

public class VirtualKeyboardCategoriesSettingsViewModel : SecureInputCategoriesSettingsViewModel {

	/// <summary>
	/// False marks this as the virtual keyboard variant rather than the secure keyboard one.
	/// </summary>
	public override bool IsSecureKeyboardSettingsType { get; } = false;

	public VirtualKeyboardCategoriesSettingsViewModel (IConfigurableValue<UserSettings> secureInputSettings,
		IConfigurableValue<UserTaskSettings> safeMoneySettings, IDefferedChangesViewModel defferedChangesViewModel,
		ViewNavigator viewNavigator)
		: base(secureInputSettings, safeMoneySettings) {
		// Both extra dependencies are checked before being stored, so a missing one fails at
		// construction rather than when exclusions are first shown.
		Guard.ArgumentIsNotNull(defferedChangesViewModel);
		Guard.ArgumentIsNotNull(viewNavigator);
		_viewNavigator = viewNavigator;
		_defferedChangesViewModel = defferedChangesViewModel;
	}

	protected override bool GetSafeMoneyEnabled (UserTaskSettings settings) =>
		Guard.EnsureArgumentIsNotNull(settings).IsVirtualKeyboardEnabled;

	protected override void SetSafeMoneyEnabled (UserTaskSettings settings, bool enabled) =>
		Guard.EnsureArgumentIsNotNull(settings).IsVirtualKeyboardEnabled = enabled;

	/// <summary>
	/// Follows ServiceSettings to VirtualKeyboardSettings and returns its Value; only the top-level
	/// settings argument is null-checked.
	/// </summary>
	protected override ProtectionSettings GetKeyboardSettings (UserSettings settings) => Guard
		.EnsureArgumentIsNotNull(settings)
		.ServiceSettings
		.VirtualKeyboardSettings
		.Value;

	/// <summary>
	/// The deferred-changes view model from the constructor is passed on together with the
	/// settings, so the opened exclusions view works with the same instance.
	/// </summary>
	protected override void ShowSecureInputExclusions (ICommitableConfigurableValue<UserSettings> keyboardSettings) => _viewNavigator.ShowVirtualKeyboardExclusions(Guard.EnsureArgumentIsNotNull(keyboardSettings), _defferedChangesViewModel);

	private readonly ViewNavigator _viewNavigator;
	private readonly IDefferedChangesViewModel _defferedChangesViewModel;
}
