/*
 * A startup scenario: whether to start, when, whether it blocks, and Start.
 */
using System.Threading.Tasks;

namespace NorveVia.Kis.UI.StartActions;

public interface IStartupScenarioLauncher
{
    bool IsBlockingScenario { get; }

    StartupScenarioStartTime StartTime { get; }

    bool NeedToStart { get; }

    Task Start();
}
