/*
 * Adapts a native object, held through BaseProxy with its service locator, to
 * IServiceSettingsEventsSubscription. Each interface member here throws the exception that
 * NativeObjectCall.Absent() returns instead of calling native code.
 */
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
internal class ServiceSettingsEventsSubscriptionProxy : BaseProxy, IServiceSettingsEventsSubscription
{
	/// <summary>
	/// Both native pointers go unchanged to the BaseProxy constructor, and nothing else is set
	/// here.
	/// </summary>
	unsafe internal ServiceSettingsEventsSubscriptionProxy(NativeLayouts.IObject* obj, NativeLayouts.IServiceLocator* serviceLocator) 
		: base(obj, serviceLocator)
	{
	}
        /// <summary>
        /// These are explicit interface implementations, so they can be reached only through an
        /// IServiceSettingsEventsSubscription reference.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ServiceSettingsEvents global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceSettingsEventsSubscription.SubscribeOnServiceEvents(string @serviceName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ServiceSettingsEvents global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceSettingsEventsSubscription.Subscribe() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceSettingsEventsSubscription.Unsubscribe(global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.IServiceSettingsEvents @serviceSettingsEvents) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}
}
