/*
 * Looks up a registered navigation region by its name.
 */
namespace NorveVia.Setup.UI.Shell.Navigation.Regions
{
  public interface IRegionManager
  {
    IRegion GetRegion(string regionName);
  }
}
