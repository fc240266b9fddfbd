using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm {

    using NativeLayouts.ProductPlatform.Ipm;
    using NativeLayouts;

  /// <summary>
  /// Managed proxy wrapping a native in-product messaging content object via BaseProxy.
  /// </summary>
  internal class ContentProxy : BaseProxy, IContent
  {
    internal unsafe ContentProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
  }
}
