using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting {
    using NativeLayouts;
    using NativeLayouts.ProductPlatform.ErrorReporting;

  /// <summary>
  /// Managed proxy for the native error reporting service, holding the object and service locator
  /// via BaseProxy.
  /// </summary>
  internal class ErrorReportingServiceProxy : BaseProxy, IErrorReportingService
  {
    internal unsafe ErrorReportingServiceProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
  }
}
