/*
 * Edits the builder of a window shown event in place.
 */
namespace NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier
{
    public interface IUiEventModifierForShown
    {
        void ModifyWindowShownEvent(UiEventBuilder builder);
    }
}
