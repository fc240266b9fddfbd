// The other halves of WeakSettingsDefinitions.cs's three event sinks (their file calls Cleanup and declares none):
// written from their callers.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings
{
    public partial class WeakSettingsAutoDetectionStateEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it and is no longer tied to the native source.
        /// </summary>
        private unsafe void Cleanup()
        {
            m_cleanupFunction = null;
        }
    }

    public partial class WeakSettingsScanStateEvents
    {
        /// <summary>As WeakSettingsAutoDetectionStateEvents.Cleanup: drops the native cleanup functor.</summary>
        private unsafe void Cleanup()
        {
            m_cleanupFunction = null;
        }
    }

    public partial class WeakSettingsPerUserFacadeEvents
    {
        /// <summary>As WeakSettingsAutoDetectionStateEvents.Cleanup: drops the native cleanup functor.</summary>
        private unsafe void Cleanup()
        {
            m_cleanupFunction = null;
        }
    }
}
