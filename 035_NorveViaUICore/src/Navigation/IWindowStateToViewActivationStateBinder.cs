/*
 * Starts watching the state of a given WPF Window for view activation.
 */
using System.Windows;

namespace NorveVia.UI.Core.Navigation;

public interface IWindowStateToViewActivationStateBinder
{
    void StartWatchingWindowState(Window window);
}
