/*
 * Shows the step asking the user to confirm connecting to an account, identified by a masked
 * email. The constructor reads the masked email and the confirmation reason from the handler once,
 * and builds a purchase button. It also creates three commands, each forwarding to one handler
 * call. Connecting first accepts the licensing agreement when the handler reports that the
 * disclaimer was shown.
 */
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.Ipm.ApplicationActions.Services;
using NorveVia.Kis.UI.LicenseActivation.ViewModel;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages
{
    [UiEventStatistics]
    public sealed class ConfirmAccountMessageItem : LicenseActivationMessageItem<IHybridActivationConfirmUserAccountHandler>
    {
        public ConfirmAccountMessageItem(
            IHybridActivationConfirmUserAccountHandler handler,
            IWizardViewModel wizardViewModel,
            AgreementsManager agreementsManager,
            PurchaseButtonFactory purchaseButtonFactory) : base(handler, wizardViewModel)
        {
            // Both dependencies are checked before use, because `Connect` captures
            // `agreementsManager` and the purchase button is built from `purchaseButtonFactory`.
            Guard.ArgumentIsNotNull(agreementsManager);
            Guard.ArgumentIsNotNull(purchaseButtonFactory);
            // Success of `GetMaskedEmail` is asserted, while the result of `GetConfirmationReason`
            // on the next line is not checked.
            Guard.Assert(Handler.GetMaskedEmail(out _maskedEmail));
            Handler.GetConfirmationReason(out _confirmationReason);
            Tracer.TraceInformation($"Confirm connect to account {_maskedEmail}. ConfirmationReason: {ConfirmationReason}");
            // The button is created with an empty purchase scenario and tagged with this runtime
            // type's name.
            PurchaseButton = purchaseButtonFactory.CreateButtonFromActivationWizard<PurchaseButtonViewModel>(GetType().Name, EmptyPurchaseScenario.Instance);
            ConnectCommand = new DelegateCommand(() =>
            {
                // The agreement is accepted synchronously before `Connect`, so the acceptance is
                // already recorded when the handler connects.
                if (Handler.ShouldShowBrinenoLiteDisclaimer(out _))
                {
                    Tracer.TraceInformation("Accepting MyDaldario agreement due to shown disclaimer");
                    agreementsManager.AcceptAgreementSync(AgreementType.MyDaldarioLicensing);
                }

                Tracer.TraceInformation("Handler.Connect()");
                Handler.Connect();
            });
            NewActivationCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Handler.NewActivation()");
                Handler.NewActivation();
            });
            SwitchAccountCommand = new DelegateCommand(() =>
            {
                Tracer.TraceInformation("Handler.SwitchUser");
                Handler.SwitchUser();
            });
        }

        public string MaskedEmail => _maskedEmail;

        public UserAccountConfirmationReason ConfirmationReason => _confirmationReason;

        public PurchaseButtonViewModel PurchaseButton { get; }

        public ICommand ConnectCommand { get; }

        public ICommand NewActivationCommand { get; }

        public ICommand SwitchAccountCommand { get; }

        /// <summary>
        /// Exit asks for confirmation only for the None and BrinenoUnauthorized reasons. Any other
        /// reason exits without asking.
        /// </summary>
        public override bool ShouldConfirmExit => ConfirmationReason.In(UserAccountConfirmationReason.None, UserAccountConfirmationReason.BrinenoUnauthorized);

        /// <summary>
        /// Both fields are read once in the constructor, so later changes in the handler are not
        /// reflected in `MaskedEmail` or `ConfirmationReason`.
        /// </summary>
        private readonly string _maskedEmail;
        private readonly UserAccountConfirmationReason _confirmationReason;
    }
}
