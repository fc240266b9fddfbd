/*
 * Proxy that presents a native object as IAccessNotifyEventsFacadeSubscription by deriving from
 * BaseProxy, which receives the object and service locator pointers. None of the three interface
 * members forwards to the native object. Each throws the value NativeObjectCall.Absent() returns,
 * so callers get an exception and never a bool.
 */
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor
{
	internal class AccessNotifyEventsFacadeSubscriptionProxy : BaseProxy, IAccessNotifyEventsFacadeSubscription
	{
		/// <summary>
		/// Both pointers go to BaseProxy unchanged, and this class keeps no state of its own.
		/// </summary>
		unsafe internal AccessNotifyEventsFacadeSubscriptionProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
		bool global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor.IAccessNotifyEventsFacadeSubscription.Subscribe(global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor.IAccessNotifyEvents @subscriber) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
		bool global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor.IAccessNotifyEventsFacadeSubscription.Unsubscribe(global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor.IAccessNotifyEvents @subscriber) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
		bool global::NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor.IAccessNotifyEventsFacadeSubscription.MakePsGeneratorHappy() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
	}
}
