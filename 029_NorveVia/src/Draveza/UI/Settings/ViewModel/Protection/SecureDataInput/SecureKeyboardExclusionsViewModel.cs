namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.SecureDataInput;

using System;
using NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.VirtualKeyboard;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Password;

/// <summary>
/// VM for Secure keyboard exclusions
/// </summary>
public class SecureKeyboardExclusionsViewModel : SecureInputExclusionsViewModel
{
    /// <summary>
    /// <see cref="SecureInputExclusionsViewModel"/>
    /// </summary>
    public override bool IsSecureKeyboardExclusions => true;

    /// <summary>
    /// Initializes a new instance of the <see cref="SecureKeyboardExclusionsViewModel"/> class
    /// </summary>
    /// <param name="backNavigationService">Navigation service</param>
    /// <param name="passwordAllowanceChecker">Password Allowance Checker</param>
    /// <param name="settings">Input user settings</param>
    /// <param name="secureInputExclusionItemFactory">Input exclusion item factory</param>
    /// <exception cref="ArgumentNullException">Thrown in cases of null arguments</exception>
    public SecureKeyboardExclusionsViewModel(BackNavigationService backNavigationService,
        IPasswordAllowanceChecker passwordAllowanceChecker,
        ICommitableConfigurableValue<UserSettings> settings,
        Func<SecureInputExclusionItem> secureInputExclusionItemFactory) 
        : base(
        backNavigationService, 
            passwordAllowanceChecker,
        settings,
        secureInputExclusionItemFactory)
    {
    }

    /// <summary>
    /// <see cref="SecureInputExclusionsViewModel"/>
    /// </summary>
    protected override ProtectionSettings GetProtectionSettings(ServiceSettings serviceSettings)
    {
        // Every list read and write in the base class goes through this method, so this variant
        // edits only the SecureKeyboardSettings section, both its Exclusions and its UserList.
        return Guard.EnsureArgumentIsNotNull(serviceSettings, nameof(serviceSettings)).SecureKeyboardSettings.Value;
    }

    /// <summary>
    /// <see cref="SecureInputExclusionsViewModel"/>
    /// </summary>
    protected override string GetSettingsName() => "SecureKeyboardSettings.Exclusions";
}
