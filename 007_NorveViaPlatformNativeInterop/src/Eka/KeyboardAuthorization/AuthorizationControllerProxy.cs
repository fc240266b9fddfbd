/*
 * Implements IAuthorizationController on BaseProxy; the constructor only forwards the native
 * object and service locator pointers, and all six explicit interface methods throw the exception
 * returned by NativeObjectCall.Absent().
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization
{
  internal class AuthorizationControllerProxy : BaseProxy, IAuthorizationController
  {
    internal unsafe AuthorizationControllerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }
        /// <summary>
        /// The out code string is never assigned, since the method throws before any ResultCode is
        /// returned.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IAuthorizationController.GetAuthorizationCode(out string @code) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Likewise no barCode list is handed back, not even an empty one.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IAuthorizationController.GetAuthorizationBarCode(out global::System.Collections.Generic.IList<byte> @barCode) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The out attemptsCount is never set, so there is no zero default to rely on.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IAuthorizationController.GetAuthorizationAttemptsCount(out uint @attemptsCount) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Throws for any authorizationCode, including null or empty, before a ResultCode exists.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IAuthorizationController.SetKeyboardAuthorized(string @authorizationCode) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// This setter and SetAuthorizationCancelled below both return bool, yet both throw rather
        /// than returning false.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IAuthorizationController.SetKeyboardNotAuthorized() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.KeyboardAuthorization.IAuthorizationController.SetAuthorizationCancelled() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
