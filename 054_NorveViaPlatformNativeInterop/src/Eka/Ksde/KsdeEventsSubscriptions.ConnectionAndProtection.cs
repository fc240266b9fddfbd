// The traffic and readiness event subscriptions that the interop's factory creates (Module1.IdToProxyFactory.cs:
// TrafficEventsSubscription for id 3526751685, VpnReadinessStateEventsSubscription for id 3774722106) and 055 takes
// from the container, with the release that TrafficEvents.cs calls and does not declare, written as
// KsdeEventsSubscriptions.cs writes the other Ksde subscriptions.
// Stand-in for the native side: attaching a subscription to its source is the native product's (a host that
// can't be had), so the subscription is only built here and the sink only lets go of its cleanup pointer.
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    public partial class TrafficEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the sink drops its pointer to the native cleanup functor.
        /// </summary>
        private unsafe void ReleaseNativeResources()
        {
            m_cleanupFunction = null;
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3526751685u)]
    public sealed partial class TrafficEventsSubscription : TrafficEvents
    {
        unsafe internal TrafficEventsSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3774722106u)]
    public sealed partial class VpnReadinessStateEventsSubscription : VpnReadinessStateEvents
    {
        unsafe internal VpnReadinessStateEventsSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    // The VPN connection event subscription that the interop's factory creates for id 3437141461 (Module1.IdToProxyFactory.cs)
    // and 055's VpnConnectionControllerWrapper takes from the container; a stand-in like the two above.
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3437141461u)]
    public sealed partial class VpnConnectionEventsSubscription : VpnConnectionEvents
    {
        unsafe internal VpnConnectionEventsSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    // The locations event subscription that the interop's factory creates for id 757410815 (Module1.IdToProxyFactory.cs) over
    // LocationsEvents (Eka/Garratra/LocationsEvents.cs, the Garratra spelling joined to Ksde, where its
    // ILocationsEvents and LocationInfo stand); 055's locations services take it from the container. A stand-in
    // like the subscriptions above.
    public partial class LocationsEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the sink drops its pointer to the native cleanup functor.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            m_cleanupFunction = null;
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 757410815u)]
    public sealed partial class LocationsEventsSubscription : LocationsEvents
    {
        unsafe internal LocationsEventsSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    // The feedback trigger event subscription that the interop's factory creates for id 3171175284 (Module1.IdToProxyFactory.cs)
    // and 055's VpnFeedbackService takes from the container; a stand-in like the subscriptions above.
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3171175284u)]
    public sealed partial class VpnFeedbackTriggerEventsSubscription : VpnFeedbackTriggerEvents
    {
        unsafe internal VpnFeedbackTriggerEventsSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    // The protection-features event subscription that the interop's factory creates for id 555933068 (Module1.IdToProxyFactory.cs)
    // over ProtectionFeaturesEvents (Eka/Garratra/ProtectionFeaturesEvents.cs, the Garratra spelling joined to Ksde,
    // where its IProtectionFeaturesEvents and ProtectionFeature stand); 055's VpnFeaturesService takes it from the
    // container. A stand-in like the subscriptions above.
    public partial class ProtectionFeaturesEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the sink drops its pointer to the native cleanup functor.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            m_cleanupFunction = null;
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 555933068u)]
    public sealed partial class ProtectionFeaturesEventsSubscription : ProtectionFeaturesEvents
    {
        unsafe internal ProtectionFeaturesEventsSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }
}

// The anti-tracking and anti-banner state subscriptions that the interop's factory creates (Module1.IdToProxyFactory.cs:
// ids 3716106436 and 2963886810) and 055's MainSettingsViewModel takes from the container; their sinks'
// Cleanup is in KsdeEvents.Release.cs. Native-side stand-in, as above.
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3716106436u)]
    public sealed partial class AntiTrackingStateEventsSubscription : AntiTrackingStateEvents
    {
        unsafe internal AntiTrackingStateEventsSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2963886810u)]
    public sealed partial class AntiBannerStateEventsSubscription : AntiBannerStateEvents
    {
        unsafe internal AntiBannerStateEventsSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }
}
