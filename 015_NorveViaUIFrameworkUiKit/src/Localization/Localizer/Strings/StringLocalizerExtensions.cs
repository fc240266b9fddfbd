using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings
{
    public static class StringLocalizerExtensions
    {
        /// <summary>
        /// The string of key with one named parameter.
        /// </summary>
        public static string GetString(this IStringLocalizer localizer, string key, string paramName, object paramValue) =>
            localizer.GetString(key, new Dictionary<string, object> { [paramName] = paramValue });
    }
}
