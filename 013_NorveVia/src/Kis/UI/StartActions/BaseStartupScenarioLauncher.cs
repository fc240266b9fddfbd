/*
 * Gates each startup scenario: Start runs the derived StartScenarioImpl only when NeedToStart is
 * true and otherwise returns null, so callers must accept a null task. By default a scenario is
 * blocking and runs after the main window is shown.
 */
using System.Threading.Tasks;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.StartActions
{
    public abstract class BaseStartupScenarioLauncher : IStartupScenarioLauncher
	{
		public abstract bool NeedToStart { get; }

		protected abstract Task StartScenarioImpl();

		public Task Start()
		{
			return NeedToStart ? StartScenarioImpl() : null;
		}

        public virtual bool IsBlockingScenario { get; } = true;

        public virtual StartupScenarioStartTime StartTime { get; } = StartupScenarioStartTime.AfterMainWindowIsShown;
    }
}
