/*
 * View model for the new-version-installed alert, with a single activate command. Inside an
 * AlertCommand, it clears the saved startup scenario states, logs whether a startup scenario
 * remains, shows the dashboard, and then marks the alert decided.
 */
#region Using Directives

using System;
using System.Windows.Input;

using NorveVia.Kart.UI.StartActions;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

#endregion

namespace NorveVia.Kart.UI.Alerts.ViewModel
{
    public sealed class NewVersionInstalledAlertViewModel : BaseAlertViewModel
    {
        public NewVersionInstalledAlertViewModel(
            IParameterizedAlertContext<NewVersionInstalledAlert> alertContext,
            IShellMainWindowNavigationController shellNavigationController,
            Lazy<IShowProductWindowStartupChecker> showProductWindowStartupChecker)
        {
            Guard.ArgumentIsNotNull(alertContext);
            Guard.ArgumentIsNotNull(shellNavigationController);
            Guard.ArgumentIsNotNull(showProductWindowStartupChecker);

            ActivateCommand = new AlertCommand(alertContext, () =>
            {
                AlertTracer.TraceInformation("Activating 'New version installed' alert");

                // The reset runs before the trace, so the logged HasStartupScenario value shows
                // the state after clearing.
                showProductWindowStartupChecker.Value.ResetStartupScenariosStates();
                Tracer.TraceInformation($"Has StartupScenario: {showProductWindowStartupChecker.Value.HasStartupScenario}");

                shellNavigationController.ShowDashboard();

                // The alert is marked decided only after the dashboard navigation call returns.
                alertContext.TrySetDecided();
            });

        }

        public ICommand ActivateCommand { get; }
    }
}
