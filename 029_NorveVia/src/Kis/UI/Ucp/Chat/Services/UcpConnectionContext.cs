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
    /// Контекст для обработки регистрации galaxy, аккаунтов додуел и подключения nagg
    /// </summary>
    public abstract class UcpConnectionContext
    {
        /// <summary>
        /// Базовый конструктор
        /// </summary>
        protected UcpConnectionContext(ProductType productType,
            OpenUrlService openUrlService,
            ProductUrlProvider productUrlProvider,
            UcpClientFacade ucpClientFacade,
            EmailViewModel emailViewModel,
            AgreementsManager agreementsManager)
        {
            // Only the value-type product type is taken without a check. Every service reference
            // is guarded, so a context that exists always holds non-null services, and scenarios
            // reading these properties need no null checks of their own.
            ProductType = productType;
            OpenUrlService = Guard.EnsureArgumentIsNotNull(openUrlService, null, nameof(openUrlService));
            ProductUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider, null, nameof(productUrlProvider));
            UcpClientFacade = Guard.EnsureArgumentIsNotNull(ucpClientFacade, null, nameof(ucpClientFacade));
            // The email view model has a public setter, so a later assignment can replace it. That
            // assignment goes through no guard, and only this constructor check keeps it non-null
            // at creation.
            EmailViewModel = Guard.EnsureArgumentIsNotNull(emailViewModel, null, nameof(emailViewModel));
            AgreementsManager = Guard.EnsureArgumentIsNotNull(agreementsManager, null, nameof(agreementsManager));
        }

        /// <summary>
        /// Тип продукта запросившего подключение
        /// </summary>
        public ProductType ProductType { get; }

        /// <summary>
        /// Сервис для работы с урлами
        /// </summary>
        public OpenUrlService OpenUrlService { get; }

        /// <summary>
        /// Сервис, хранящий все урлы необходимые для работы сценариев регистрации аккаунтов
        /// </summary>
        public ProductUrlProvider ProductUrlProvider { get; }

        /// <summary>
        /// Фасад для взаимодействия с медэушкой
        /// </summary>
        public UcpClientFacade UcpClientFacade { get; }

        /// <summary>
        /// Вью-модель для работы с email
        /// </summary>
        public EmailViewModel EmailViewModel { get; set; }

        /// <summary>
        /// Менеджер соглашений
        /// </summary>
        public AgreementsManager AgreementsManager { get; }
    }
}
