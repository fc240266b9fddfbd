// The other half of Generated.cs (its event sinks call DoDispose and its two struct handles call GetValue; the file
// declares neither): written from their callers, as ZalsalioPromoChangedEvents.Release.cs is.
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    public partial class UcpHybridActivationScenarioRevokedEvents
    {
        /// <summary>
        /// Lets go of the native subscription: the cleanup functor belongs to the native product (a host that
        /// can't be had here), so the sink drops its pointer to it.
        /// </summary>
        private unsafe void DoDispose() => m_cleanupFunction = null;
    }

    public partial class UcpScenarioRejectedEvents
    {
        private unsafe void DoDispose() => m_cleanupFunction = null;
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    public partial class KlProductDownloadEvents
    {
        private unsafe void DoDispose() => m_cleanupFunction = null;
    }

    public partial class ZalsalioDownloadEvents
    {
        private unsafe void DoDispose() => m_cleanupFunction = null;
    }

    public partial class ZalsalioInstallationDetectionEvents
    {
        private unsafe void DoDispose() => m_cleanupFunction = null;
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    internal partial struct AwkStructHandle
    {
        /// <summary>
        /// The held native record, as the pointer type of this handle (as NativeStructHandle1's).
        /// </summary>
        public unsafe NativeLayouts.types.NativeRecord69* GetValue() => (NativeLayouts.types.NativeRecord69*)m_value.GetValue();
    }

    internal partial struct DelegateStructHandle
    {
        public unsafe NativeLayouts.types.NativeBlock003* GetValue() => (NativeLayouts.types.NativeBlock003*)m_value.GetValue();
    }
}
