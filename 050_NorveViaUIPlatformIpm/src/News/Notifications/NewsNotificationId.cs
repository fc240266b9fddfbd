namespace NorveVia.UI.Platform.Ipm.News.Notifications;

/// <summary>
///     Индентификаторы уведомлений "Новости"
/// </summary>
public static class NewsNotificationId
{
    /// <summary>
    ///     Группа уведомлений "Новости"
    /// </summary>
    public const string Group = "NewsGroup";
    
    /// <summary>
    ///     Непрочитанные новости
    /// </summary>
    public const string UnreadNews = "UnreadNews";
    
    /// <summary>
    ///     Все новости прочитаны
    /// </summary>
    public const string AllNewsAreRead = "AllNewsAreRead";
}
