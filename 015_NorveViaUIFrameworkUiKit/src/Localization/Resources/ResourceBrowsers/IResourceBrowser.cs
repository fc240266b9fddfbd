using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Resources.ResourceBrowsers
{
    /// <summary>
    /// One source of localized resources: each resource by its path relative to the source's root
    /// (lower case, '/' separated) and its absolute address.
    /// </summary>
    public interface IResourceBrowser
    {
        /// <summary>
        /// True for resources shipped inside the product's assemblies.
        /// </summary>
        bool IsInternal { get; }

        IEnumerable<ResourceUri> GetResources();

        Stream OpenResource(ResourceUri resource);
    }
}
