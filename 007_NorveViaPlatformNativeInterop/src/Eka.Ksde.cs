using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.NativeInterop.Async;
namespace NorveVia.Platform.NativeInterop
{
namespace Eka.Ksde
{
    /// <summary>
    /// Managed proxy over a native object; all behaviour comes from BaseProxy and the service
    /// locator it is given.
    /// </summary>
    internal class KsdeFacadeAdapterProviderProxy : BaseProxy, IKsdeFacadeAdapterProvider
    {
        internal unsafe KsdeFacadeAdapterProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
}
