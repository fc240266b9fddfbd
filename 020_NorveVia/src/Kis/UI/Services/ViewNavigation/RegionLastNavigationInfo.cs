/*
 * An immutable record of one navigation in a named Prism region. It is stamped with the UTC
 * creation time so MainWindowNavigationController can compare two records. When built from a view
 * type it holds the full name and null parameters; when built from Prism navigation args it holds
 * the URI and parameters as strings.
 */
using System;
using Prism.Regions;


namespace NorveVia.Kis.UI.Services.ViewNavigation
{
  public sealed class RegionLastNavigationInfo
  {
    public RegionLastNavigationInfo(string regionName, Type activeViewType)
    {
      this.RegionName = regionName;
      this.ActiveViewTypeName = activeViewType.FullName;
      this.Parameters = null;
      this.Timestamp = DateTime.UtcNow;
    }

    public RegionLastNavigationInfo(string regionName, RegionNavigationEventArgs args)
    {
      this.RegionName = regionName;
      this.ActiveViewTypeName = args.Uri.ToString();
      this.Parameters = args.NavigationContext.Parameters.ToString();
      this.Timestamp = DateTime.UtcNow;
    }

    public string RegionName { get; private set; }
    public string ActiveViewTypeName { get; private set; }
    public string Parameters { get; private set; }
    public DateTime Timestamp { get; private set; }
  }
}
