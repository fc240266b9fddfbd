/*
 * Ksn connection state: online, connecting, or offline for one of three reasons.
 */
namespace NorveVia.Kis.UI.Services.Ksn
{
    public enum KsnState
    {
        Online,
        Connecting,
        OfflineDueToAgreement,
        OfflineDueToLicense,
        OfflineDueToInternetConnection
    }
}
