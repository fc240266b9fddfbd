// Stand-in for Prism's region view registry: written from this project's callers; the real library is not served here.
namespace Prism.Regions
{
    /// <summary>
    /// Views to put into a region by region name. The bootstrappers register it; no part registers a view
    /// with it, so it holds none.
    /// </summary>
    public interface IRegionViewRegistry
    {
    }

    public class RegionViewRegistry : IRegionViewRegistry
    {
    }
}
