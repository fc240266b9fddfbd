/*
 * Builds the view model for an alert asking whether to roll back a detected object, on top of
 * AskObjectActionAlertViewModelBase. Severity, detect name and object path are copied from the
 * AskObjectAction once, at construction. Rollback and cancel are both select-action commands from
 * the context and differ only in the ActionId they pass. The information command comes from
 * InformationCommandFactory.
 */
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    public sealed class RollbackAlertViewModel : AskObjectActionAlertViewModelBase<AskObjectAction>
    {
        public RollbackAlertViewModel(
            IParameterizedAlertContext<AskObjectAction> parameterizedAlertContext,
            InformationCommandFactory informationCommandFactory)
            : base(parameterizedAlertContext)
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext);

            Severity = AskObjectAction.GetAlertSeverity(AskObjectActionAlertType.Ods);
            DetectName = AskObjectAction.DetectName;
            Path = AskObjectAction.ObjectName;

            RollbackCommand = ParameterizedAlertContext.GetSelectActionCommand(ActionId.Rollback);
            // Cancel selects ActionId.Unknown rather than a dedicated cancel action.
            CancelCommand = ParameterizedAlertContext.GetSelectActionCommand(ActionId.Unknown);
            InformationCommand = informationCommandFactory.GetVirusListThreatLinkCommand(this, AskObjectAction);
        }

        public string DetectName { get; private set; }

        public string Path { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public ICommand RollbackCommand { get; private set; }

        public ICommand InformationCommand { get; private set; }
    }
}
