/*
 * Asks whether to update outdated databases. Severity is fixed at construction from the request's
 * DetectDanger field, and IsUpdating is a snapshot of the updater task's state at that moment. The
 * two alert commands write Yes or No into the request's Result field.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    using System.Windows.Input;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Services.Alerts;
    using NorveVia.UI.Platform.Services.Alerts.ViewModel;
    using NorveVia.UI.Platform.Services.Tasks.Updater;

    public sealed class DatabasesObsoleteAlertViewModel : BaseAlertViewModel
    {
        public DatabasesObsoleteAlertViewModel(
            IParameterizedAlertContext<AskGuiAction> parameterizedAlertContext,
            UpdaterTask updaterTask,
            InformationCommandFactory informationCommandFactory)
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext, nameof(parameterizedAlertContext));
            Guard.ArgumentIsNotNull(updaterTask, nameof(updaterTask));
            Guard.ArgumentIsNotNull(informationCommandFactory, nameof(informationCommandFactory));

            AskGuiAction askGuiAction = parameterizedAlertContext.RequestParameter;
            // Only a DetectDanger of exactly 1 gives High; 0, 2 or any other value gives Medium.
            Severity = (askGuiAction.DetectDanger == 1) ? AlertSeverity.High : AlertSeverity.Medium;
            // This is read once, so the property does not follow an update that starts or ends
            // while the alert is open.
            IsUpdating = updaterTask.IsUpdateRunning;
            UpdateBases = new AlertCommand(parameterizedAlertContext, () => askGuiAction.Result = (uint)AskGuiActionResult.Yes);
            DontUpdate = new AlertCommand(parameterizedAlertContext, () => askGuiAction.Result = (uint)AskGuiActionResult.No);
            ShowMoreInfoCommand = informationCommandFactory.GetHelpDatabasesObsoleteAlertLinkCommand();
        }

        public bool IsUpdating { get; private set; }

        public ICommand UpdateBases { get; private set; }

        public ICommand DontUpdate { get; private set; }

        public ICommand ShowMoreInfoCommand { get; private set; }

        /// <summary>
        /// Result codes written by the commands: No is 0 and Yes is 1, taken from the enum's
        /// declaration order.
        /// </summary>
        private enum AskGuiActionResult : uint
        {
            No,
            Yes
        }
    }
}
