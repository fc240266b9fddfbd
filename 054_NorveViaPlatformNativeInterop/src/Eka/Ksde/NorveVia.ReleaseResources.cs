// The release that the event sinks of NorveVia.cs call from Destroy and Dispose and do not declare, written
// as KsdeEventsSubscriptions.cs writes the Cleanup of the other Ksde sinks.
// Stand-in for the native side: the native subscription behind m_cleanupFunction is the native product's (a
// host that can't be had), so the sink only lets go of its pointer.
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    public partial class VpnProviderForcedSwitchScenarioEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the sink drops its pointer to the native cleanup functor.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            m_cleanupFunction = null;
        }
    }

    public partial class VpnProviderFreeModeRevocationEvents
    {
        private unsafe void ReleaseResources()
        {
            m_cleanupFunction = null;
        }
    }

    public partial class VpnProviderFreeModeRevocationScenarioEvents
    {
        private unsafe void ReleaseResources()
        {
            m_cleanupFunction = null;
        }
    }

    public partial class VpnReadinessStateEvents
    {
        private unsafe void ReleaseResources()
        {
            m_cleanupFunction = null;
        }
    }

    public partial class TrafficLeakPreventionStateEvents
    {
        private unsafe void ReleaseResources()
        {
            m_cleanupFunction = null;
        }
    }

    public partial class VpnFeedbackTriggerEvents
    {
        private unsafe void ReleaseResources()
        {
            m_cleanupFunction = null;
        }
    }
}
