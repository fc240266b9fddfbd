/*
 * Exposes a native object as IProtectionPauseFacade through BaseProxy. All five explicit members
 * throw the exception from NativeObjectCall.Absent().
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// Module pause components protection if product
    /// not protecting PC for some reason, change ICON and draw tool tip
    /// </summary>
    internal class ProtectionPauseFacadeProxy : BaseProxy,  IProtectionPauseFacade
    {
        /// <summary>
        /// Hands the object and the service locator unchanged to BaseProxy.
        /// </summary>
        unsafe internal ProtectionPauseFacadeProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// resumeTime is a nullable uint, so callers can pass null as well as a number. Neither it
        /// nor disableProtection is read before the throw.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProtectionPauseFacade.Pause(bool @disableProtection, uint? @resumeTime) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProtectionPauseFacade.IsRunning() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProtectionPauseFacade.CanBeUsed() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Returns a ResultCode, while TryResumeProtection below returns a bool. Both bodies throw,
        /// so neither result reaches a caller.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProtectionPauseFacade.ResumeProtection() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.IProtectionPauseFacade.TryResumeProtection() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
