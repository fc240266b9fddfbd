namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.Controllers
{
    /// <summary>
    /// Stand-in for the native subscription controllers of the Ucp facade events: the controller that ties an
    /// event sink to the native subscription object belongs to the native product (a host that can't be had
    /// here), so no controller is made and the sink receives no native callbacks.
    /// </summary>
    internal static class ControllerCreator
    {
        internal static unsafe ISubscriptionController* CreateUcpConnectionStatusEventController(eka.IServiceLocator* serviceLocator, UcpConnectionStatusEvent sink, eka.IObject* subscription)
        {
            return null;
        }

        internal static unsafe ISubscriptionController* CreateUcpAccountStatusEventController(eka.IServiceLocator* serviceLocator, UcpAccountStatusEvent sink, eka.IObject* subscription)
        {
            return null;
        }

        internal static unsafe ISubscriptionController* CreateUcpOwnerIdChangedEventController(eka.IServiceLocator* serviceLocator, UcpOwnerIdChangedEvent sink, eka.IObject* subscription)
        {
            return null;
        }

        internal static unsafe ISubscriptionController* CreateRegisterPartnerLicenseEvent2Controller(eka.IServiceLocator* serviceLocator, RegisterPartnerLicenseEvent2 sink, eka.IObject* subscription)
        {
            return null;
        }
    }
}
