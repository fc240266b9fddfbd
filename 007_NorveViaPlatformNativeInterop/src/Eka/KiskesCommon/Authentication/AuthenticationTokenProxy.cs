/*
 * Gives a native IAuthenticationToken object a .NET form by forwarding its IObject and
 * IServiceLocator pointers to BaseProxy. PasswordHandlerProxy's token check takes this interface
 * as its argument.
 */
using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Authentication
{
internal class AuthenticationTokenProxy : BaseProxy, IAuthenticationToken
{
	unsafe internal AuthenticationTokenProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
}
} //namespace NorveVia.Platform.NativeInterop.Eka.KiskesCommon.Authentication
