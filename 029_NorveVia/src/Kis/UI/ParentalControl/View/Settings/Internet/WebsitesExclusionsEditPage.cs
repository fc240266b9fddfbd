/*
 * Page control that loads its markup and asks Prism regions to keep it alive.
 */
using Prism.Regions;
using System.Windows.Controls;

namespace NorveVia.Kis.UI.ParentalControl.View.Settings.Internet;

public partial class WebsitesExclusionsEditPage: UserControl, IRegionMemberLifetime
{
  public WebsitesExclusionsEditPage()
  {
    InitializeComponent();
  }

  /// <summary>
  /// Returning true keeps this instance in its region after navigation away, so it is reused.
  /// </summary>
  public bool KeepAlive => true;
}
