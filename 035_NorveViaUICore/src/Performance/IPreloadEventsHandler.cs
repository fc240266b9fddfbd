/*
 * Receives the start and the finish of a preload, with no arguments.
 */
namespace NorveVia.UI.Core.Performance;

public interface IPreloadEventsHandler
{
    void StartPreload();
    void FinishPreload();
}
