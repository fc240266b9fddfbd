/*
 * Ask-object alert view model that adds a threat information link to what the base class provides.
 * Severity is not stored. Each read recomputes it from the current ask-object action, treated as a
 * process-action alert.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Alerts;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Alerts.ViewModel;
using NorveVia.UI.Platform.Services.Threats;
using System;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Alerts.ViewModel.Hips
{
    public sealed class HipsOasAlertViewModel : AskObjectAlertViewModelBase
    {
        public HipsOasAlertViewModel(IParameterizedAlertContext<Platform.NativeInterop.Structs.AskObjectAction> parameterizedAlertContext,
            InformationCommandFactory informationCommandFactory, OpenUrlInDefaultBrowser openUrlInDefaultBrowser, Func<IThreatUrlProvider> productUrlProvider, ThreatsOperations threatsOperations)
            : base(parameterizedAlertContext, openUrlInDefaultBrowser, productUrlProvider, threatsOperations)
        {
            Guard.ArgumentIsNotNull(parameterizedAlertContext, "parameterizedAlertContext");
            Guard.ArgumentIsNotNull(informationCommandFactory, "informationCommandFactory");

            // Both this view model and the current action are passed to the factory to build the
            // threat link command.
            InformationCommand = informationCommandFactory.GetVirusListThreatLinkCommand(this, base.AskObjectAction);
        }

        public override AlertSeverity Severity
        {
            get { return AskObjectActionExtensions.GetAlertSeverity(base.AskObjectAction, AskObjectActionAlertType.ProcessAction); }
        }

        public ICommand InformationCommand { get; private set; }
    }
}
