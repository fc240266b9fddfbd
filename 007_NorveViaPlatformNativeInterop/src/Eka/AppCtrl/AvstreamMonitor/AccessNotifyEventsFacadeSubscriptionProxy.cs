using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts.types;
using NativeLayouts.types.err;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor
{
	/// <summary>
	/// Managed proxy over the native access notify events facade subscription; adds nothing to
	/// BaseProxy.
	/// </summary>
	internal class AccessNotifyEventsFacadeSubscriptionProxy : BaseProxy, IAccessNotifyEventsFacadeSubscription
	{
		unsafe internal AccessNotifyEventsFacadeSubscriptionProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator) {}
	}
}
