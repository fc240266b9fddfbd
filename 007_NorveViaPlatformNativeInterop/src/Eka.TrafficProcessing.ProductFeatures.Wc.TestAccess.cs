using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.NativeInterop.Async;
namespace NorveVia.Platform.NativeInterop
{
namespace Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess
{
    using NorveVia.Platform.NativeInterop.Structs;

    /// <summary>
    /// Binds the native object to ITestAccess through BaseProxy and adds no members of its own.
    /// </summary>
    internal class TestAccessProxy : BaseProxy, ITestAccess
    {
        internal unsafe TestAccessProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }

}
}
