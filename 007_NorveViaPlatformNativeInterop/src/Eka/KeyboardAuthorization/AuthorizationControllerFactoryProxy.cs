/*
 * Implements IAuthorizationControllerFactory on BaseProxy; the constructor passes the native
 * object and service locator pointers to the base class.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization
{
  internal class AuthorizationControllerFactoryProxy : BaseProxy, IAuthorizationControllerFactory
  {
    internal unsafe AuthorizationControllerFactoryProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
        /// <summary>
        /// Throws the exception from NativeObjectCall.Absent() for any authorizationId, so the out
        /// controller is never assigned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IAuthorizationControllerFactory.CreateAuthorizationController(uint @authorizationId, out global::NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IAuthorizationController @controller) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
