using NorveVia.Platform.NativeInterop.Details;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Bl.Licensing
{
  internal partial class PrimaryLicensingProxy : BaseProxy, IPrimaryLicensing
  {
      /// <summary>
      /// Wraps a native object together with the service locator it came from.
      /// </summary>
      internal unsafe PrimaryLicensingProxy (NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
      {
      }

  }
}
