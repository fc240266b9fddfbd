using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Statistics.Ipm {
    using NativeLayouts.ProductPlatform.Bl.Statistics.Ipm;
    using NativeLayouts;

  /// <summary>
  /// Managed proxy for native in-product messaging statistics, wrapping object and locator via
  /// BaseProxy.
  /// </summary>
  internal class IpmStatisticsProxy : BaseProxy, IIpmStatistics
  {
    internal unsafe IpmStatisticsProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
  }
}
