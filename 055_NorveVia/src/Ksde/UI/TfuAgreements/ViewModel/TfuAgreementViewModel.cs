/*
 * A wizard page for one agreement type that shows its text and offers Accept, Decline and Back.
 * Accept records the agreement with the controller and advances, going through a confirmation
 * request first for types outside a fixed list. Decline advances without recording anything, with
 * a warning first when an earlier version was accepted; whether it is enabled is fixed at
 * construction. Closing the window acts as Decline when declining is allowed.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using NorveVia.Ksde.UI.EULA.ViewModel;
using NorveVia.Ksde.UI.Extensions;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Agreements.TfuWizard;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Ksde.UI.TfuAgreements.ViewModel
{
    public sealed class TfuAgreementViewModel : TfuAgreementViewModelBase
    {
        private readonly bool _isPreviousVersionAccepted;
        private readonly Lazy<string> _agreementText;

        public TfuAgreementViewModel(
            ITfuWizardController controller,
            AgreementsManager agreementsManager,
            AgreementType type)
            : base(controller)
        {
            Guard.ArgumentIsNotNull(controller);
            Guard.ArgumentIsNotNull(agreementsManager);

            AgreementType = type;
            // The text is fetched on the first read of AgreementText, not while the page is
            // constructed.
            this._agreementText = new Lazy<string>(() => agreementsManager.GetAgreementText(type));
            _isPreviousVersionAccepted = agreementsManager.IsPreviousAgreementVersionAccepted(AgreementType);
            Tracer.TraceInformation($"Agreement {AgreementType} info: " +
                                    $"{nameof(_isPreviousVersionAccepted)}={_isPreviousVersionAccepted}");

            ConfirmationRequest = new ConfirmationRequest();
            AcceptCommand = new DelegateCommand(
                () =>
                {
                    // For Eula, PrivacyPolicy, Ksn and Marketing, acceptance is immediate; any
                    // other type needs a confirmation before the agreement is recorded.
                    if (!ShouldConfirmAcceptance)
                    {
                        controller.AcceptAgreement(AgreementType);
                        controller.Continue();
                    }
                    else
                    {
                        ConfirmationRequest.Raise(
                            () =>
                            {
                                // Recording happens before Continue, so the agreement is in the
                                // accepted set by the time the wizard may reach its last page.
                                controller.AcceptAgreement(AgreementType);
                                controller.Continue();
                            },
                            null);
                    }
                });

            // Evaluated once; later changes in the agreements manager do not re-enable or disable
            // Decline.
            var canBeDeclined = agreementsManager.CanBeDeclined(AgreementType);
            DeclineCommand = new DelegateCommand(
                () =>
                {
                    // Declining never records the agreement; the warning only applies when the
                    // user would keep working under an earlier accepted version.
                    if (_isPreviousVersionAccepted)
                    {
                        DeclineAgreementConfirmationRequest.Raise(
                            () => controller.Continue(),
                            null);
                    }
                    else
                    {
                        controller.Continue();
                    }
                },
                () => canBeDeclined);

            // Back is disabled while the controller reports the first page, since Rollback is only
            // valid from the second page onward.
            BackCommand = new DelegateCommand(controller.Rollback, () => !controller.IsFirstPage);
        }

        public AgreementType AgreementType { get; }

        public string AgreementText => _agreementText.Value;

        public ConfirmationRequest ConfirmationRequest { get; }

        public ConfirmationRequest DeclineAgreementConfirmationRequest { get; } = new ConfirmationRequest();

        public ICommand AcceptCommand { get; }

        public ICommand DeclineCommand { get; }

        public ICommand BackCommand { get; }

        /// <summary>
        /// Mirrors the canBeDeclined value captured by DeclineCommand's can-execute check.
        /// </summary>
        public bool CanBeDeclined => DeclineCommand.CanExecute(null);

        public override void OnWizardClosing(CancelEventArgs args)
        {
            // When the agreement cannot be declined, args is left as it is, so this page does not
            // stop the close.
            if (CanBeDeclined)
            {
                args.Cancel = true;
                DeclineCommand.Execute(null);
            }
        }

        /// <summary>
        /// Example: Eula maps to false and is accepted directly, while PureVpnStatement falls to
        /// the default arm and needs confirmation.
        /// </summary>
        private bool ShouldConfirmAcceptance =>
            AgreementType switch
            {
                AgreementType.Eula or AgreementType.PrivacyPolicy or AgreementType.Ksn or AgreementType.Marketing => false,
                _ => true,
            };
    }
}
