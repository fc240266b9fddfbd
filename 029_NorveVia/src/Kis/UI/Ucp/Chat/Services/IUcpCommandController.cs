/*
 * Extends the base UCP command controller with login, registration, retry, password-recovery and
 * waiting commands for the chat UI.
 */
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.UI.Core.Shared.Ucp;
using System;

namespace NorveVia.Kis.UI.Ucp.Chat.Services {
    public interface IUcpCommandController : IUcpCommandControllerBase {
        void Login( UcpLoginData data );
        void Register( UcpAccountRegistrationData data );
        void RetryLogin( MessageItem requestingMessage );
        void RetryRegister();

        void BeginRegistration( EmailViewModel email );
        void BeginCorporateRegistration();

        void PasswordForgotten();

        /// <summary>
        /// Only the acceptance action is required. The rejection action, requesting message and
        /// bring-to-top flag are optional, defaulting to null, null and false.
        /// </summary>
        void DoActionWithBrinenoAgreementRequest( bool shouldCheckAgreement, Action onAgreementAccepted, Action onAgreementRejected = null, MessageItem requestingMessage = null, bool bringToTop = false );
        void StartWaiting();
    }
}
