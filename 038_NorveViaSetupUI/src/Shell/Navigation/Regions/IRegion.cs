/*
 * Contract for a named display area that shows one active view.
 */
using System.Windows;

namespace NorveVia.Setup.UI.Shell.Navigation.Regions
{
  public interface IRegion
  {
    string Name { get; }
    object ActiveView { get; }
    void ShowView(FrameworkElement view);
  }
}
