/*
 * A WPF command that also exposes its name and a CommandInfo.
 */
using System.Windows.Input;

namespace NorveVia.UI.Core.Statistic;

public interface ICommandWithCommandInfo : ICommand
{
    string CommandName { get; }

    CommandInfo GetCommandInfo();
}
