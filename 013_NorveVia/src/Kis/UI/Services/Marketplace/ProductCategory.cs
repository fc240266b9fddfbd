using NorveVia.UI.Core.Statistic;

namespace NorveVia.Kis.UI.Services.Marketplace
{
    /// <summary>
    ///     Object containing product category (or any other IPMSupported that user has marked as
    ///     interesting category) and category type from ProductCategoryType
    /// </summary>
    [UiEventStatistics(Send = Send.Yes)]
    public record ProductCategory(
        string Category,
        ProductCategoryType Type
    );
}
