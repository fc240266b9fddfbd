/*
 * A proxy that binds IUIServicesFacade to a native object and service locator through BaseProxy.
 * Each of its six members is implemented explicitly as a throw of the exception that
 * NativeObjectCall.Absent() returns, so no call on this proxy produces a result.
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.NativeInterop.Async;
namespace NorveVia.Platform.NativeInterop
{
namespace Eka.Bl
{
    internal class UIServicesFacadeProxy : BaseProxy, IUIServicesFacade
    {
        internal unsafe UIServicesFacadeProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// These are explicit implementations, so they are reachable only through an
        /// IUIServicesFacade reference. Each one throws before doing any work, whatever its
        /// argument, including the rect passed to UpdateProtectedRect.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IUIServicesFacade.RestartApplication() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IUIServicesFacade.RestartOs() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IUIServicesFacade.StartScreenshotProtectionSession() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IUIServicesFacade.StopScreenshotProtectionSession() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IUIServicesFacade.UpdateProtectedRect(global::NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.ScreenshotProtectionManager.Rect @rect) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IUIServicesFacade.IsKlifAvailable() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
}
