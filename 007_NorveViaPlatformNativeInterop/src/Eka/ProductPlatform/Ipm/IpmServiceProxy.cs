using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm {
    using NativeLayouts.ProductPlatform.Ipm;
    using NativeLayouts;

  /// <summary>
  /// Managed proxy for the native in-product messaging service, lifetime managed by BaseProxy.
  /// </summary>
  internal class IpmServiceProxy : BaseProxy, IIpmService
  {
    internal unsafe IpmServiceProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
  }
}
