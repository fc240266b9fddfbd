using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm {

    using NativeLayouts.ProductPlatform.Ipm;
    using NativeLayouts;

  /// <summary>
  /// Managed proxy wrapping a native array of in-product messaging content via BaseProxy.
  /// </summary>
  internal class ContentArrayProxy : BaseProxy, IContentArray
  {
    internal unsafe ContentArrayProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
  }
}
