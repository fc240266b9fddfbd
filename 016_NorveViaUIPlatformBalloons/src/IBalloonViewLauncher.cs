using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Platform.Hosting;
using NorveVia.UI.Platform.Navigation;
using NorveVia.UI.Platform.Navigation.Consts;
using NorveVia.UI.Platform.Navigation.Impl.DataStorages;
using NorveVia.UI.Platform.Services.HostWindow;

namespace NorveVia.UI.Platform.Balloons
{
	/// <summary>
	/// Запуск вьюшек, связанных с нотификациями
	/// </summary>
	public interface IBalloonViewLauncher
	{
		/// <summary>
		/// Показать настройки для нотификаций
		/// </summary>
		void ShowNotificationsSettings();
	}
}
