using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
/// <summary>
/// Managed proxy for the native password handler; it holds the native object and service locator
/// via the base proxy.
/// </summary>
internal class PasswordHandlerProxy : BaseProxy, IPasswordHandler
{
	unsafe internal PasswordHandlerProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
}
} //namespace NorveVia.Platform.NativeInterop.Eka.Bl
