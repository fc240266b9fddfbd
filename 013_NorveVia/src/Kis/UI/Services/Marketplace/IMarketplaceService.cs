using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka.Ipm;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Marketplace;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Kis.UI.Services.Marketplace;

/// <summary>
/// Marketplace offers and their shown or read state, with change events for the UI.
/// </summary>
public interface IMarketplaceService
{
    /// <summary>
    /// Событие изменения доступности маркетплейса.
    /// </summary>
    event DataEventHandler<bool> IsAvailableChanged;

    /// <summary>
    /// Raised when the list of offers changes.
    /// </summary>
    event EventHandler ProductOffersChanged;

    /// <summary>
    /// Raised when the marketplace settings change.
    /// </summary>
    event EventHandler MarketplaceSettingsChanged;

    /// <summary>
    /// Событие, генерируемое, когда признано просмотренным одно или несколько предложений из маркетплейс.
    /// </summary>
    event EventHandler ProductOffersWereShown;

    /// <summary>
    /// Состояние флага первого показа маркетплейса
    /// </summary>
    bool GetMarketplaceShownState { get; }

    /// <summary>
    /// Есть ли новые предложения маркетплейса
    /// </summary>
    bool HasNewProductOffers { get; }

    /// <summary>
    /// True when at least one offer exists, whether new or already seen.
    /// </summary>
    bool HasProductOffers { get; }

    /// <summary>
    /// Признать только что показанными offers
    /// </summary>
    void RememberMarketplaceWasShown(IEnumerable<MarketplaceProductOffer> offers);

    /// <summary>
    /// Это первый показ маркетплейса и меняет состояние
    /// </summary>
    /// <returns>true если Moved the recomendation to shown state, false if it were in shown state</returns>
    bool HasMarketplaceShownFirstTime();
    /// <summary>
    /// The current availability; IsAvailableChanged carries each change.
    /// </summary>
    bool IsAvailable { get; }

    /// <summary>
    /// Показыает список предложений от маркетплейса
    /// Если список устарел или принудительно указан флаг обновляет список оферов
    /// </summary>
    /// <param name="forceUpdate">Обнвить список оферных принудительно</param>
    IEnumerable<MarketplaceProductOffer> ProductOffers(bool forceUpdate = false);

    /// <summary>
    /// Content ids from the cached offer list, without a forced refresh.
    /// </summary>
    IEnumerable<string> CachedProductOffersContentIds();

    /// <summary>
    /// An offer is identified by three ids: the offer, its content and the promo content. The
    /// result tells whether the mark was applied.
    /// </summary>
    bool MarkProductOfferAsRead(string offerId, string offerContentId, string promoContentId);

    /// <summary>
    /// Takes the same three ids as MarkProductOfferAsRead.
    /// </summary>
    bool MarkProductOfferAsShown(string offerId, string offerContentId, string promoContentId);

    /// <summary>
    /// None when no settings are available.
    /// </summary>
    Option<MarketplaceSettings> GetMarketplaceSettings();

    /// <summary>
    /// Completes with None when no aggregated license info can be obtained.
    /// </summary>
    Task<Option<AggregatedLicenseInfo>> GetAggregatedLicenseInfoAsync();
}
