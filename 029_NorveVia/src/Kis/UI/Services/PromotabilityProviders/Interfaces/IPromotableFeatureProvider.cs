using NorveVia.Kis.UI.Services.Marketplace;

namespace NorveVia.Kis.UI.Services.PromotabilityProviders.Interfaces;

/// <summary>
/// Обещается что он может определить, к показу какая фичура имеет отношение определенное предложение
/// </summary>
public interface IPromotableFeatureProvider
{
    /// <summary>
    /// Получить фичуру покупки которая была описана в предложении магазина
    /// </summary>
    PromotableFeature GetPromotableFeature();
}
