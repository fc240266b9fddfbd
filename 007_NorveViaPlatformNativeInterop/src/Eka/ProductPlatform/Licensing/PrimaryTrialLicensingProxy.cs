using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing {

    using NativeLayouts;
    using NativeLayouts.ProductPlatform.Licensing;

  /// <summary>
  /// Managed proxy for native primary trial licensing, built from a native object and service
  /// locator.
  /// </summary>
  internal class PrimaryTrialLicensingProxy : BaseProxy, IPrimaryTrialLicensing
  {
    internal unsafe PrimaryTrialLicensingProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
  }
}
