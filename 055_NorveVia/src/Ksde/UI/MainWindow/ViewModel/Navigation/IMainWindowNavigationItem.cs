/*
 * A main window navigation entry: the command that navigates, plus whether the entry is active.
 */
using System.Windows.Input;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel.Navigation
{
    public interface IMainWindowNavigationItem
    {
        ICommand NavigationCommand { get; }
        bool IsActive { get; }
    }
}
