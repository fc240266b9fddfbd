// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace ksde.v2
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnClientAdaptiveSettings
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct VpnClientSettings
    {
        internal long NotificationSettings;
        internal global::eka.nx DnsServer;
        internal global::eka.nw SplitTunnelingSettings;
        internal long FavoriteLocations;
        internal long DashboardLocation;
        internal long WifiGeneralSettings;
        internal long StartupAction;
    }
}
