using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Garratra
{
  /// <summary>
  /// Proxy for the garratra bases info provider. All calls go through BaseProxy.
  /// </summary>
  internal class GarratraBasesInfoProviderProxy : BaseProxy, IGarratraBasesInfoProvider
  {
    internal unsafe GarratraBasesInfoProviderProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
  }
}
