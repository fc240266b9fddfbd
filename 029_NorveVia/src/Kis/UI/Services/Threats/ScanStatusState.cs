/*
 * Scan status: idle, in progress, threats found, error, or paused.
 */
namespace NorveVia.Kis.UI.Services.Threats
{
    public enum ScanStatusState
    {
        Idle,
        InProgress,
        HasThreats,
        Error,
        Paused,
    }
}
