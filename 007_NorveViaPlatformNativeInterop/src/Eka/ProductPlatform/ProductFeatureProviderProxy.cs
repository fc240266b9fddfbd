using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform {
    using NativeLayouts;
    using NativeLayouts.ProductPlatform;

  /// <summary>
  /// Managed proxy for the native product feature provider; status changes come through
  /// ProductFeatureProviderEvent.
  /// </summary>
  internal class ProductFeatureProviderProxy : BaseProxy, IProductFeatureProvider
  {
    internal unsafe ProductFeatureProviderProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
  }
}
