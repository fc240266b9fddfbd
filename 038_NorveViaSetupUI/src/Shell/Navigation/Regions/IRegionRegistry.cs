/*
 * Adds or removes navigation regions in a registry, keyed by name.
 */
namespace NorveVia.Setup.UI.Shell.Navigation.Regions
{
  public interface IRegionRegistry
  {
    void RegisterRegion(IRegion region);

    void UnregisterRegion(string regionName);
  }
}
