using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
/// <summary>
/// Managed wrapper over a native subscription object; it adds no members and relies on the base
/// proxy for the object and service locator.
/// </summary>
internal class OnDemandTaskConfigEventsSubscriptionProxy : BaseProxy, IOnDemandTaskConfigEventsSubscription
{
	unsafe internal OnDemandTaskConfigEventsSubscriptionProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
}
} //namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
