// The other half of KsdeDefinitions.cs's event sinks (their Dispose calls Cleanup and the file declares none):
// a stand-in for the native host, as the other *.Release.cs halves.
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    public partial class KsdeLicenseEvents
    {
        /// <summary>
        /// The cleanup functor belongs to the native product (a host that can't be had here): the sink drops its
        /// pointer to it without calling it.
        /// </summary>
        private unsafe void Cleanup()
        {
            m_cleanupFunction = null;
        }
    }

    public partial class KsdeVpnConnectionEvents
    {
        private unsafe void Cleanup()
        {
            m_cleanupFunction = null;
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade
{
    public partial class WiFiProtectionStateEvents
    {
        private unsafe void Cleanup()
        {
            m_cleanupFunction = null;
        }
    }
}
