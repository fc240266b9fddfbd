/*
 * Lets a region report that it has shown a view.
 */
using System.Windows;

namespace NorveVia.Setup.UI.Shell.Navigation.Regions
{
  public interface IRegionNavigationEvents
  {
    void RaiseNavigatedToViewEvent(IRegion region, FrameworkElement view);
  }
}
