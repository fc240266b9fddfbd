namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    /// <summary>
    /// Per-event settings that a factory hands to <see cref="UiEventBuilder.ConfigureSettings"/>;
    /// the built <see cref="UiEvent"/> carries them. An event without settings keeps the default
    /// grouping.
    /// </summary>
    public sealed record UiSettings(GroupBySettings GroupBy = null);

    /// <summary>
    /// How the statistics service groups an event with the others of its kind.
    /// </summary>
    public sealed record GroupBySettings(StatisticsGroupByType Type);

    public enum StatisticsGroupByType
    {
        /// <summary>
        /// The event is not grouped: each one is counted on its own.
        /// </summary>
        None,
    }
}
