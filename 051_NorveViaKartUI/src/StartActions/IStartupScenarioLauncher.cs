/*
 * Startup contracts: a checker that reports and resets startup scenarios, and a launcher that
 * describes a scenario by its start time, a blocking flag and NeedToStart, with an asynchronous
 * Start. A window-mode enum is also defined here.
 */
using System.Threading.Tasks;

namespace NorveVia.Kart.UI.StartActions
{
    public interface IShowProductWindowStartupChecker
    {
        void ResetStartupScenariosStates();

        bool HasStartupScenario { get; }
    }

    public interface IStartupScenarioLauncher
    {
        bool IsBlockingScenario { get; }

        StartupScenarioStartTime StartTime { get; }

        bool NeedToStart { get; }

        Task Start();
    }

    public enum StartupScenarioStartTime
    {
        AfterProductIsLoaded,
        AfterMainWindowIsShown,
    }

    public enum StartupWindowMode
    {
        NoStartupWindow,
        BlockNavigation,
        NoBlockNavigation
    }
}
