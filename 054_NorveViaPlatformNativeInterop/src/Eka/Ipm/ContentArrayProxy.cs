using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
  /// <summary>
  /// Proxy for an IPM content array. All behaviour comes from BaseProxy.
  /// </summary>
  internal class ContentArrayProxy : BaseProxy, IContentArray
  {
    internal unsafe ContentArrayProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
  }
}
