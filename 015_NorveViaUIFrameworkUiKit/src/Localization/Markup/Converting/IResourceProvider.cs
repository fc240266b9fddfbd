using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Markup.Converting
{
    /// <summary>
    /// Gives the resource for a key: a value, or a localization markup extension that gives it.
    /// </summary>
    public interface IResourceProvider
    {
        object GetResource(object key);
    }
}
