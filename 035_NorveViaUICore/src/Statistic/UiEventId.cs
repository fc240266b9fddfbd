namespace NorveVia.UI.Core.Statistic;

/// <summary>
/// Ids of the UI events a view model names on its <see cref="UiEventStatisticsAttribute"/>.
/// </summary>
public enum UiEventId
{
    ChatPage_ProductVersionUpdateStep_Loaded,
}
