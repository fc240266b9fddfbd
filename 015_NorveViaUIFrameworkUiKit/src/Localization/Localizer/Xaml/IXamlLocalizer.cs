using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Xaml
{
    /// <summary>
    /// The XAML resources (brushes, styles, templates) of one scope's resource dictionary.
    /// </summary>
    public interface IXamlLocalizer : ILocalizer
    {
        object GetResource(string key);
    }
}
