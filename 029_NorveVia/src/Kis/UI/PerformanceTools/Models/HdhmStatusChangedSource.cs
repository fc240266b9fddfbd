/*
 * Whether a status change came from the disk or temperature source.
 */
namespace NorveVia.Kis.UI.PerformanceTools.Models;

public enum HdhmStatusChangedSource
{
    Disk,
    Temperature
}
