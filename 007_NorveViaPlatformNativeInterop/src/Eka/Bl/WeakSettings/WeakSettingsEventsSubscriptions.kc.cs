// Stand-ins for the native side of the three weak-settings event subscriptions: the interop's factory hands each
// new one its native source and service locator, and the native product (a host that can't be had) would attach
// it there. Here the sinks are only built; their events are raised through the events interfaces their bases implement.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 706678171u)]
    public sealed partial class WeakSettingsAutoDetectionStateEventsSubscription : WeakSettingsAutoDetectionStateEvents
    {
        unsafe internal WeakSettingsAutoDetectionStateEventsSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 548040067u)]
    public sealed partial class WeakSettingsScanStateEventsSubscription : WeakSettingsScanStateEvents
    {
        unsafe internal WeakSettingsScanStateEventsSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2054305421u)]
    public sealed partial class WeakSettingsPerUserFacadeEventsSubscription : WeakSettingsPerUserFacadeEvents
    {
        unsafe internal WeakSettingsPerUserFacadeEventsSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
        }
    }
}
