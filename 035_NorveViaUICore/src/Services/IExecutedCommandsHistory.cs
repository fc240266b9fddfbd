/*
 * Records executed WPF commands with their parameter and serialized HTML elements, and exposes
 * whether history saving is enabled.
 */
using System.Windows.Input;

namespace NorveVia.UI.Core.Services;

public interface IExecutedCommandsHistory
{
    bool IsHistorySavingEnabled { get; }
    void AddCommand(ICommand command, object parameter);
    void AddHtmlElement(SerializedHtmlElementInfo element);
}
