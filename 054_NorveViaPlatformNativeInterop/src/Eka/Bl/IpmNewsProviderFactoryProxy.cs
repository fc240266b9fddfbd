/*
 * Wraps a native object and service locator as an IIpmNewsProviderFactory, passing both straight
 * to BaseProxy.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  internal class IpmNewsProviderFactoryProxy : BaseProxy, IIpmNewsProviderFactory
  {
    internal unsafe IpmNewsProviderFactoryProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
  }
}
