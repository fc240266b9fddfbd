using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.UcpRegistration.Services;
using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Agreements;

namespace NorveVia.Kis.UI.Ucp.Chat.Services
{
	/// <summary>
	/// Контекст для обработки регистрации galaxy, аккаунтов додуел и подключения nagg. Сценарий работает с авторизованной сессией
	/// и с получением HwId
	/// </summary>
	public sealed class UcpActivationContext : UcpConnectionContextWithCommandController<IUcpCommandController>
	{
		/// <inheritdoc />
		public UcpActivationContext(
			ProductType productType,
			OpenUrlService openUrlService,
			ProductUrlProvider productUrlProvider,
			UcpClientFacade ucpClientFacade,
			IUcpCommandController commandController,
			EmailViewModel emailViewModel,
			AgreementsManager agreementsManager)
			: base(productType, openUrlService, productUrlProvider, ucpClientFacade, commandController, emailViewModel, agreementsManager)
		{
		}
	}
}
