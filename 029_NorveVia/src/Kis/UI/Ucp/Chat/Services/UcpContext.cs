/*
 * Holds the services shared by the chat registration steps: product type, URL opening, product
 * URLs, client facade, command controller, email view model and agreements manager. The
 * constructor checks all six service arguments for null before storing any of them, so a
 * constructed context starts with every service set. Apart from EmailViewModel, every property is
 * read-only.
 */
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.UcpRegistration.Services;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Ucp.Chat.Services
{
    public abstract class UcpContext
    {
        protected UcpContext(
            ProductType productType,
            OpenUrlService openUrlService,
            ProductUrlProvider productUrlProvider,
            UcpClientFacade ucpClientFacade,
            IUcpCommandController commandController,
            EmailViewModel emailViewModel,
            AgreementsManager agreementsManager)
        {
            openUrlService.ArgumentIsNotNull(nameof(openUrlService));
            productUrlProvider.ArgumentIsNotNull(nameof(productUrlProvider));
            ucpClientFacade.ArgumentIsNotNull(nameof(ucpClientFacade));
            commandController.ArgumentIsNotNull(nameof(commandController));
            emailViewModel.ArgumentIsNotNull(nameof(emailViewModel));
            agreementsManager.ArgumentIsNotNull(nameof(agreementsManager));

            ProductType = productType;
            OpenUrlService = openUrlService;
            ProductUrlProvider = productUrlProvider;
            UcpClientFacade = ucpClientFacade;
            CommandController = commandController;
            EmailViewModel = emailViewModel;
            AgreementsManager = agreementsManager;
        }

        public NorveVia.Platform.UI.Shell.Services.ProductType ProductType { get; }
        public OpenUrlService OpenUrlService { get; }
        public ProductUrlProvider ProductUrlProvider { get; }
        public UcpClientFacade UcpClientFacade { get; }
        public IUcpCommandController CommandController { get; }
        /// <summary>
        /// Unlike the other properties it has a public setter, so code holding the context can
        /// replace the instance later, and the setter does no null check.
        /// </summary>
        public EmailViewModel EmailViewModel { get; set; }
        public AgreementsManager AgreementsManager { get; }
    }
}
