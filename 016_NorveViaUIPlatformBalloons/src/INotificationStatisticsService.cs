using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.IoC.Injection;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Balloons.Details.ComponentSpecifics;
using NorveVia.UI.Platform.Log;
using NorveVia.UI.Platform.Services.Saas;
using NorveVia.UI.Platform.Services.Saas.Entities;

namespace NorveVia.UI.Platform.Balloons
{
	/// <summary>
	/// Предоставляет доступ к службе статистики нотификаций
	/// </summary>
	public interface INotificationStatisticsService
	{
		/// <summary>
		/// Отправляет статистику в СаБа-систему
		/// </summary>
		/// <param name="notification">Уведомление, данные котрого отправятся в СаБу</param>
		void SendStatistics(BalloonNotification notification);
	}
}
