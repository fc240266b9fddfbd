/*
 * Supplies the activation-code chat message with a back command that exists only for activations
 * started from the store. Every dependency goes unchanged to ActivationCodeBaseMessage, and the
 * only behaviour added here is a choice made once at construction: BackCommand either returns a
 * command that calls Handler.Back() or returns null.
 */
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.BL.Contracts.Telemetry.Events.VsCloudPartnerStatistics;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.Ipm.ApplicationActions.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Platform.BL.Contracts.SingleSignOn;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.HtmlConverter;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Uikit;
using NorveVia.Kis.BL.Contracts.Activation;
using NorveVia.Kis.UI.Common.Services.Purchase;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    [UiEventStatistics]
    public class ActivationCodeMessage : ActivationCodeBaseMessage
    {
        /// <summary>
        /// Set at most once, in the constructor, and stays null when ActivationFlags lacks
        /// ActivationFromStore.
        /// </summary>
        private ICommand _backCommand;

        public ActivationCodeMessage(
            IHybridActivationWaitingForActivationCodeHandler handler,
            IWizardViewModel wizardViewModel,
            IPurchaseUrlProvider purchaseUrlProvider,
            IOpenUrlService openUrlService,
            IPartnerSignOnManager partnerSignOnManager,
            ProductUrlProvider productUrlProvider,
            IRebrandingParameters rebrandingParameters,
            ProductEnvironment productEnvironment,
            IActivationCodeClassifier codeClassifier,
            PurchaseButtonFactory purchaseButtonFactory,
            PurchaseScenario purchaseScenario,
            PurchaseScenarioHolder purchaseScenarioHolder,
            ValidatorsFactory validatorsFactory)
            : base(
            handler,
            wizardViewModel,
            purchaseUrlProvider,
            openUrlService,
            partnerSignOnManager,
            productUrlProvider,
            rebrandingParameters,
            productEnvironment,
            codeClassifier,
            purchaseButtonFactory,
            purchaseScenario,
            purchaseScenarioHolder,
            validatorsFactory)
        {
            // Checked after the base constructor has run, so ActivationFlags and Handler come from
            // the base class. With any other flags the back command is never created.
            if (ActivationFlags.HasFlag(ActivationFlags.ActivationFromStore))
            {
                _backCommand = new DelegateCommand(() => Handler.Back());
            }
        }

        /// <summary>
        /// Returns the field as is, so callers get null unless the activation came from the store.
        /// The command is not rebuilt if the flags change later.
        /// </summary>
        public override ICommand BackCommand => _backCommand;
    }
}
