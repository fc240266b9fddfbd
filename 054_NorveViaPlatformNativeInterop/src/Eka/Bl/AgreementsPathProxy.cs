/*
 * Wraps a native object and service locator as an IAgreementsPath, passing both unchanged to
 * BaseProxy.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  internal class AgreementsPathProxy : BaseProxy, IAgreementsPath
  {
    internal unsafe AgreementsPathProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
  }
}
