/*
 * Edits a command click event's builder, given the CommandInfo of the clicked command.
 */
using NorveVia.UI.Core.Statistic;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier
{
    public interface IUiEventModifierForCommandClick
    {
        void ModifyCommandClickEvent(CommandInfo command, UiEventBuilder builder);
    }
}
