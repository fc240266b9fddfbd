using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements
{
/// <summary>
/// Wraps the native agreements manager through the base proxy, holding the object pointer and
/// service locator.
/// </summary>
internal class AgreementsManagerProxy : BaseProxy, IAgreementsManager
{
	unsafe internal AgreementsManagerProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
}
} //namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements
