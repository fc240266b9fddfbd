namespace NorveVia.UI.Core.Urls;

/// <summary>
/// Сервис открытия ссылок
/// </summary>
public interface IOpenUrlServiceBase
{
    /// <summary>
    /// Открыть ссылку
    /// </summary>
    /// <param name="url">URL</param>
    void OpenUrl(string url);

    /// <summary>
    /// Открыть относительную ссылку
    /// </summary>
    /// <param name="url">URL</param>
    /// <param name="item">Относительный путь</param>
    void OpenUrl(string url, string item);
}
