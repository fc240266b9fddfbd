/*
 * Wraps a native object pointer and service locator as an IProductStateProvider proxy; the
 * constructor only forwards both to BaseProxy.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
  internal partial class ProductStateProviderProxy : BaseProxy, IProductStateProvider
  {
      internal unsafe ProductStateProviderProxy (NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
      {
      }

  }
}
