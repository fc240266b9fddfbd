/*
 * Exposes a native object as IBasesGracePeriodProvider through BaseProxy. Its single query throws
 * instead of reporting a result.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System.Collections.Concurrent;
    using NorveVia.Platform.NativeInterop.Details;
    using NativeLayouts;
    /// <summary>
    /// Provider of grace period <br/>
    /// </summary>
    internal class BasesGracePeriodProviderProxy : BaseProxy,  IBasesGracePeriodProvider
    {
        /// <summary>
        /// Forwards both pointers to BaseProxy.
        /// </summary>
        unsafe internal BasesGracePeriodProviderProxy(IObject* @object, IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        /// <summary>
        /// Throws before areBasesInGracePeriod is assigned, so callers get neither a ResultCode nor
        /// the flag.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IBasesGracePeriodProvider.AreBasesInGracePeriod(out bool @areBasesInGracePeriod) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
