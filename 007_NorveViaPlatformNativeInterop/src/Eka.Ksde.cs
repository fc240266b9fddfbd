/*
 * A proxy for IKsdeFacadeAdapterProvider, built over a native object and service locator through
 * BaseProxy. Its one member, GetFacade, throws the exception from NativeObjectCall.Absent(), so
 * the out parameter is never assigned and no ResultCode is returned.
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.NativeInterop.Async;
namespace NorveVia.Platform.NativeInterop
{
namespace Eka.Ksde
{
    internal class KsdeFacadeAdapterProviderProxy : BaseProxy, IKsdeFacadeAdapterProvider
    {
        internal unsafe KsdeFacadeAdapterProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapterProvider.GetFacade(out global::NorveVia.Platform.NativeInterop.Eka.Ksde.IKsdeFacadeAdapter @ksdeFacade) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
}
}
