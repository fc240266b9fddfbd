/*
 * Customizes the UCP chat flow. It supplies the registration scenario, command list, auth form
 * type and agreement type. It receives callbacks for account creation, connection, and
 * registration or login errors.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.UcpRegistration.Services;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.Kis.UI.Ucp.Chat.Customization {
    public interface IUcpChatCustomization {
        UcpRegistrationScenario GetScenario();
        void OnUcpAccountCreated( string login );
        void OnUcpConnected();
        void OnRegistrationUcpError( UcpResultCode error );
        void OnLoginUcpError( UcpResultCode error );

        IReadOnlyList<SupportedCommand> Commands { get; }

        /// <summary>
        /// The only settable member, so the form type can change while the others stay read-only.
        /// </summary>
        UcpAuthFormType AuthFormType { get; set; }

        BrinenoAgreementType BrinenoAgreementType { get; }

        bool IsNeedShowAccountMissed { get; }
    }
}
