namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    /// <summary>
    /// Marks a view model that adjusts the statistics technical ids composed for it, through
    /// <see cref="IViewModelTechnicalIdModifier"/> and <see cref="ICommandTechnicalIdModifier"/>.
    /// </summary>
    public interface ITechnicalIdModifier
    {
    }
}
