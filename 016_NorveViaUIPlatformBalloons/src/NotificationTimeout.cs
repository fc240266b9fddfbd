namespace NorveVia.UI.Platform.Balloons
{
	/// <summary>
	/// Описывает таймауты, возможные для нотификаций.
	/// </summary>
	public static class NotificationTimeout
	{
		/// <summary>
		/// Таймаут для IPM-нотификаций и предупреждения о требовании перезагрузки.
		/// Для них нужно увеличить таймаут, чтобы дать время обновиться
		/// </summary>
		public const uint IpmBalloonTimeout = 60;

		/// <summary>
		/// Нотификация о начале карантина в ответ на атаку
		/// </summary>
		public const uint NetworkIsolationStartedTimeout = 60;

		/// <summary>
		/// Таймаут по умолчнию (для не веб-баннеров) - 8 секунд.
		/// </summary>
		public const uint DefaultBalloonTimeout = 8;

		/// <summary>
		/// Таймаут в 10 секунд для нотификации по встаче в беспроводную сеть в пнх (по спецификации).
		/// </summary>
		public const uint WifiBalloonTimeout = 10;

		/// <summary>
		/// Таймаут для нотификации о том, что новая версия не установлена.
		/// </summary>
		public const uint NewVersionNotInstalled = 10;
	}
}
