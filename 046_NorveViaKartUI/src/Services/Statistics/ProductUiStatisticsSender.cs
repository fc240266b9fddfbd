/*
 * Sealed product statistics sender that passes the UI statistics handler to its base class and
 * adds no behavior of its own.
 */
using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.UI.Platform.Services.Statistics;

namespace NorveVia.Kart.UI.Services.Statistics
{
    public sealed class ProductUiStatisticsSender : ProductUiStatisticsSenderBase
    {
        public ProductUiStatisticsSender(UIStatisticsHandler statisticsSender)
            : base(statisticsSender)
        {
        }
    }
}
