/*
 * Describes one tracked window with its id, type and short name, and reports whether it is visible
 * or minimized; both checks need Window to be set.
 */
using NorveVia.UI.Framework.UiKit.Views;
using System.Windows;

namespace NorveVia.UI.Core.Navigation
{
    public class VisibleWindow
    {
        public Window Window { get; set; }
        public string Id { get; set; }
        public VisibleWindowType Type { get; set; }
        public string ShortName { get; set; }

        public bool IsWindowVisible => Window is IVisibleWindow visibleWindow ? visibleWindow.IsWindowVisible : Window.IsVisible;
        public bool IsWindowMinimized => Window.WindowState == WindowState.Minimized;
    }
}
