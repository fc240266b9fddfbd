/*
 * Declares one call that asks for a Brineno agreement on behalf of a chat message and hands each
 * possible outcome back through its own callback.
 */
using System;
using NorveVia.Kis.UI.Chat.Services;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Platform.NativeInterop.Eka.Bl;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Services
{
    public interface IActivationCommandController
    {
        /// <summary>
        /// Accept, reject, back and cancel each get a separate callback, so the caller decides what
        /// follows each outcome.
        /// </summary>
        void RequestBrinenoAgreement(
            MessageItem requestingMessage,
            BrinenoAgreementType brinenoAgreementType,
            string customAgreementPath,
            uint tierId, 
            FeatureSet featureSet,
            Action onAccept, 
            Action onReject, 
            Action onBack, 
            Action onCancel,
            IConfirmChatInterrupt confirmChatInterrupt);
    }
}
