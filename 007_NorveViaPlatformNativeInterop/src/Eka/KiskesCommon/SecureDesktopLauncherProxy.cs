/*
 * Managed proxy that exposes a native object as ISecureDesktopLauncher. Its pointers go to
 * BaseProxy, and RequestSecureDesktop throws the NativeObjectCall.Absent() exception for every
 * reason, mode and parameter instead of returning a SecureDesktopRequestResult.
 */
#pragma warning disable 1591

using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KiskesCommon
{
    internal unsafe class SecureDesktopLauncherProxy
        : BaseProxy
        , ISecureDesktopLauncher
    {
        internal  SecureDesktopLauncherProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        { }

        SecureDesktopRequestResult ISecureDesktopLauncher.RequestSecureDesktop(SecureDesktopRequestReason reason, SecureDesktopRequestMode mode, string parameter) => throw NativeObjectCall.Absent();
    }
}
