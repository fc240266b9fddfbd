/*
 * Binds a native IMonitoringTaskConfigEventsSubscription object to .NET by passing its IObject and
 * IServiceLocator pointers unchanged to BaseProxy. The class adds no members of its own.
 */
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
internal class MonitoringTaskConfigEventsSubscriptionProxy : BaseProxy, IMonitoringTaskConfigEventsSubscription
{
	unsafe internal MonitoringTaskConfigEventsSubscriptionProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
}
} //namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
