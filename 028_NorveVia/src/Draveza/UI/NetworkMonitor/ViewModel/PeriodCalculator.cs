/*
 * Maps the view's PeriodType choice to values from the statistics layer: an offset, a
 * StatisticsPeriod and a StatisticsQuant. Each method handles only Today, Week, Month and Year,
 * and throws ArgumentOutOfRangeException for any other value.
 */
using System;
using NorveVia.Kis.UI.Services.Statistics;
using NorveVia.Platform.NativeInterop.Enums.ParentalControl;

namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
  /// <summary>
  /// Period convertion methods.
  /// </summary>
  public static class PeriodCalculator
  {
    public static int GetPeriodOffset(PeriodType periodType)
    {
      // Every known period returns offset 0, while unknown values still reach the throwing
      // default.
      switch (periodType)
      {
        case PeriodType.Today:
        case PeriodType.Week:
        case PeriodType.Month:
        case PeriodType.Year:
          return 0;
        default:
          return HandleUnknownPeriodType<int>(periodType);
      }
    }

    /// <summary>
    /// Convert period type to statistics period.
    /// </summary>
    /// <param name="periodType">Period type to be converted.</param>
    /// <returns>Statistics Period.</returns>
    public static StatisticsPeriod GetStatisticsPeriod(PeriodType periodType)
    {
      // Today yields Day, Week and Month both yield Month, and Year yields Year.
      switch (periodType)
      {
        case PeriodType.Today:
          return StatisticsPeriod.Day;
        case PeriodType.Week:
          return StatisticsPeriod.Month;
        case PeriodType.Month:
          return StatisticsPeriod.Month;
        case PeriodType.Year:
          return StatisticsPeriod.Year;
        default:
          return HandleUnknownPeriodType<StatisticsPeriod>(periodType);
      }
    }

    /// <summary>
    /// Convert period type to quant.
    /// </summary>
    /// <param name="periodType">Period type to be converted.</param>
    /// <returns>Statistics Quant.</returns>
    public static StatisticsQuant GetStatisticsQuant(PeriodType periodType)
    {
      // Today maps to Hour, Week and Month to Day, and Year to Month.
      switch (periodType)
      {
        case PeriodType.Today:
          return StatisticsQuant.Hour;
        case PeriodType.Week:
        case PeriodType.Month:
          return StatisticsQuant.Day;
        case PeriodType.Year:
          return StatisticsQuant.Month;
        default:
          return HandleUnknownPeriodType<StatisticsQuant>(periodType);
      }
    }

    /// <summary>
    /// Generic so it can serve as the return expression in any of the switches; it never returns,
    /// and always throws with the offending value attached.
    /// </summary>
    private static T HandleUnknownPeriodType<T>(PeriodType periodType)
    {
      throw new ArgumentOutOfRangeException("periodType", periodType, "Unknown PeriodType");
    }
  }
}
