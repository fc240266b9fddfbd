using System;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KiskesCommon
{
    /// <summary>
    /// Asks the native product to show its secure desktop prompt for a reason and a mode, and
    /// returns how the user answered. The id is the one the proxy factory maps to
    /// SecureDesktopLauncherProxy.
    /// </summary>
    [Interface ( Id = 0x232E0F9C )]
    public interface ISecureDesktopLauncher : IUnknownInterface, IDisposable
    {
        SecureDesktopRequestResult RequestSecureDesktop(SecureDesktopRequestReason reason, SecureDesktopRequestMode mode, string parameter);
    }

    /// <summary>
    /// The answer to a secure desktop request. The default value (0) is a refusal: callers treat
    /// any result other than the success value as refused, and one treats default as refused.
    /// The callers' three names for success are one value; the native numbering is not here.
    /// </summary>
    public enum SecureDesktopRequestResult
    {
        Success = 1,
        Ok = Success,
        Accepted = Success,
    }
}
