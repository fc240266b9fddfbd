/*
 * The kind of change made to a threat: added, updated or removed.
 */
namespace NorveVia.UI.Platform.Services.Threats
{

public enum ThreatChangeOperation
{
    Added = 0,
    Updated,
    Removed,
}

} // NorveVia.UI.Platform.Services.Threats
