/*
 * Anti-fingerprinting status: on in block mode or monitor mode, off, or unavailable.
 */
namespace NorveVia.Kis.UI.AntiFingerprinting.Services;

public enum AfpState
{
    EnabledInBlockMode,
    EnabledInMonitorMode,
    Disabled,
    NotAvailable
}
