/*
 * Edits the builder of a click event; nothing is returned.
 */
namespace NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier
{
    public interface IUiEventModifierForClick
    {
        void ModifyClickEvent(UiEventBuilder builder);
    }
}
