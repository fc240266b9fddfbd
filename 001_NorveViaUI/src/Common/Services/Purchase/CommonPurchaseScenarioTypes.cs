/*
 * Purchase open and ops count statistics
 */

namespace NorveVia.UI.Common.Services.Purchase
{
	/// <summary>
	/// These literals go into statistics as they are. Changing a string changes what is reported
	/// even when the constant name stays the same.
	/// </summary>
	public static class CommonPurchaseScenarioTypes
	{
		/// <summary>
		/// Уведомление из иконки трея (литерал устарел, но должен остаться)
		/// </summary>
		public const string NewsArrivedFromTray = "NewsFromTray";

		/// <summary>
		/// Автоматическое открытие последней новости
		/// </summary>
		public const string AutoOpenedNews = "AutoOpenNews";

        /// <summary>
        /// Вызов из новостного баллона
        /// </summary>
        public const string NewsBalloon = "NewsBalloon";

		/// <summary>
		/// Уведомление из иконки трея (новая статистика, литерал для уточнения)
		/// </summary>
		public const string NewsFromMainWindow = "NewsFromMainWindow";

		/// <summary>
		/// Вызов из MessageBox LicenseNotification
		/// </summary>
		public const string LicenseNotification = "MessageBoxLicenseNotification";

        /// <summary>
        /// Неизвестный тип (для полной обратной совместимости)
        /// Устарел, отсутствует в dddlib. В статистику попадут, только если будет такая указана в коде - передается по умолчанию в параметры экшенов
        /// </summary>
        public const string Unknown = "Unknown";
	}
}
