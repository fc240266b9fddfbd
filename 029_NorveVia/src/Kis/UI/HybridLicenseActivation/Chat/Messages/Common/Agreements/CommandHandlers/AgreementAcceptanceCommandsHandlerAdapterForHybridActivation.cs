/*
 * Adapts an IHybridActivationAgreementAcceptanceHandler to the IAgreementAcceptanceCommandsHandler
 * interface that the agreement view models use, forwarding every call unchanged to the wrapped
 * handler.
 */
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using System.Diagnostics.CodeAnalysis;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages.Common.Agreements.CommandHandlers
{
    internal sealed class AgreementAcceptanceCommandsHandlerAdapterForHybridActivation : IAgreementAcceptanceCommandsHandler
    {
        private readonly IHybridActivationAgreementAcceptanceHandler _internalHandler;

        public AgreementAcceptanceCommandsHandlerAdapterForHybridActivation(IHybridActivationAgreementAcceptanceHandler internalHandler)
        {
            _internalHandler = internalHandler;
        }

        public void Back()
        {
            _internalHandler.Back();
        }

        public bool CanBack()
        {
            return _internalHandler.CanBack();
        }

        /// <summary>
        /// Returns the wrapped handler's result as is. Per the MaybeNullWhen annotation,
        /// agreementPath may be null when it returns false.
        /// </summary>
        public bool GetAgreementPath(
            [MaybeNullWhen(false)] out string agreementPath)
        {
            return _internalHandler.GetAgreementPath(out agreementPath);
        }

        public void Accept()
        {
            _internalHandler.Accept();
        }
    }
}
