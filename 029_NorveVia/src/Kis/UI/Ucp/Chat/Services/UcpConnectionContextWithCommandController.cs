using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.UcpRegistration.Services;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Commands;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Ucp.Chat.Services
{
    /// <summary>
    /// Контекст для обработки регистрации galaxy, аккаунтов додуел и подключения nagg. Сценарий работает с контроллером команд
    /// </summary>
    public abstract class UcpConnectionContextWithCommandController<TCommandController> : UcpConnectionContext
        where TCommandController : class, IUcpCommandControllerBase
    {
        /// <inheritdoc />
        protected UcpConnectionContextWithCommandController(ProductType productType,
            OpenUrlService openUrlService,
            ProductUrlProvider productUrlProvider,
            UcpClientFacade ucpClientFacade,
            TCommandController commandController,
            EmailViewModel emailViewModel,
            AgreementsManager agreementsManager)
            : base(productType, openUrlService, productUrlProvider, ucpClientFacade, emailViewModel, agreementsManager)
        {
            // The controller is checked after the base constructor has already validated the
            // shared services. A null controller therefore fails here, and the class constraint on
            // the type parameter is what makes this reference check apply.
            CommandController = Guard.EnsureArgumentIsNotNull(commandController, null, nameof(commandController));
        }

        /// <summary>
        /// Контроллер команд для выполнения команд на сервере
        /// </summary>
        public TCommandController CommandController { get; }
    }
}
