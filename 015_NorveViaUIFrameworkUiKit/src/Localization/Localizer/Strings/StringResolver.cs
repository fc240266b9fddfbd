using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using NorveVia.UI.Framework.UiKit.Localization.Exceptions;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings.Parsing;

namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings
{
    public static class StringResolver
    {
        /// <summary>
        /// Parses template and resolves its parameters; key only names the template in errors.
        /// </summary>
        public static string Resolve(string template, string key, Func<string, object> resolve, CultureInfo culture)
        {
            try
            {
                return StringTemplateParser.Parse(template).Evaluate(resolve, culture ?? CultureInfo.CurrentUICulture);
            }
            catch (LocException e)
            {
                throw new LocException($"Failed to resolve the string '{key}'", e);
            }
        }
    }
}
