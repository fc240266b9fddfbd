/*
 * A wizard page that offers the Ksn and Marketing agreements together, each with a check box, and
 * records the checked ones before moving on. At construction it reads, for each agreement, whether
 * it changed and whether an earlier version was accepted. Both Continue and closing the window go
 * through DoOrShowDeclineConfirmation. That method raises a confirmation request instead of acting
 * directly when a cleared check box would leave a previously accepted agreement on its old
 * version. Continue records the checked, changed agreements with the controller and then advances
 * the wizard.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using NorveVia.Ksde.UI.EULA.ViewModel;
using NorveVia.Ksde.UI.Extensions;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.ViewNavigation;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Agreements.TfuWizard;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.TfuAgreements.ViewModel
{
    public sealed class TfuAdditionalAgreementsPageViewModel : TfuAgreementViewModelBase
    {
        /// <summary>
        /// Read once in the constructor; together with the check box state they decide whether a
        /// decline warning is needed.
        /// </summary>
        private readonly bool _isPreviousVersionKsnAccepted;
        private readonly bool _isPreviousVersionMarketingAccepted;
        private readonly ITfuWizardController _controller;

        public TfuAdditionalAgreementsPageViewModel(
            ITfuWizardController controller,
            AgreementsManager agreementsManager,
            ViewLauncher viewLauncher)
            : base(controller)
        {
            _controller = Guard.EnsureArgumentIsNotNull(controller);
            Guard.ArgumentIsNotNull(agreementsManager);
            Guard.ArgumentIsNotNull(viewLauncher);

            _isPreviousVersionKsnAccepted = agreementsManager.IsPreviousAgreementVersionAccepted(AgreementType.Ksn);
            _isPreviousVersionMarketingAccepted =
                agreementsManager.IsPreviousAgreementVersionAccepted(AgreementType.Marketing);

            // With TfuAgreementsViewModel as controller this is true only when the type is in its
            // list of changed agreements; a false value hides the choice and keeps that agreement
            // out of Continue.
            ShouldAcceptKsnAgreement = controller.IsAgreementChanged(AgreementType.Ksn);
            ShouldAcceptMarketingAgreement = controller.IsAgreementChanged(AgreementType.Marketing);

            Tracer.TraceInformation(
                $"Additional agreements info: " +
                $"{nameof(ShouldAcceptKsnAgreement)}={ShouldAcceptKsnAgreement}, " +
                $"{nameof(_isPreviousVersionKsnAccepted)}={_isPreviousVersionKsnAccepted}, " +
                $"{nameof(ShouldAcceptMarketingAgreement)}={ShouldAcceptMarketingAgreement}, " +
                $"{nameof(_isPreviousVersionMarketingAccepted)}={_isPreviousVersionMarketingAccepted}");

            // The controller is captured here, so the command works even though the stored
            // _controller field is a separate copy of the same argument.
            ContinueCommand = new DelegateCommand(
                () => DoOrShowDeclineConfirmation(() => Continue(controller)));
            ShowKsnAgreementCommand = new DelegateCommand(
                () => viewLauncher.ShowAgreement(
                    AgreementDialogType.DaldarioSecurityNetwork,
                    agreementsManager.GetAgreementText(AgreementType.Ksn)));
            ShowMarketingAgreementCommand = new DelegateCommand(
                () => viewLauncher.ShowAgreement(
                    AgreementDialogType.MarketingsAgreement,
                    agreementsManager.GetAgreementText(AgreementType.Marketing)));
        }

        public ICommand ContinueCommand { get; }

        public ICommand ShowKsnAgreementCommand { get; }

        public bool ShouldAcceptKsnAgreement { get; }

        /// <summary>
        /// Starts checked, so a user who changes nothing accepts the agreement; clearing it is the
        /// opt-out that can trigger the decline warning.
        /// </summary>
        public bool IsKsnAgreementAccepted { get; set; } = true;

        public ICommand ShowMarketingAgreementCommand { get; }

        public bool ShouldAcceptMarketingAgreement { get; }

        public bool IsMarketingAgreementAccepted { get; set; } = true;

        public ConfirmationRequest DeclineAgreementConfirmationRequest { get; } = new ConfirmationRequest();

        /// <summary>
        /// Closing the window is turned into a step forward: the close is cancelled and the wizard
        /// advances without recording any acceptance, whatever the check boxes hold, after the same
        /// warning check as Continue.
        /// </summary>
        public override void OnWizardClosing(CancelEventArgs args)
        {
            args.Cancel = true;
            DoOrShowDeclineConfirmation(_controller.Continue);
        }

        /// <summary>
        /// Example: Ksn changed (true), an earlier version accepted (true) and the box cleared
        /// (IsKsnAgreementAccepted false) gives true, so a warning is needed; with no earlier
        /// acceptance it stays false and no warning appears.
        /// </summary>
        private bool ProductWillWorkUnderOldKsnAgreement =>
            ShouldAcceptKsnAgreement && _isPreviousVersionKsnAccepted && !IsKsnAgreementAccepted;

        private bool ProductWillWorkUnderOldMarketingAgreement =>
            ShouldAcceptMarketingAgreement && _isPreviousVersionMarketingAccepted && !IsMarketingAgreementAccepted;

        private void DoOrShowDeclineConfirmation(Action action)
        {
            // Either agreement alone is enough to route the action through the confirmation
            // request.
            if (ProductWillWorkUnderOldKsnAgreement || ProductWillWorkUnderOldMarketingAgreement)
            {
                Tracer.TraceInformation(
                    $"Warn user about product continue to work under old agreements; " +
                    $"{nameof(ProductWillWorkUnderOldKsnAgreement)}={ProductWillWorkUnderOldKsnAgreement}, " +
                    $"{nameof(ProductWillWorkUnderOldMarketingAgreement)}={ProductWillWorkUnderOldMarketingAgreement}.");

                // The action is handed to the confirmation request as its callback instead of
                // being run here, so advancing depends on that request's handling.
                DeclineAgreementConfirmationRequest.Raise(
                    () => { action(); },
                    null);
            }
            else
            {
                action();
            }
        }

        private void Continue(ITfuWizardController controller)
        {
            // An agreement that did not change is never recorded, even if its box is checked.
            if (ShouldAcceptKsnAgreement && IsKsnAgreementAccepted)
            {
                controller.AcceptAgreement(AgreementType.Ksn);
            }

            if (ShouldAcceptMarketingAgreement && IsMarketingAgreementAccepted)
            {
                controller.AcceptAgreement(AgreementType.Marketing);
            }

            // Advances after both agreements are recorded, so the accepted set is complete before
            // the next page appears.
            controller.Continue();
        }
    }
}
