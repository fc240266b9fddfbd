/*
 * Expand or collapse state with a toggle command, whose changes are raised through
 * INotifyPropertyChanged.
 */
using System.ComponentModel;
using System.Windows.Input;

namespace NorveVia.Kis.UI.ViewModel.Behaviors.ExpandableContent;

public interface IExpandableContentBehavior : INotifyPropertyChanged
{
    bool IsExpanded { get; }
    ICommand ToggleCommand { get; }
}
