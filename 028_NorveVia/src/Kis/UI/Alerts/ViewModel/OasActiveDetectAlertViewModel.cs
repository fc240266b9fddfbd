/*
 * Alert view model for an active detection. It exposes the detect group of the alert's action and
 * a command that opens the threat-description link for that action. The command is built once in
 * the constructor by InformationCommandFactory.
 */
using NorveVia.UI.Platform.Services;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Alerts.Services.TracingAction;
using System;
using System.Windows.Input;
using NorveVia.UI.Platform.Services.Threats;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    public sealed class OasActiveDetectAlertViewModel : ActiveDetectViewModelBase
    {
        public OasActiveDetectAlertViewModel(
            IParameterizedAlertContext<AskObjectAction> parameterizedAlertContext,
            OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
            IThreatUrlProvider productUrlProvider,
            Func<InfoByPidProvider> infoByPidProviderFactory,
            InformationCommandFactory informationCommandFactory) 
            : base(parameterizedAlertContext, openUrlInDefaultBrowser, productUrlProvider, infoByPidProviderFactory)
        {
            Guard.ArgumentIsNotNull(informationCommandFactory);
            // Passing this makes the runtime type name of the view model one of the inputs to the
            // link.
            InformationCommand = informationCommandFactory.GetVirusListThreatLinkCommand(this, AskObjectAction);
        }

        /// <summary>
        /// Computed from the action on every read, not cached.
        /// </summary>
        public DetectGroup DetectGroup => AskObjectAction.GetDetectGroup();

        public ICommand InformationCommand { get; private set; }
    }
}
