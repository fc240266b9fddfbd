/*
 * Wi-Fi protection is unavailable, blocked by one of two sources, or enabled.
 */
namespace NorveVia.Platform.UI.Shell.Services.ProductFeatures.Details;

public enum WiFiProtectionState
{
    NotAvailable,

    BlockedByKsde,

    BlockedByHdp,

    Enabled
}
