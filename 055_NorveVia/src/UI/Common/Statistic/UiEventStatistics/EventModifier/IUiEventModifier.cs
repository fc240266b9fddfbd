/*
 * Changes a UI event by editing its builder, since nothing is returned.
 */
namespace NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier
{
    public interface IUiEventModifier
    {
        void ModifyEvent(UiEventBuilder builder);
    }
}
