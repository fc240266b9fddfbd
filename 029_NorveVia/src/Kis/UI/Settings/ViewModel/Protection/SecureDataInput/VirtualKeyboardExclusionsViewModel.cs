/*
 * Adapts the shared secure-input exclusions view model to the virtual keyboard. Every constructor
 * dependency goes unchanged to the base. The overrides select the virtual keyboard protection
 * settings and supply the name of its exclusions list.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Password;
using ProtectionSettings = NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard.ProtectionSettings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SecureDataInput;

public class VirtualKeyboardExclusionsViewModel : SecureInputExclusionsViewModel {

	/// <summary>
	/// False marks these as virtual keyboard exclusions rather than secure keyboard ones.
	/// </summary>
	public override bool IsSecureKeyboardExclusions { get; } = false;

	public VirtualKeyboardExclusionsViewModel (BackNavigationService backNavigationService,
		IPasswordAllowanceChecker passwordAllowanceChecker, ICommitableConfigurableValue<UserSettings> settings,
		Func<SecureInputExclusionItem> secureInputExclusionItemFactory)
		: base(backNavigationService, passwordAllowanceChecker, settings, secureInputExclusionItemFactory) {
	}

	protected override ProtectionSettings GetProtectionSettings (ServiceSettings serviceSettings) =>
		Guard.EnsureArgumentIsNotNull(serviceSettings).VirtualKeyboardSettings.Value;

	/// <summary>
	/// Returns a fixed name pointing at the exclusions list inside the virtual keyboard settings.
	/// </summary>
	protected override string GetSettingsName () => "VirtualKeyboardSettings.Exclusions";
}
