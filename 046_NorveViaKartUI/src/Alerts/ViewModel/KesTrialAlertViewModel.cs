/*
 * View model for the KES trial alert, with a migrate command and a close command bound to one
 * alert context. Both commands first copy the snooze checkbox value into the alert's request
 * parameter, so the alert's owner gets the user's choice either way. Migrate records a telemetry
 * event through the lazily built collector and opens the activation wizard inside an AlertCommand.
 * Close marks the alert postponed.
 */
#nullable enable

#region Using Directives

using System;
using System.Windows.Input;

using NorveVia.Kart.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;

#endregion

namespace NorveVia.Kart.UI.Alerts.ViewModel
{

    /// <summary>
    /// Represents KES trial alert view model.
    /// </summary>
    public sealed class KesTrialAlertViewModel : BaseAlertViewModel
    {
        /// <summary>
        /// Backing field for the snooze checkbox; it stays false until the view sets
        /// IsSnoozeNextRequests.
        /// </summary>
        private bool _isSnoozeNextRequests;

        public KesTrialAlertViewModel(
            IParameterizedAlertContext<KesTrialAlert> alertContext,
            IViewNavigator viewNavigator,
            Lazy<KesTrialEventsCollector> kesTrialEventsCollector)
        {
            Guard.ArgumentIsNotNull(alertContext, nameof(alertContext));
            Guard.ArgumentIsNotNull(viewNavigator, nameof(viewNavigator));
            Guard.ArgumentIsNotNull(kesTrialEventsCollector, nameof(kesTrialEventsCollector));

            MigrateCommand = new AlertCommand(
                alertContext,
                () =>
                {
                    // The Lazy wrapper means the collector is built on the first migrate click and
                    // never if the user only closes.
                    kesTrialEventsCollector.Value.SendUserStartsMigrationEvent(
                        StartMigrationSource.Baloon);
                    alertContext.RequestParameter.snooze = IsSnoozeNextRequests;
                    AlertTracer.TraceInformation($"Confirming 'Migrate to KES Trial' alert. Snooze = {IsSnoozeNextRequests}");

                    viewNavigator.ShowTrialOrFreeSaasActivationWizard();
                });

            CloseCommand = new DelegateCommand(() =>
            {
                alertContext.RequestParameter.snooze = IsSnoozeNextRequests;
                AlertTracer.TraceInformation($"Postponing 'Migrate to KES Trial' alert. Snooze = {IsSnoozeNextRequests}");

                // Close postpones the alert rather than cancelling it.
                alertContext.TrySetPostponed();
            });
        }

        public ICommand MigrateCommand { get; }
        public ICommand CloseCommand { get; }

        public bool IsSnoozeNextRequests
        {
            get => _isSnoozeNextRequests;
            set => SetProperty(ref _isSnoozeNextRequests, value);
        }
    }
}
