/*
 * Wraps a native IMonitoringTaskStateEventsSubscription object for .NET through BaseProxy. Both
 * interface members, SubscribeOnTaskEvents and Subscribe, are explicit implementations whose
 * bodies throw the exception built by NativeObjectCall.Absent(). Callers going through the
 * interface get that exception instead of a result.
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
internal class MonitoringTaskStateEventsSubscriptionProxy : BaseProxy, IMonitoringTaskStateEventsSubscription
{
	unsafe internal MonitoringTaskStateEventsSubscriptionProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator)
	{
	}
        /// <summary>
        /// No argument is examined, so the throw happens for any task name, null included.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.MonitoringTaskStateEvents global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IMonitoringTaskStateEventsSubscription.SubscribeOnTaskEvents(string @taskName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IMonitoringTaskStateEventsSubscription.Subscribe(IMonitoringTaskStateEvents @events) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
} //namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
