/*
 * Summary threat states, numbered implicitly from RebootNeeded 0 to NoThreats 8.
 */
namespace NorveVia.Kis.UI.Services.Threats
{
    public enum ThreatsState
    {
        RebootNeeded,
        MalwareUntreated,
        SuspiciousUntreated,
        PackedUntreated,
        RiskwareUntreated,
        AdwareUntreated,
        FullScanNeeded,
        CleanupNeeded,
        NoThreats
    }
}
