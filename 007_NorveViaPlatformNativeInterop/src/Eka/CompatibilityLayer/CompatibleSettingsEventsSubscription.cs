// Stand-in for the native side of the CompatibleSettingsEventsSubscription: the interop's factory hands each new one its native
// source and service locator, and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class CompatibleSettingsEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1041552307u)]
    public sealed partial class CompatibleSettingsEventsSubscription : CompatibleSettingsEvents
    {
        unsafe internal CompatibleSettingsEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
