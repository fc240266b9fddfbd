/*
 * Wraps a native object and service locator as an IIpmNewsProvider, passing both unchanged to
 * BaseProxy.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  internal class IpmNewsProviderProxy : BaseProxy, IIpmNewsProvider
  {
    internal unsafe IpmNewsProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
  }
}
