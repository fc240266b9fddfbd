/*
 * Presents an antimalware detection prompt built on AskObjectAlertViewModelBase, which receives
 * the context, the URL opener, the URL provider factory and the threat operations. This class adds
 * a help-link command and reads further values from the AskObjectAction the base exposes: the
 * severity for the antimalware alert type, whether disinfection failed, the not-cured reason, and
 * whether to recommend deleting an object that could not be cured.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    using System;
    using System.Windows.Input;
    using NorveVia.Platform.NativeInterop.Enums.Avs;
    using NotCuredReason = NorveVia.Platform.NativeInterop.Enums.Avengine.AvEngineReason;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Platform.Services;
    using NorveVia.UI.Platform.Services.Alerts;
    using NorveVia.UI.Platform.Services.Alerts.Services;
    using NorveVia.UI.Platform.Services.Alerts.ViewModel;
    using NorveVia.UI.Platform.Services.Threats;

    public sealed class AvsAlertViewModel : AskObjectAlertViewModelBase
    {
        public AvsAlertViewModel(
            IParameterizedAlertContext<AskObjectAction> parameterizedAlertContext,
            OpenUrlInDefaultBrowser openUrlInDefaultBrowser,
            Func<IThreatUrlProvider> productUrlProvider,
            ThreatsOperations threatsOperations,
            InformationCommandFactory informationCommandFactory)
            : base(parameterizedAlertContext, openUrlInDefaultBrowser, productUrlProvider, threatsOperations)
        {
            Guard.ArgumentIsNotNull(informationCommandFactory, nameof(informationCommandFactory));

            // The delete recommendation is captured once, at construction. IsIncurable and
            // NotCuredReason are instead read again from AskObjectAction on every access.
            ShouldShowDeleteIncurableRecomendation = AskObjectAction.ShouldRecommendateToDeleteIncurable();
            ShowMoreInfoCommand = informationCommandFactory.GetHelpAvsMalwareCryptojackingDetectedAlertLinkCommand();
        }

        public override AlertSeverity Severity => AskObjectAction.GetAlertSeverity(AskObjectActionAlertType.Antimalware);

        public ICommand ShowMoreInfoCommand { get; private set; }

        public bool IsIncurable => AskObjectAction.IsDisinfectionFailed();

        /// <summary>
        /// NonCuredReason is cast to the engine reason enum, which the using directive aliases as
        /// NotCuredReason.
        /// </summary>
        public NotCuredReason NotCuredReason => (NotCuredReason)AskObjectAction.NonCuredReason;

        public bool ShouldShowDeleteIncurableRecomendation { get; private set; }
    }
}
