/*
 * Edits an event builder for the given action string.
 */
namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    public interface IIpmActionEventModifier
    {
        void ModifyIpmActionEvent(string ipmAction, UiEventBuilder builder);
    }
}
