/*
 * Starts the uninstall survey as a startup scenario. It needs to start only when the
 * startup-window stage reports the UninstallSurvey startup type, and it is considered after the
 * product is loaded. Starting it returns the navigation task for the survey page.
 */
using NorveVia.Kis.UI.Bootstrapping;
namespace NorveVia.Kis.UI.StartActions
{
    using System.Threading.Tasks;
    using NorveVia.Kis.UI.Activation.ActivationStatus;
    using NorveVia.Kis.UI.Bootstrapping;
    using NorveVia.Kis.UI.Services.ViewNavigation;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;

    public sealed class UninstallSurveyScenarioLauncher : BaseStartupScenarioLauncher
    {
        private static readonly ComponentTracer _trace = ComponentTracer.Get("StartupActions");
        private readonly ShellNavigationController _navigationController;
        private readonly ShowStartupWindowStage _showStartupWindowStage;

        public UninstallSurveyScenarioLauncher(ShowStartupWindowStage showStartupWindowStage, ShellNavigationController navigationController)
        {
            this._navigationController = Guard.EnsureArgumentIsNotNull(navigationController);
            this._showStartupWindowStage = Guard.EnsureArgumentIsNotNull(showStartupWindowStage);
        }

        public override StartupScenarioStartTime StartTime { get => StartupScenarioStartTime.AfterProductIsLoaded; }

        /// <summary>
        /// The stage is read on each query, so the answer follows the stage's current startup type
        /// rather than a value fixed at construction.
        /// </summary>
        public override bool NeedToStart { get => this._showStartupWindowStage.CurrentStartupType == ShowStartupWindowStage.StartupType.UninstallSurvey; }

        protected override Task StartScenarioImpl()
        {
            _trace.TraceInformation("Start uninstallation survey scenario");
            return this._navigationController.ShowUninstallSurvey();
        }
    }
}
