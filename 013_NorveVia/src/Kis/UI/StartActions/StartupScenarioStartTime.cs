/*
 * The two moments a startup scenario can begin: product loaded, or window shown.
 */
namespace NorveVia.Kis.UI.StartActions;

public enum StartupScenarioStartTime
{
    AfterProductIsLoaded,
    AfterMainWindowIsShown
}
