using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
  /// <summary>
  /// Proxy for IPM content. All behaviour comes from BaseProxy.
  /// </summary>
  internal class ContentProxy : BaseProxy, IContent
  {
    internal unsafe ContentProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
  }
}
