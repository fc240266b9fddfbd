/*
 * Builds an alert that offers to disinfect, delete or ignore an object reported through a task.
 * Each choice is an AlertCommand that writes the matching PROCESS_RESULT value into the action's
 * ResultAction. Each choice also has an enabled flag read from one bit of the action's
 * ActionsMask, so choices whose bit is absent can be shown as unavailable. The technical-id
 * overrides add the task id to the view model identifier and call RemoveFlag for command
 * identifiers.
 */
using System.Windows.Input;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Services;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Flows;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.Alerts.ViewModel.Hips
{
    public sealed class HipsTaskAlertViewModel : AskObjectActionAlertViewModelBase<AskObjectAction>
    {
        public HipsTaskAlertViewModel(IParameterizedAlertContext<AskObjectAction> parameterizedAlertContext, ProductType productType, InformationCommandFactory informationCommandFactory)
            : base(parameterizedAlertContext)
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext, "parameterizedAlertContext");
            Guard.ArgumentIsNotNull(informationCommandFactory, "informationCommandFactory");

            AlertTracer.TraceProcessingDebug(parameterizedAlertContext, "Classification: HipsTaskAlert");

            ProductType = productType;

            DetectGroup = base.AskObjectAction.GetDetectGroup();

            // The property is get-only and set only here, so it cannot change after construction.
            IsCryptoJacking = false;

            // Each command's lambda stores its result code as a uint in ResultAction. The enabled
            // flag beside it comes from the matching ActionId bit, for example DISINFECT for
            // Disinfect.
            Disinfect = new AlertCommand(parameterizedAlertContext, () => base.AskObjectAction.ResultAction = (uint) PrAskObjectResultEnum.PROCESS_RESULT_DISINFECT);
            DisinfectEnabled = base.AskObjectAction.ActionsMask.HasFlag(ActionId.DISINFECT);

            Delete = new AlertCommand(parameterizedAlertContext, () => base.AskObjectAction.ResultAction = (uint) PrAskObjectResultEnum.PROCESS_RESULT_DELETE);
            DeleteEnabled = base.AskObjectAction.ActionsMask.HasFlag(ActionId.REMOVE);

            Ignore = new AlertCommand(parameterizedAlertContext, () => base.AskObjectAction.ResultAction = (uint) PrAskObjectResultEnum.PROCESS_RESULT_IGNORE);
            IgnoreEnabled = base.AskObjectAction.ActionsMask.HasFlag(ActionId.IGNORE);

            ObjectName = base.AskObjectAction.ObjectName;

            Severity = base.AskObjectAction.GetAlertSeverity(AskObjectActionAlertType.ProcessAction);

            ShowMoreInfoCommand = informationCommandFactory.GetHelpHipsTaskAlertLinkCommand();
        }

        public string ObjectName { get; private set; }

        public ICommand ShowMoreInfoCommand { get; private set; }

        public DetectGroup DetectGroup { get; private set; }

        public ProductType ProductType { get; private set; }

        public bool IsCryptoJacking { get; }

        public ICommand Disinfect { get; private set; }

        public bool DisinfectEnabled { get; private set; }

        public ICommand Delete { get; private set; }

        public bool DeleteEnabled { get; private set; }

        public ICommand Ignore { get; private set; }

        public bool IgnoreEnabled { get; private set; }

        public override void ModifyViewModelTechnicalId(TechnicalIdBuilder builder)
        {
            // The task id identifies this alert in technical ids. IsCryptoJacking is appended as a
            // flag only when it is true.
            var taskId = base.AskObjectAction.GetTaskId();

            builder.AppendTechnicalIdentifier(this, taskId);

            if (IsCryptoJacking)
            {
                builder.AppendFlag("IsCryptoJacking", IsCryptoJacking);
            }
        }

        public override void ModifyCommandTechnicalId(CommandInfo command, TechnicalIdBuilder builder)
        {
            // The base runs first, so RemoveFlag acts on the builder after the base has added its
            // parts.
            base.ModifyCommandTechnicalId(command, builder);
            builder.RemoveFlag();
        }
    }
}
