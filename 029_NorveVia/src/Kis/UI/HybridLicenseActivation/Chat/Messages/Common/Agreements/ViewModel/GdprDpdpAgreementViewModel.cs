/*
 * Data processing agreement screen with no extra checks: it keeps the base's always-true
 * CanAccept, accepting simply forwards to the handler, and the displayed text comes from the
 * handler's path.
 */
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.CommandHandlers;
using NorveVia.UI.Core.Agreements;
using JetBrains.Annotations;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.ViewModel
{
    public sealed class GdprDpdpAgreementViewModel : BaseAgreementViewModel
    {
        public GdprDpdpAgreementViewModel(
            IAgreementAcceptanceCommandsHandler handler,
            string productName) : base(handler, productName)
        {
        }

        public override AgreementType AgreementType => AgreementType.Dpdp;

        protected override void Accept()
        {
            Handler.Accept();
        }
    }
}
