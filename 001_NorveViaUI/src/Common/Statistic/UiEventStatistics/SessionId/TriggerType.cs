/*
 * Trigger kind passed to ISessionIdLogic.HandleAutoClickEvent; BackNavigation marks back
 * navigation.
 */
namespace NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId
{
    public enum TriggerType
    {
        Common,
        BackNavigation
    }
}
