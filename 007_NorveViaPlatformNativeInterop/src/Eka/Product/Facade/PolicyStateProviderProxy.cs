/*
 * Managed proxy that exposes a native object as IPolicyStateProvider. GetState throws the
 * exception from NativeObjectCall.Absent(), so the caller's ref BlCancelPolicyState stays as it
 * was passed.
 */
#pragma warning disable 1591

using NativeLayouts;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
    internal unsafe class PolicyStateProviderProxy
        : BaseProxy
        , IPolicyStateProvider
    {
        internal  PolicyStateProviderProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
        { }

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Product.Facade.IPolicyStateProvider.GetState(ref global::NorveVia.Platform.NativeInterop.Eka.BlCancelPolicyState @state) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
