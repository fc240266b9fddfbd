using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings
{
    /// <summary>
    /// Localized strings of one scope, with their parameters resolved.
    /// </summary>
    public interface IStringLocalizer : ILocalizer
    {
        string GetString(string key, IStringLocalizerOption option = null);

        string GetString(string key, IDictionary<string, object> parameters, IStringLocalizerOption option = null);

        string GetString(string key, IStringParamResolver paramResolver, IStringLocalizerOption option) =>
            throw new NotSupportedException();
    }
}
