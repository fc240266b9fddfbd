/*
 * Builds the view model for an on-access scan alert about a detected object, on top of
 * AskObjectAlertViewModelBase, which supplies the AskObjectAction request. The constructor uses
 * the request's PID to resolve the process name and restriction group, traces them, and takes the
 * threat information link command from InformationCommandFactory. Severity, incurability and the
 * not-cured reason are recomputed from the request on each read.
 */
using NorveVia.Kis.UI.Alerts.Services;
using NorveVia.Platform.NativeInterop.Enums.Avs;
using NotCuredReason = NorveVia.Platform.NativeInterop.Enums.Avengine.AvEngineReason;
using NorveVia.Platform.NativeInterop.Enums.Hips;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using NorveVia.UI.Platform.Services.Threats;
using System;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    public sealed class OasAlertViewModel : AskObjectAlertViewModelBase
    {
        public OasAlertViewModel(
            IParameterizedAlertContext<AskObjectAction> parameterizedAlertContext,
            ApplicationGroupProvider applicationGroupProvider,
            OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
            Func<IThreatUrlProvider> productUrlProvider,
            InfoByPidProvider infoByPidProvider,
            InformationCommandFactory informationCommandFactory,
            ThreatsOperations threatsOperations)
            : base(parameterizedAlertContext, openUrlInDefaultBrowser, productUrlProvider, threatsOperations)
        {
            Guard.ArgumentIsNotNull(applicationGroupProvider);
            Guard.ArgumentIsNotNull(infoByPidProvider);
            Guard.ArgumentIsNotNull(parameterizedAlertContext);
            Guard.ArgumentIsNotNull(informationCommandFactory);

            // Both lookups use the nPID carried by the request. The group lookup passes the
            // process info from TryGetProcessInfo straight to the group provider.
            AppName = infoByPidProvider.TryGetApplicationName(AskObjectAction.nPID).GetStringOrEmpty();
            AppGroup = applicationGroupProvider.TryGetApplicationGroup(infoByPidProvider.TryGetProcessInfo(AskObjectAction.nPID));

            AlertTracer.TraceProcessingInformation(AskObjectAction,
                "AppName={0}, AppGroup={1}, HasAppGroup={2}", AppName, AppGroup, HasAppGroup);

            InformationCommand = informationCommandFactory.GetVirusListThreatLinkCommand(this, AskObjectAction);
        }

        /// <summary>
        /// False exactly when AppGroup is ERG_UNKN, the same value that is written to the trace in
        /// the constructor.
        /// </summary>
        public bool HasAppGroup => AppGroup != RestrictionGroup.ERG_UNKN;
        public string AppName { get; private set; }
        public RestrictionGroup AppGroup { get; private set; }
        public override AlertSeverity Severity => AskObjectAction.GetAlertSeverity(AskObjectActionAlertType.Ods);
        public bool IsIncurable => AskObjectAction.IsDisinfectionFailed();
        /// <summary>
        /// Casts the raw NonCuredReason to the AvEngineReason enum aliased as NotCuredReason. C#
        /// does not check this cast, so a value with no named member passes through as a plain
        /// number.
        /// </summary>
        public NotCuredReason NotCuredReason => (NotCuredReason)AskObjectAction.NonCuredReason;
        public ICommand InformationCommand { get; private set; }
    }
}
