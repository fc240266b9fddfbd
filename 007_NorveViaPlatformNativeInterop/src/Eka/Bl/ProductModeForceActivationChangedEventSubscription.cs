// The forced-mode change subscription, which the interop's factory creates for id 1468983292
// (Eka/evvivo.platform.nativeinterop.cs) and 029's KisModule and focused-mode pages take from the container.
// Stand-in for the native side: attaching the subscription to its source is the native product's (a host that
// can't be had), so the subscription is only built here, as UcpAccountInfoChangedEventSubscription is.
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1468983292u)]
    public sealed partial class ProductModeForceActivationChangedEventSubscription : ProductModeForceActivationChangedEvent
    {
        unsafe internal ProductModeForceActivationChangedEventSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
