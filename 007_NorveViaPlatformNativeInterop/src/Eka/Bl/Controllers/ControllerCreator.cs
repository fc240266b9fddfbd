namespace NorveVia.Platform.NativeInterop.Eka.Bl.Controllers
{
    /// <summary>
    /// Stand-in for the native subscription controllers of the Wi-Fi access limitation, geolocation availability and reserved portal activation events: the controller
    /// that ties an event sink to the native subscription object belongs to the native product (a host that
    /// can't be had here), so no controller is made and the sink receives no native callbacks.
    /// </summary>
    internal static class ControllerCreator
    {
        internal static unsafe ISubscriptionController* CreateWlanAccessLimitationStatusEventsController(eka.IServiceLocator* serviceLocator, WlanAccessLimitationStatusEvents sink, eka.IObject* subscription)
        {
            return null;
        }

        internal static unsafe ISubscriptionController* CreateGeoLocationAvailabilityEventsController(eka.IServiceLocator* serviceLocator, GeoLocationAvailabilityEvents sink, eka.IObject* subscription)
        {
            return null;
        }

        internal static unsafe ISubscriptionController* CreateReservedPortalActivationEventsController(eka.IServiceLocator* serviceLocator, Activation.ReservedPortalActivationEvents sink, eka.IObject* subscription)
        {
            return null;
        }
    }
}
