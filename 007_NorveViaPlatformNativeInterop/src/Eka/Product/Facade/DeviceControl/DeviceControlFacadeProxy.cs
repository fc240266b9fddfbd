using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl
{
  internal class DeviceControlFacadeProxy : BaseProxy, IDeviceControlFacade
  {
    /// <summary>
    /// Wraps a native device control object; the native pointers are handed unchanged to BaseProxy.
    /// </summary>
    internal unsafe DeviceControlFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
  }
}
