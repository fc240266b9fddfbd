using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics {
    using NativeLayouts.ProductPlatform.Ksn.UiStatistics;
    using NativeLayouts;

  /// <summary>
  /// Managed proxy for the native UI statistics interface, holding object and service locator
  /// through BaseProxy.
  /// </summary>
  internal class UiStatisticsProxy : BaseProxy, IUiStatistics
  {
    internal unsafe UiStatisticsProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
  }
}
