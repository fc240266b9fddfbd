using NorveVia.Platform.NativeInterop.Details;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Licensing
{
  internal partial class ProductLicensingProxy : BaseProxy, IProductLicensing
  {
      /// <summary>
      /// Wraps a native object and its service locator for managed callers.
      /// </summary>
      internal unsafe ProductLicensingProxy (NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
      {
      }

  }
}
