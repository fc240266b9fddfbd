using System.Collections.Generic;
using NorveVia.Kis.UI.Ipm.Marketplace.ViewModel;
using NorveVia.Kis.UI.Services.Marketplace;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Core.Browser.Services.StatusCodes;

namespace NorveVia.Kis.UI.Services.Ipm;

/// <summary>
/// Интерфейс для открытия окон Ipm
/// </summary>
public interface IIpmViewLauncher
{
    /// <summary>
    /// Открыть окно уведомления об окончании действия лицензии
    /// </summary>
    /// <param name="notification">Уведомление</param>
    /// <param name="contentHolder">Content Id и Content Path, если имеются</param>
    void ShowIpmEndOfLicensePage(EndOfLicenseNotification notification, IContent contentHolder = null);

    /// <summary>
    /// Открыть окно сообщения
    /// </summary>
    /// <param name="tag">Тэг сообщения</param>
    /// <param name="notification">Уведомление</param>
    /// <param name="contentHolder">Content Id и Content Path, если имеются</param>
    void ShowIpmMessageBox(string tag, MessageBoxNotification notification, IContent contentHolder = null);

    /// <summary>
    /// Открыть окно сообщения по предложению бандла
    /// </summary>
    /// <param name="tag">Тэг сообщения</param>
    /// <param name="notification">Уведомление</param>
    /// <param name="contentHolder">Content Id и Content Path, если имеются</param>
    void ShowIpmMessageBox(
        string tag,
        MarketplaceProductOfferMessageBox notification,
        IContent contentHolder = null);

    /// <summary>
    /// Открыть окно Магазина приложений
    /// </summary>
    /// <param name="navigationContextParameters">Параметры перехода</param>
    /// <param name="showDetailsNotification">Показать всплывающее окно с деталями</param>
    void ShowMarketplace(
        IDictionary<string, object> navigationContextParameters = null,
        bool showDetailsNotification = false);

    /// <summary>
    /// Открыть окно Магазина приложений с указанной категорией
    /// </summary>
    /// <param name="category">Категория</param>
    void ShowMarketplace(ProductCategory category);

    /// <summary>
    /// Открыть окно Магазина приложений с указанным набором предложений
    /// </summary>
    /// <param name="bundleContentId">Id набора предложений</param>
    void ShowMarketplace(string bundleContentId);

    /// <summary>
    /// Открыть окно SellScreen
    /// </summary>
    /// <param name="offerDetailsParameters">Offer detail parameters</param>
    void ShowMarketplaceOfferItem(ProductOfferDetailsParameters offerDetailsParameters);

    /// <summary>
    /// Показать окно о том, что в Магазине приложений не найден набор предложений может быть, из-за ошибки подключения
    /// </summary>
    /// <param name="contentId">Id набора предложений который не найден</param>
    void ShowMarketplaceBundleNotFound(string contentId);

    /// <summary>
    /// Открыть окно страницы новости
    /// </summary>
    /// <param name="news">Параметры новости</param>
    /// <param name="purchaseScenario">Сценарий покупки</param>
    /// <param name="autoOpen">Автоматическое открытие страницы ссылки</param>
    void ShowNewsItem(
        GenericNewsItem news,
        PurchaseScenario purchaseScenario,
        bool autoOpen = false);

    /// <summary>
    /// Открыть окно страницы новости
    /// Показать сплешскрин во время прогрева IE
    /// </summary>
    /// <param name="news">Параметры новости</param>
    /// <param name="scenario">Сценарий покупки</param>
    void ShowNewsItemWithSpinnerOnWarmup(GenericNewsItem news, PurchaseScenario scenario);

    /// <summary>
    /// Открыть окно со списком новостей
    /// </summary>
    ///  <param name="scenario">Сценарий покупки</param>
    void ShowNewsList(PurchaseScenario scenario);

    /// <summary>
    /// Открыть окно уведомления о том, что новость не загрузилась
    /// </summary>
    /// <param name="abortReason">Причина прерывания подключения</param>
    /// <param name="newsItem">Параметры новости</param>
    void ShowNewsNotLoadedErrorPage(WebConnection abortReason, GenericNewsItem newsItem);

    /// <summary>
    /// Открыть окно среднесрочного предложения
    /// </summary>
    /// <param name="notification">Уведомление среднесрочного предложения</param>
    /// <param name="contentHolder">Content Id и Content Path, если имеются</param>
    void ShowMidTermUpgradeNotification(MidTermUpgrade notification, IContent contentHolder);

    /// <summary>
    /// Показать окно об ошибке (указанном неверно синониме страницы)
    /// </summary>
    void ShowWrongAliasPage();
}
