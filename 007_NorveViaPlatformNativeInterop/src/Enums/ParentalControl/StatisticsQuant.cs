namespace NorveVia.Platform.NativeInterop.Enums.ParentalControl;

public enum StatisticsQuant
{
    /// <summary>
    /// Default is an alias of Hour, so it equals 1. C# allows the forward reference, and ToString
    /// on 1 may return either name.
    /// </summary>
    Default = Hour,

    Hour = 1,
    Day = 2,
    Month = 3,
    // The parental-control reports' quants (the whole period, a week-long period): no value anywhere: the next free values.
    EPCStatisticsQuantPeriod = 4,
    EPCStatisticsQuantWeekPeriod = 5
}
