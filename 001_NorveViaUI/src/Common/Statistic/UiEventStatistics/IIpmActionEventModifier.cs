/*
 * Lets a modifier add data for an IPM action to an event builder.
 */
namespace NorveVia.UI.Common.Statistic.UiEventStatistics
{
    public interface IIpmActionEventModifier
    {
        void ModifyIpmActionEvent(string ipmAction, UiEventBuilder builder);
    }
}
