// The other halves of the facade's event sinks (their files call Cleanup and Unsubscribe and declare
// neither), in the way of ComponentStatusChangeEvents.Release.cs: the cleanup functor belongs to the
// native product (a host that can't be had here), so a sink lets go of its pointer to it and is no
// longer tied to the native source.
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
    public partial class OnDemandTaskStateEvents
    {
        private unsafe void Cleanup()
        {
            m_cleanupFunction = null;
        }
    }

    public partial class OnDemandTaskConfigEvents
    {
        private unsafe void Cleanup()
        {
            m_cleanupFunction = null;
        }
    }

    public partial class ServiceSettingsEvents
    {
        private unsafe void Unsubscribe()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }
    }
}
