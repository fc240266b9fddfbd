using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings
{
    /// <summary>
    /// Changes a localized string after it is resolved.
    /// </summary>
    public interface IStringLocalizerOption
    {
        string Apply(string value);
    }
}
