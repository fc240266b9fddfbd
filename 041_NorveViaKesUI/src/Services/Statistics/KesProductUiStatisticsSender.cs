using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.UI.Platform.Services.Statistics;

namespace NorveVia.Kes.UI.Services.Statistics;

/// <inheritdoc cref="NorveVia.Kis.UI.Services.Statistics.ProductUiStatisticsSenderBase" />
public sealed class KesProductUiStatisticsSender : ProductUiStatisticsSenderBase
{
    /// <inheritdoc cref="NorveVia.Kis.UI.Services.Statistics.ProductUiStatisticsSenderBase" />
    public KesProductUiStatisticsSender(UIStatisticsHandler statisticsSender) : base(statisticsSender)
    {
    }
}
