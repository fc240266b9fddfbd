/*
 * Shows a migration chat message that carries a GDPR/DPDP agreement and controls what happens when
 * the user leaves it. The constructor builds the agreement view model from an adapted handler and
 * the target product name from the base class. It also sets up a lazy flag saying whether the
 * migration can be rejected. That flag drives both the exit confirmation and the exit action: when
 * rejection is allowed, the confirmation offers to cancel migration and exiting rejects it.
 * Otherwise both defer to the base class.
 */
using System;
using NorveVia.UI.Framework.BL.Stores;
using NorveVia.UI.Framework.BL.Stores.Attributes;
using NorveVia.UI.Framework.Interaction.Infrastructure.PublishSubscribe;
using NorveVia.UI.Framework.Interaction.Mvvm.NavigationRegions;
using NorveVia.UI.Framework.Interaction.Mvvm.Prism.PrismSupport;
using NorveVia.Kis.BL.Contracts.Common.ApplicationProperties;
using NorveVia.Kis.BL.Contracts.HybridLicensing;
using NorveVia.Kis.BL.Contracts.HybridLicensing.PublishSubscribe;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.Chat.BL.Adapters;
using NorveVia.Kis.UI.Chat.BL.MessageItem;
using NorveVia.Kis.UI.Chat.Common;
using NorveVia.Kis.UI.Chat.Attributes;
using NorveVia.Kis.UI.Chat.Common.Attributes;
using NorveVia.Kis.UI.Chat.MessageItemDescription.CollectableMessages;
using NorveVia.Kis.UI.Chat.ViewModel;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.HybridLicenseActivation.Common.Constants;
using NorveVia.Kis.UI.HybridLicenseActivation.Common.Events.PublishSubscribe;
using NorveVia.Kis.UI.HybridLicenseActivation.Common.HybridLicenseInfo.Core;
using NorveVia.Kis.UI.HybridLicenseActivation.Common.HybridLicenseInfo.Models;
using NorveVia.Kis.UI.HybridLicenseActivation.Common.LicensingLeoExperts.Core;
using NorveVia.Kis.UI.HybridLicenseActivation.Common.LicensingLeoExperts.Models;
using NorveVia.Kis.UI.HybridLicenseActivation.Common.T2CLicenses.Core;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Models;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.Models.Products;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.CommandHandlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.CommandHandlers.Models;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Services.IJA;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Services.Presentation;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Services.Telemetry;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Services.StoreData.LicenseActivationStore;
using NorveVia.Kis.UI.HybridLicenseActivation.Common.Services.Telemetry;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Migration
{
    /// <summary>
    /// The generic argument fixes the type of the inherited Handler, so RejectMigration and
    /// CanRejectMigration can be called on it directly.
    /// </summary>
    public sealed class MigrationDpdpAgreementMessageItem : LicenseActivationMigrationMessageItem<IHybridActivationAgreementAcceptanceHandler>
    {
        public MigrationDpdpAgreementMessageItem(
            IHybridActivationAgreementAcceptanceHandler handler,
            IWizardViewModel wizardViewModel,
            Func<IProductNameForTierProvider> productNameProvider,
            AgreementFactory agreementFactory)
            : base(handler, wizardViewModel, productNameProvider)
        {
            Guard.ArgumentIsNotNull(agreementFactory);

            // CanRejectMigration is not called until OnExit or GetConfirmationObject first reads
            // the flag. The first answer is then kept for the item's lifetime, so both methods see
            // the same value even if the handler's state changes later.
            _canReject = new Lazy<bool>(() => Handler.CanRejectMigration());
            // Handler and TargetProductName are already usable because the base constructor has
            // run before this body.
            GdprDpdpAgreement = agreementFactory.CreateGdprDpdp(GetAdaptedHandler(), TargetProductName);
        }

        public GdprDpdpAgreementViewModel GdprDpdpAgreement { get; }

        /// <summary>
        /// Exit confirmation is always requested; GetConfirmationObject decides which kind.
        /// </summary>
        public override bool ShouldConfirmExit => true;

        private readonly Lazy<bool> _canReject;

        public override ExitBehaviour OnExit(bool isOnWindowClose)
        {
            // Reading the flag here runs CanRejectMigration if the confirmation has not already
            // done so.
            if (_canReject.Value)
            {
                Tracer.TraceInformation("Handler.RejectMigration() on exit");
                Handler.RejectMigration();
                // Custom tells the caller not to apply the default exit, since the rejection has
                // already been started.
                return ExitBehaviour.Custom;
            }

            return base.OnExit(isOnWindowClose);
        }

        public override ChatConfirmationObject GetConfirmationObject()
        {
            // Uses the same cached flag as OnExit, so the prompt matches the action that exiting
            // will take.
            return _canReject.Value
                ? new ChatConfirmationObject(ConfirmationType.CancelMigration)
                : base.GetConfirmationObject();
        }

        private IAgreementAcceptanceCommandsHandler GetAdaptedHandler()
        {
            // Wraps the hybrid activation handler in the command-handler interface the agreement
            // factory expects; a new adapter is made on each call.
            return new AgreementAcceptanceCommandsHandlerAdapterForHybridActivation(Handler);
        }
    }
}
