using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;
using NorveVia.Platform.NativeInterop.Eka;

using NativeLayouts.ProductPlatform.SupportTools;
using NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.SupportTools {
  /// <summary>
  /// Managed proxy for the native support info collector; its state changes arrive through
  /// SupportInfoCollectorEvents.
  /// </summary>
  internal class SupportInfoCollectorProxy : BaseProxy, ISupportInfoCollector
  {
    internal unsafe SupportInfoCollectorProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
  }
}
