/*
 * Unknown 0, then Hour 1, Day 2, Month 3, as in StatisticsQuant.
 */
namespace NorveVia.Platform.NativeInterop.Enums.Product;

public enum AggregatedStatisticsPeriod : uint
{
    Unknown,
    Hour,
    Day,
    Month,
}
