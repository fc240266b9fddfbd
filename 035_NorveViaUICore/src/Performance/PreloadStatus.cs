/*
 * Preload progress: NotStarted (the default value 0), InProgress, then Idle.
 */
namespace NorveVia.UI.Core.Performance;

public enum PreloadStatus
{
    NotStarted,
    InProgress,
    Idle,
}
