namespace NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater.Controllers
{
    /// <summary>
    /// Stand-in for the native subscription controller of the KDO status events: the controller that ties an
    /// event sink to the native subscription object belongs to the native product (a host that can't be had
    /// here), so no controller is made and the sink receives no native callbacks.
    /// </summary>
    internal static class ControllerCreator
    {
        internal static unsafe ISubscriptionController* CreateKdoStatusEventsController(eka.IServiceLocator* serviceLocator, KdoStatusEvents sink, eka.IObject* subscription)
        {
            return null;
        }
    }
}
