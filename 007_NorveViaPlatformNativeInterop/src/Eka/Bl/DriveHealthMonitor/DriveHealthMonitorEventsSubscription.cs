// Stand-in for the native side of the DriveHealthMonitorEventsSubscription: the interop's factory hands each new one its
// native source and service locator (id 2465968262), and the native product (a host that can't be had) would attach it there.
// Here the sink is only built; its events are raised through the events interface that its base class DriveHealthMonitorEvents implements.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2465968262u)]
    public sealed partial class DriveHealthMonitorEventsSubscription : DriveHealthMonitorEvents
    {
        unsafe internal DriveHealthMonitorEventsSubscription(global::NativeLayouts.IObject* subscription, global::NativeLayouts.IServiceLocator* serviceLocator)
        {
        }
    }
}
