/*
 * Chat message for the Ksn agreement step of a migration, which the user may accept or skip. The
 * constructor builds the GDPR Ksn agreement view model with this object as its command handler.
 * Accept, Skip, Back and GetAgreementPath requests from that view model are forwarded to Handler,
 * with trace lines. Closing the window is handled as a skip.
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
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Migration
{
    [UiEventStatistics]
    public sealed class MigrationKsnAgreementMessageItem :
        LicenseActivationMigrationMessageItem<IHybridActivationSkippableAgreementAcceptanceHandler>,
        ISkippableAgreementAcceptanceCommandsHandler
    {
        public MigrationKsnAgreementMessageItem(
            IHybridActivationSkippableAgreementAcceptanceHandler handler,
            IWizardViewModel wizardViewModel,
            Func<IProductNameForTierProvider> productNameProvider,
            AgreementFactory agreementFactory)
            : base(handler, wizardViewModel, productNameProvider)
        {
            Guard.ArgumentIsNotNull(agreementFactory);

            // Passing this routes the agreement's commands to the members below, and
            // TargetProductName comes from the base class.
            GdprAgreement = agreementFactory.CreateGdprKsn(this, TargetProductName);
        }

        public GdprKsnAgreementViewModel GdprAgreement { get; }

        public void Accept()
        {
            Tracer.TraceInformation("Handler.Accept()");
            Handler.Accept();
        }

        public void Skip()
        {
            // Asserts that Handler.CanSkip holds before Handler.Skip is called, using the same
            // check as OnWindowClose.
            Guard.Assert(Handler.CanSkip(), $"{nameof(Handler)}.{nameof(Handler.CanSkip)}()");

            Tracer.TraceInformation("Handler.Skip()");
            Handler.Skip();
        }

        /// <summary>
        /// CanBack and Back are explicit interface members, so they are reachable only through the
        /// agreement command interface.
        /// </summary>
        bool IAgreementAcceptanceCommandsHandler.CanBack() => Handler.CanBack();

        void IAgreementAcceptanceCommandsHandler.Back()
        {
            Tracer.TraceInformation("Handler.Back()");
            Handler.Back();
        }

        public bool GetAgreementPath([MaybeNullWhen(false)] out string agreementPath) => Handler.GetAgreementPath(out agreementPath);

        /// <summary>
        /// Closing the window skips the agreement under the same CanSkip assertion and returns
        /// false, whereas the in-progress messages return true.
        /// </summary>
        public override bool OnWindowClose()
        {
            Guard.Assert(Handler.CanSkip(), $"{nameof(Handler)}.{nameof(Handler.CanSkip)}()");

            Tracer.TraceInformation("Handler.Skip() on window close");
            Handler.Skip();

            return false;
        }
    }
}
