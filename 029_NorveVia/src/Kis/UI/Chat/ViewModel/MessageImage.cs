namespace NorveVia.Kis.UI.Chat.ViewModel
{
    /// <summary>
    /// Picture shown next to a chat message.
    /// </summary>
    public enum MessageImage
	{
		/// <summary>
		/// Показывает элемент с изображением лицензионного соглашения
		/// </summary>
		Tfu,

		/// <summary>
		/// Показывает элемент с победным изображением
		/// </summary>
		ProductActivated,

		Hello
	}
}
