namespace NorveVia.UI.Core.Times;

/// <summary>
/// <see cref="ITimesProvider"/>'s related extensions-methods.
/// </summary>
public static class TimesProviderExtensions
{
    /// <summary>
    /// Возвращает продолжительность интервала в миллисекундах.
    /// </summary>
    public static uint GetTotalMilliseconds(this ITimesProvider timesProvider, TimeId timeId)
    {
        // Fractions are truncated; 0.5 s gives 500. Values beyond about 49.7 days would not fit in
        // uint.
        return (uint) timesProvider
            .GetTimeSpan(timeId)
            .TotalMilliseconds;
    }
}
