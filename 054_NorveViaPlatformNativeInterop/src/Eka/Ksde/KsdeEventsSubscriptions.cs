// The Ksde event subscriptions that the interop's factory creates (Module1.IdToProxyFactory.cs: LicenseEventsSubscription
// for id 2286083168, VpnStatementProviderEventsSubscription for id 42976521,
// VpnProviderModeEventsSubscription for id 2642100168, VpnProviderForcedSwitchScenarioEventsSubscription for
// id 2309640311, VpnProviderFreeModeRevocationScenarioEventsSubscription for id 2723825701,
// KnownOtherAccountEventsSubscription for id 411965057) and 055 takes from the container,
// with the cleanup that their sinks' files (LicenseEvents.cs, VpnStatementProviderEvents.cs) call and do not
// declare, in the way of UcpAccountInfoChangedEventSubscription.kis.cs.
// Stand-in for the native side: attaching a subscription to its source is the native product's (a host that
// can't be had), so the subscription is only built here.
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2286083168u)]
    public sealed partial class LicenseEventsSubscription : LicenseEvents
    {
        unsafe internal LicenseEventsSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }

    public partial class VpnStatementProviderEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the sink drops its pointer to the native cleanup functor.
        /// </summary>
        private unsafe void Cleanup()
        {
            m_cleanupFunction = null;
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 42976521u)]
    public sealed partial class VpnStatementProviderEventsSubscription : VpnStatementProviderEvents
    {
        unsafe internal VpnStatementProviderEventsSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2642100168u)]
    public sealed partial class VpnProviderModeEventsSubscription : VpnProviderModeEvents
    {
        unsafe internal VpnProviderModeEventsSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2309640311u)]
    public sealed partial class VpnProviderForcedSwitchScenarioEventsSubscription : VpnProviderForcedSwitchScenarioEvents
    {
        unsafe internal VpnProviderForcedSwitchScenarioEventsSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2723825701u)]
    public sealed partial class VpnProviderFreeModeRevocationScenarioEventsSubscription : VpnProviderFreeModeRevocationScenarioEvents
    {
        unsafe internal VpnProviderFreeModeRevocationScenarioEventsSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 411965057u)]
    public sealed partial class KnownOtherAccountEventsSubscription : KnownOtherAccountEvents
    {
        unsafe internal KnownOtherAccountEventsSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }
}
