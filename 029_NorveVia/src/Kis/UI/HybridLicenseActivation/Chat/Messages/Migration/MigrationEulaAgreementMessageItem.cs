/*
 * Chat message that asks the user to accept the license agreement during a migration. The
 * constructor asks the handler once whether the migration can be rejected. It then creates the
 * plain EULA for the DowngradeTrialToFree scenario and the GDPR EULA for any other scenario,
 * passing itself as the object the agreement calls back into. The cached CanRejectMigration flag
 * drives exit handling, the cancel confirmation and the reject command. Acceptance reaches
 * Handler.Accept both from the agreement and from continuing the scenario.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.Chat.ViewModel;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.CommandHandlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Migration
{
    [UiEventStatistics]
    public sealed class MigrationEulaAgreementMessageItem :
        LicenseActivationMigrationMessageItem<IHybridActivationAgreementAcceptanceHandler>,
        IRejectableAgreementAcceptanceCommandsHandler
    {
        public MigrationEulaAgreementMessageItem(
            IHybridActivationAgreementAcceptanceHandler handler,
            IWizardViewModel wizardViewModel,
            Func<IProductNameForTierProvider> productNameProvider,
            AgreementFactory agreementFactory)
            : base(handler, wizardViewModel, productNameProvider)
        {
            Guard.ArgumentIsNotNull(agreementFactory);

            // Read once here. OnExit, GetConfirmationObject and CanReject all use this cached
            // value instead of asking the handler again.
            CanRejectMigration = Handler.CanRejectMigration();

            Tracer.TraceInformation($"Can reject: {CanRejectMigration}");

            EulaAgreement = ActivationScenario == ActivationScenarioType.DowngradeTrialToFree
                ? agreementFactory.CreateEula(this, TargetProductName)
                : agreementFactory.CreateGdprEula(this, TargetProductName);
        }

        public EulaAgreementViewModel EulaAgreement { get; }

        public override bool ShouldConfirmExit => true;

        public override bool ShouldConfirmCancel => true;

        /// <summary>
        /// The init accessor lets an object initializer overwrite the value that the constructor
        /// read from the handler.
        /// </summary>
        public bool CanRejectMigration { get; init; }

        /// <summary>
        /// When rejection is allowed, leaving the message rejects the migration in the handler and
        /// returns Custom instead of the base exit behaviour. Otherwise the base class decides.
        /// </summary>
        public override ExitBehaviour OnExit(bool isOnWindowClose)
        {
            if (CanRejectMigration)
            {
                Tracer.TraceInformation("Handler.RejectMigration() on exit");
                Handler.RejectMigration();
                return ExitBehaviour.Custom;
            }

            return base.OnExit(isOnWindowClose);
        }

        /// <summary>
        /// Continuing the scenario counts as accepting the agreement and calls the same handler
        /// method as Accept.
        /// </summary>
        public override void OnContinueScenario()
        {
            Tracer.TraceInformation("Handler.Continue on continue scenario");
            Handler.Accept();
        }

        public void Accept()
        {
            Tracer.TraceInformation("Handler.Accept()");
            Handler.Accept();
        }

        public bool GetAgreementPath([MaybeNullWhen(false)] out string agreementPath) => 
            Handler.GetAgreementPath(out agreementPath);

        /// <summary>
        /// Chooses the confirmation shown on cancel. It is CancelDowngradeTrialToFree for the
        /// downgrade scenario, CancelMigration for any other scenario, and the base object when
        /// rejection is not allowed.
        /// </summary>
        public override ChatConfirmationObject GetConfirmationObject()
        {
            return CanRejectMigration 
                ? ActivationScenario == ActivationScenarioType.DowngradeTrialToFree
                    ? new ChatConfirmationObject(ConfirmationType.CancelDowngradeTrialToFree)
                    : new ChatConfirmationObject(ConfirmationType.CancelMigration) 
                : base.GetConfirmationObject();
        }

        bool IAgreementAcceptanceCommandsHandler.CanBack() => Handler.CanBack();

        bool IRejectableAgreementAcceptanceCommandsHandler.CanReject() => CanRejectMigration;

        /// <summary>
        /// Reject goes through the base Cancel path, not through Handler.RejectMigration directly.
        /// </summary>
        void IRejectableAgreementAcceptanceCommandsHandler.Reject() => Cancel();
    }
}
