using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings
{
    /// <summary>
    /// Gives the value of a named parameter of a localized string, or null when it has none.
    /// </summary>
    public interface IStringParamResolver
    {
        object Resolve(string paramName);
    }
}
