/*
 * Decides at startup whether a hybrid activation wizard must be shown and, if so, opens it through
 * the shared activation state observer. NeedToStart and StartScenarioImpl each ask the scenario
 * again, so the answer can change between the two calls. The observer lets only one wizard run be
 * active at a time. When a run is already active, it hands back that run's task instead of opening
 * a second wizard.
 */
using System;
using System.Threading.Tasks;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.UI.StartActions;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Kis.UI.StartActions;

namespace NorveVia.Kis.UI.Services.HybridActivation
{
    public sealed class HybridActivationStartupScenarioLauncher : BaseStartupScenarioLauncher
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("StartupActions");

        /// <summary>
        /// Held lazily, so the scenario and the observer are only created when NeedToStart or
        /// StartScenarioImpl first reads Value.
        /// </summary>
        private readonly Lazy<IHybridActivationScenario> _hybridActivationScenario;
        private readonly Lazy<LicenseActivationStateObserver> _activationStateObserver;
        private readonly ShellNavigationController _navigationController;

        public HybridActivationStartupScenarioLauncher(
            Lazy<IHybridActivationScenario> hybridActivationScenario,
            Lazy<LicenseActivationStateObserver> activationStateObserver,
            ShellNavigationController navigationController)
        {
            Guard.ArgumentIsNotNull(hybridActivationScenario);
            Guard.ArgumentIsNotNull(activationStateObserver);
            Guard.ArgumentIsNotNull(navigationController);

            _hybridActivationScenario = hybridActivationScenario;
            _activationStateObserver = activationStateObserver;
            _navigationController = navigationController;
        }

        public override bool NeedToStart
        {
            get
            {
                // The scenario type is discarded here; only the yes/no answer matters for deciding
                // whether to start.
                var scenarioIsn = _hybridActivationScenario.Value.IsStartupScenarioRequired(out var _);
                return scenarioIsn;
            }
        }

        protected override Task StartScenarioImpl()
        {
            if (!_hybridActivationScenario.Value.IsStartupScenarioRequired(out var scenarioType))
            {
                Trace.TraceInformation("Not required to start hybrid activating scenario on product startup");
                // Returns null, not a completed task, when no scenario is needed.
                return null;
            }

            // The wizard lambda runs only if the observer switches its in-progress flag right now;
            // otherwise the task of the earlier run comes back and no second wizard opens.
            var (scenarioTask, isScenarioStartedNow) = _activationStateObserver.Value.StartScenario(()
                => _navigationController.ShowActivationScenarioWizard(scenarioType, EmptyPurchaseScenario.Instance));

            Trace.TraceInformation(isScenarioStartedNow ? "Start hybrid activating scenario" : "Hybrid activating scenario is in progress");

            return scenarioTask;
        }
    }
}
