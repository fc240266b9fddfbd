/*
 * Backs an alert about a forced migration to KART. The start command asks the migration manager to
 * suspend before migration and then only logs the outcome. The close command postpones the alert
 * through the same context that the start command gets.
 */
using JetBrains.Annotations;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using System.Windows.Input;

namespace NorveVia.Kes.UI.Alerts.ViewModel.KartMigration
{
    public sealed class ForcedMigrationToKartAlertViewModel : BaseAlertViewModel
    {
        public ForcedMigrationToKartAlertViewModel(
            [NotNull] IParameterizedAlertContext<ForcedMigrationToKartAlert> parameterizedAlertContext,
            [NotNull] IKesKartMigrationManager kartMigrationManager)
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext);
            Guard.ArgumentIsNotNull(kartMigrationManager);

            // The command only requests a suspend before migration. The continuation logs the
            // awaited value or the fault, so a fault is not rethrown here.
            StartMigrationCommand = new AlertCommand(
                parameterizedAlertContext,
                () => kartMigrationManager
                    .RequestSuspendBeforeMigrationAsync()
                    .ContinueWith(
                        result =>
                        {
                            // Faulted and canceled tasks both take this branch. For a canceled
                            // task, Exception is null, so the logged message has nothing after the
                            // colon.
                            if (result.IsFaulted || result.IsCanceled)
                            {
                                Tracer.TraceInformation($"Migration to KART request failed: {result.Exception}");
                                return;
                            }

                            Tracer.TraceInformation($"Migration to KART result is {result.Result}");
                        }));

            CloseCommand = new DelegateCommand(
                () =>
                {
                    AlertTracer.TraceInformation("Closing 'Forced migration to KART' alert");
                    // Closing only marks the alert postponed through its context. Nothing is asked
                    // of the migration manager.
                    parameterizedAlertContext.TrySetPostponed();
                });
        }

        public ICommand StartMigrationCommand { get; }

        public ICommand CloseCommand { get; }
    }
}
