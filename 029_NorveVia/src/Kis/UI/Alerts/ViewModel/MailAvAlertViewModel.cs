/*
 * Backs a mail antivirus alert built on the shared ask-object base. The constructor looks up the
 * name of the application whose process ID came with the request, but only traces it. It adds a
 * command that opens a month of security reports and a Cancel command that writes Allow into the
 * request's result. The default action prefers Disinfect, then Quarantine, and otherwise the skip
 * action. Severity comes from the request, judged as a virus alert.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using NorveVia.UI.Platform.Services.Reports;
using NorveVia.UI.Platform.Services.Threats;

namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    public sealed class MailAvAlertViewModel : AskObjectAlertViewModelBase
    {
        public MailAvAlertViewModel(IParameterizedAlertContext<AskObjectAction> alertContext,
                                    OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
                                    Func<IThreatUrlProvider> productUrlProvider,
                                    InfoByPidProvider infoByPidProvider,
                                    ThreatsOperations threatsOperations,
                                    IViewNavigator viewNavigator) : base(alertContext, openUrlInDefaultBrowser, productUrlProvider, threatsOperations)
        {
            Guard.ArgumentIsNotNull(infoByPidProvider);
            Guard.ArgumentIsNotNull(viewNavigator);

            // A process ID of 0 skips the lookup and gives an empty name.
            var appName = AskObjectAction.nPID == 0 ? string.Empty : infoByPidProvider.TryGetApplicationName(AskObjectAction.nPID).GetStringOrEmpty();
            AlertTracer.TraceProcessingInformation(AskObjectAction, "AppName={0}", appName);

            OpenReports = new DelegateCommand(() => viewNavigator.ShowDetailedReports(EventsPaneType.Security, ReportPeriod.Month, null));
            // Cancel sets the result to Allow, so dismissing the alert lets the object through
            // rather than leaving the result as it was.
            CancelCommand = new AlertCommand(alertContext, () => AskObjectAction.ResultAction = (uint)ActionId.Allow);
        }

        public bool HasDetectName => !string.IsNullOrWhiteSpace(DetectName);
        public ICommand OpenReports { get; }
        public ICommand CancelCommand { get; }

        /// <summary>
        /// Checked in order: for example, if Disinfect is not allowed but Quarantine is, Quarantine
        /// is returned; if neither is allowed, the skip action is returned.
        /// </summary>
        protected override ActionId GetDefaultAction()
        {
            if (AskObjectAction.IsActionAllowed(ActionId.Disinfect))
            {
                return ActionId.Disinfect;
            }
            if (AskObjectAction.IsActionAllowed(ActionId.Quarantine))
            {
                return ActionId.Quarantine;
            }
            return ActionId.PRA_FL_SKIP;
        }

        public override AlertSeverity Severity => AskObjectAction.GetAlertSeverity(AskObjectActionAlertType.Virus);
    }
}
