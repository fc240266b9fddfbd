using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
/// <summary>
/// A thin typed proxy; all lifetime and locator handling lives in BaseProxy.
/// </summary>
internal class ServiceSettingsEventsSubscriptionProxy : BaseProxy, IServiceSettingsEventsSubscription
{
	unsafe internal ServiceSettingsEventsSubscriptionProxy(NativeLayouts.IObject* obj, NativeLayouts.IServiceLocator* serviceLocator) 
		: base(obj, serviceLocator)
	{
	}
}
}
