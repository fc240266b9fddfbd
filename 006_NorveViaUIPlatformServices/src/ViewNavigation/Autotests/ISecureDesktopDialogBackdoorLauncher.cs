/*
 * Contract for opening secure-desktop dialogs from autotests, with one method per dialog kind.
 * Each method takes display options and returns an IDisposable. The options struct carries a
 * single IsPasswordProtected switch.
 */
using System;

namespace NorveVia.UI.Platform.Services.ViewNavigation.Autotests
{
    /// <summary>
    /// Exposes the opportunity to show any secure dialog mimicking its original behavior.
    /// Intended for the autotest backdoor needs only.
    /// </summary>
    public interface ISecureDesktopDialogBackdoorLauncher
    {
        /// <summary>
        /// All twelve methods share this signature, so a new dialog kind means a new method here
        /// and an implementation in every launcher.
        /// </summary>
        IDisposable ShowRemoveActiveKeyDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);

        IDisposable ShowRemoveReservedKeyDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);

        IDisposable ShowRemovePreinstalledKeyDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);
        
        IDisposable ShowSelectActionDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);

        IDisposable ShowEditSettingsDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);

        IDisposable ShowEditAlertSettingsDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);

        IDisposable ShowEnableParentalControlDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);

        IDisposable ShowDisableParentalControlDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);

        IDisposable ShowPauseProtectionDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);
        
        IDisposable ShowExitDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);
        
        IDisposable ShowUninstallDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);

        IDisposable ShowReplaceAllKeysDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);
    }

    /// <summary>
    /// Being a struct, the options are copied when passed;
    /// default(SecureDesktopDialogDisplayOptions) has IsPasswordProtected set to false.
    /// </summary>
    public struct SecureDesktopDialogDisplayOptions
    {
        public bool IsPasswordProtected { get; set; }
    }
}
