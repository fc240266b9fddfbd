using NorveVia.Kis.UI.UcpRegistration.Services.TwoFactor;
using NorveVia.UI.Core.Shared.Ucp.Services;
using NorveVia.UI.Core.Shared.Ucp.Services.AccountAuthorizationSession;

namespace NorveVia.Kis.UI.Ucp.Chat.Services
{
    /// <summary>
    /// Makes the UCP session services and connection contexts of one chat sub-logic.
    /// </summary>
    internal interface IUcpServicesFactory : IUcpServicesFactoryBase
    {
        UcpLoginService CreateLoginService(IUcpLoginSessionCallback callback);

        UcpRegistrationService CreateRegistrationService(IUcpRegistrationSessionCallback callback);

        UcpAccountExistenceCheckerService CreateAccountExistenceCheckerService(IUcpAccountExistenceCheckerSessionCallback callback, string email);

        AccountAuthorizationSessionService CreateAccountAuthorizationSessionService(IUcpAccountAuthorizationSessionHandler handler);

        UcpActivationContext CreateActivationContext(IUcpCommandController commandController);

        UcpRegistrationContext CreateRegistrationContext(IUcpCommandController commandController);
    }
}
