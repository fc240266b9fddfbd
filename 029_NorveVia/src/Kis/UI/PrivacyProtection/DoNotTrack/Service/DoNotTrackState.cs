/*
 * Do Not Track state: enabled in block or monitor mode, disabled, or not available.
 */
namespace NorveVia.Kis.UI.PrivacyProtection.DoNotTrack.Service;

public enum DoNotTrackState
{
    EnabledInBlockMode,
    EnabledInMonitorMode,
    Disabled,
    NotAvailable
}
