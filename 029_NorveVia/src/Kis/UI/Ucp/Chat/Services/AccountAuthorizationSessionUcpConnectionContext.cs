using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.UcpRegistration.Services;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Views.PasswordProtection.ViewModel;

namespace NorveVia.Kis.UI.Ucp.Chat.Services
{
    /// <summary>
    /// Контекст для обработки регистрации galaxy, аккаунтов додуел и подключения nagg. Сценарий работает с авторизованной сессией
    /// и с получением HwId
    /// </summary>
    public sealed class AccountAuthorizationSessionUcpConnectionContext : UcpConnectionContext
    {
        /// <inheritdoc />
        public AccountAuthorizationSessionUcpConnectionContext(
            ProductType productType,
            OpenUrlService openUrlService,
            ProductUrlProvider productUrlProvider,
            UcpClientFacade ucpClientFacade,
            EmailViewModel emailViewModel,
            NewPasswordViewModel newPasswordViewModel,
            AgreementsManager agreementsManager)
            : base(productType, openUrlService, productUrlProvider, ucpClientFacade, emailViewModel, agreementsManager)
        {
        }
    }
}
