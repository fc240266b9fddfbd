/*
 * Decides which VPN connection-state reasons count for filtering the cannot-establish-VPN balloon.
 */
using NorveVia.Platform.NativeInterop.Eka.VpnClient;


namespace NorveVia.Ksde.UI.Balloons
{
    public static class ConnectionStateReasonExtensions
    {
        public static bool IsSuitableForFilteringCannotEstablishVpnConnection(this ConnectionStateReason reason)
        {
            // Only the listed reasons return true. Every other member, and any undefined numeric
            // value cast to the enum, falls through to false, so a newly added reason is excluded
            // until it is listed here.
            switch (reason)
            {
                case ConnectionStateReason.Connected:
                case ConnectionStateReason.Disconnected:
                case ConnectionStateReason.Revoked:
                case ConnectionStateReason.ConnectionFailed:
                case ConnectionStateReason.ConnectionTimeout:
                case ConnectionStateReason.ClientRequest:
                case ConnectionStateReason.InappCloudServer:
                case ConnectionStateReason.DailyLimit:
                case ConnectionStateReason.TrafficLimit:
                case ConnectionStateReason.LicenseExpired:
                    return true;
            }

            return false;
        }
    }
}
