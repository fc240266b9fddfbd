using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform {
    using NativeLayouts;
    using NativeLayouts.ProductPlatform;

  /// <summary>
  /// Managed proxy for the native agreements path interface, built on BaseProxy.
  /// </summary>
  internal class AgreementsPathProxy : BaseProxy, IAgreementsPath
  {
    internal unsafe AgreementsPathProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
  }
}
