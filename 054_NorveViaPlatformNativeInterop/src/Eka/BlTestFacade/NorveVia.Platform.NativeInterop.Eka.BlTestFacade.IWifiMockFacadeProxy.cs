/*
 * Presents an eka.IObject pointer as IWifiMockFacade, handing both native pointers straight to
 * BaseProxy and defining no further members.
 */
using eka;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.BlTestFacade
{
    internal class WifiMockFacadeProxy : BaseProxy, IWifiMockFacade
    {
        internal unsafe WifiMockFacadeProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
    }
}
