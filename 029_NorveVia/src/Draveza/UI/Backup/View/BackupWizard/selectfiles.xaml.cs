/*
 * Shows a drag panel while something is dragged over the hosting window, and passes mouse-wheel
 * scrolling from the folder tree to its parent. The window handlers are attached on Loaded and
 * removed on Unloaded, using the same window captured at load time.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.UI.Core.Visuals.Controls.DropDownPanel;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox;

namespace NorveVia.Kis.UI.Backup.View.BackupWizard
{
  public sealed partial class SelectFiles : UserControl
  {
    public static readonly DependencyProperty IsDragPanelVisibleProperty =
      DependencyProperty.Register("IsDragPanelVisible", typeof(bool), typeof(SelectFiles));

    private Window _window;

    public SelectFiles()
    {
      InitializeComponent();

      Loaded += SelectFiles_Loaded;
      Unloaded += SelectFiles_Unloaded;
    }

    private void SelectFiles_Loaded(object sender, RoutedEventArgs e)
    {
      _window = Window.GetWindow(this);
      //Barrier for DataContext inheritance on BackupWizard deactivation feature
      TitleAddFileButton.DataContext = AddFileButton.DataContext;

      _window.DragEnter += Window_DragEnter;
      // A drop ends the drag, so it hides the panel the same way leaving does.
      _window.Drop += Window_DragLeave;
      _window.DragLeave += Window_DragLeave;
    }

    private void SelectFiles_Unloaded(object sender, RoutedEventArgs e)
    {
      // Detaching from the window stored at load stops the window from calling into this control
      // after it is unloaded.
      _window.DragEnter -= Window_DragEnter;
      _window.Drop -= Window_DragLeave;
      _window.DragLeave -= Window_DragLeave;
    }

    public bool IsDragPanelVisible
    {
      get { return (bool) GetValue(IsDragPanelVisibleProperty); }
      set { SetValue(IsDragPanelVisibleProperty, value); }
    }

    private void Window_DragEnter(object sender, DragEventArgs e)
    {
      IsDragPanelVisible = true;
    }

    private void Window_DragLeave(object sender, DragEventArgs e)
    {
      IsDragPanelVisible = false;
    }

    private void FolderList_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
    {
      var trl = sender as TreeListBox;
      if (trl != null && !e.Handled) {
        // Marking the original event handled stops the tree from scrolling itself, so the wheel
        // scrolls the outer container instead.
        e.Handled = true;
        // The new event keeps the same device, timestamp and delta, so the parent scrolls by the
        // same amount. For example, one notch with a delta of 120 still arrives as 120.
        var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);

        eventArg.RoutedEvent = UIElement.MouseWheelEvent;
        eventArg.Source = sender;

        // Raising the MouseWheel event on the tree's parent lets that element, or an ancestor,
        // handle the scroll as it bubbles up.
        UIElement parentScrollViewer = (UIElement) trl.Parent;
        parentScrollViewer.RaiseEvent(eventArg);
      }
    }
  }
}
