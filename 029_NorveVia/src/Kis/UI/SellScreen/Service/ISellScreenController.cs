using NorveVia.Kis.UI.SellScreen.Enums;

namespace NorveVia.Kis.UI.SellScreen.Service;

/// <summary>
/// Обещание, что у нас есть контроллер для страницы SellScreen
/// </summary>
public interface ISellScreenController
{
    /// <summary>
    /// Позоови мне команду активировать пробную (сервиса страхования) с указанием уровня продукта
    /// </summary>
    /// <param name="tier">tier from performancecfg</param>
    void RequestActivateTrial(uint tier);

    /// <summary>
    /// Is SellScreen page IPM-content
    /// </summary>
    bool? IsDefaultSellScreenPageIpmContent { get; }
}
