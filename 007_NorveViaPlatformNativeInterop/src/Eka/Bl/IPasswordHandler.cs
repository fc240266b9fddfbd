/*
 * Authenticates by token with a secure-desktop reason or by plain password, toggles password
 * protection and per-area protection, and sets the password and its settings.
 */
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using BlIoAuthenticationToken = NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Authentication.IAuthenticationToken;
using NorveVia.Platform.NativeInterop.Eka.KiskesCommon;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 3580277027)]
    public interface IPasswordHandler : IUnknownInterface, System.IDisposable
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool CheckAuthenticationByToken(BlIoAuthenticationToken authToken, SecureDesktopRequestReason reason);
        [return: MarshalAs(UnmanagedType.U1)]
        bool CheckPassword(string password);
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsPasswordProtectionEnabled();
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsPasswordAreaEnabled(string type);
        /// <summary>
        /// Setters report a ResultCode, while the checks and EnablePasswordProtection return
        /// booleans.
        /// </summary>
        ResultCode SetPassword(string password);
        ResultCode SetPasswordSettings(PasswordSettings passwordSettings);
        [return: MarshalAs(UnmanagedType.U1)]
        bool EnablePasswordProtection();
        /// <summary>
        /// The enabled flag is marshalled as a one-byte boolean, matching the return values.
        /// </summary>
        ResultCode SetPasswordAreaEnabled(string type, [MarshalAs(UnmanagedType.U1)] bool enabled);
    }
}
