using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization
{
  internal class AuthorizationControllerProxy : BaseProxy, IAuthorizationController
  {
    /// <summary>
    /// Wraps a native authorization controller object; the native pointers are handed unchanged to
    /// BaseProxy.
    /// </summary>
    internal unsafe AuthorizationControllerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
  }
}
