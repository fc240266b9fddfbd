using System;

namespace NorveVia.UI.Platform.Services.ViewNavigation.Autotests
{
    /// <summary>
    /// Interface for debug APIs invocation. Windows-specific helper for testing purposes.
    /// </summary>
    public interface ISecureDesktopDialogBackdoorLauncher
    {
        /// <summary>
        /// Shows a remove active key dialog.
        /// </summary>
        /// <param name="secureDesktopDialogDisplayOptions">Dialog display options.</param>
        /// <returns>Dialog instance.</returns>
        public IDisposable ShowRemoveActiveKeyDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);

        /// <summary>
        /// Shows a remove reserved key dialog.
        /// </summary>
        /// <param name="secureDesktopDialogDisplayOptions">Dialog display options.</param>
        /// <returns>Dialog instance.</returns>
        public IDisposable ShowRemoveReservedKeyDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);

        /// <summary>
        /// Shows remove preinstalled key dialog.
        /// </summary>
        /// <param name="secureDesktopDialogDisplayOptions">Dialog display options.</param>
        /// <returns>Dialog instance.</returns>
        public IDisposable ShowRemovePreinstalledKeyDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);

        /// <summary>
        /// Shows select action dialog.
        /// </summary>
        /// <param name="secureDesktopDialogDisplayOptions">Dialog display options.</param>
        /// <returns>Dialog instance.</returns>
        public IDisposable ShowSelectActionDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);

        /// <summary>
        /// Shows edit settings dialog.
        /// </summary>
        /// <param name="secureDesktopDialogDisplayOptions">Dialog display options.</param>
        /// <returns>Dialog instance.</returns>
        public IDisposable ShowEditSettingsDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);

        /// <summary>
        /// Shows edit alert settings dialog.
        /// </summary>
        /// <param name="secureDesktopDialogDisplayOptions">Dialog display options.</param>
        /// <returns>Dialog instance.</returns>
        public IDisposable ShowEditAlertSettingsDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);

        /// <summary>
        /// Shows enable parental control dialog.
        /// </summary>
        /// <param name="secureDesktopDialogDisplayOptions">Dialog display options.</param>
        /// <returns>Dialog instance.</returns>
        public IDisposable ShowEnableParentalControlDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);

        /// <summary>
        /// Shows disable parental control dialog.
        /// </summary>
        /// <param name="secureDesktopDialogDisplayOptions">Dialog display options.</param>
        /// <returns>Dialog instance.</returns>
        public IDisposable ShowDisableParentalControlDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);

        /// <summary>
        /// Shows pause protection dialog.
        /// </summary>
        /// <param name="secureDesktopDialogDisplayOptions">Dialog display options.</param>
        /// <returns>Dialog instance.</returns>
        public IDisposable ShowPauseProtectionDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);

        /// <summary>
        /// Shows exit program dialog.
        /// </summary>
        /// <param name="secureDesktopDialogDisplayOptions">Dialog display options.</param>
        /// <returns>Dialog instance.</returns>
        public IDisposable ShowExitDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);

        /// <summary>
        /// Show uninstall program dialog.
        /// </summary>
        /// <param name="secureDesktopDialogDisplayOptions">Dialog display options.</param>
        /// <returns>Dialog instance.</returns>
        public IDisposable ShowUninstallDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);

        /// <summary>
        /// Show replace all key dialog.
        /// </summary>
        /// <param name="secureDesktopDialogDisplayOptions">Dialog display options.</param>
        /// <returns>Disposable dialog.</returns>
        public IDisposable ShowReplaceAllKeysDialog(SecureDesktopDialogDisplayOptions secureDesktopDialogDisplayOptions);
    }

    /// <summary>
    /// Dialog display options.
    /// </summary>
    public struct SecureDesktopDialogDisplayOptions
    {
        /// <summary>
        /// Defines a type of secure desktop dialog: NT6 password-protected or default.
        /// </summary>
        public bool IsPasswordProtected { get; set; }
    }
}
