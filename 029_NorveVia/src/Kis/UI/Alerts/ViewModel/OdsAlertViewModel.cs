/*
 * Builds the view model for an on-demand scan alert about a detected object, reading everything
 * from the AskObjectAction request held by AskObjectAlertViewModelBase. It takes the threat
 * information link from InformationCommandFactory and decides once, at construction, whether to
 * recommend deleting an incurable object. Severity, incurability and the not-cured reason are
 * computed from the request on each read. OdsRegularAlertViewModel derives from it.
 */
using NorveVia.Platform.NativeInterop.Enums.Avs;
using NotCuredReason = NorveVia.Platform.NativeInterop.Enums.Avengine.AvEngineReason;
using NorveVia.Platform.NativeInterop.Structs;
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
    public class OdsAlertViewModel : AskObjectAlertViewModelBase
    {
        public OdsAlertViewModel(
            IParameterizedAlertContext<AskObjectAction> parameterizedAlertContext,
            OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
            Func<IThreatUrlProvider> productUrlProvider,
            InformationCommandFactory informationCommandFactory,
            ThreatsOperations threatsOperations)
            : base(parameterizedAlertContext, openUrlInDefaultBrowser, productUrlProvider, threatsOperations)
        {
            Guard.ArgumentIsNotNull(informationCommandFactory);

            // Evaluated only here, so later changes to the request do not update it. The property
            // has a private setter and raises no change notification.
            ShouldShowDeleteIncurableRecomendation = AskObjectAction.ShouldRecommendateToDeleteIncurable();
            InformationCommand = informationCommandFactory.GetVirusListThreatLinkCommand(this, AskObjectAction);
        }

        public ICommand InformationCommand { get; private set; }

        public override AlertSeverity Severity => AskObjectAction.GetAlertSeverity(AskObjectActionAlertType.Ods);

        public bool IsIncurable => AskObjectAction.IsDisinfectionFailed();

        /// <summary>
        /// Unchecked enum cast of the raw reason, so values without a named member stay numeric.
        /// </summary>
        public NotCuredReason NotCuredReason => (NotCuredReason)AskObjectAction.NonCuredReason;

        public bool ShouldShowDeleteIncurableRecomendation { get; private set; }
    }
}
