using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using NorveVia.UI.Framework.UiKit.Localization.Exceptions;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings.Parsing;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings.Parsing.Expressions;

namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings
{
    /// <summary>
    /// Builds the strings of a scope from its file: one "key = value" a line; blank lines and lines
    /// that start with '#' are skipped; a later line of a key replaces an earlier one. Keys are
    /// matched without regard to case.
    /// </summary>
    public static class ScopeDictionaryBuilder
    {
        public static IScopeDictionary BuildScope(string text, CultureInfo culture, string sourcePath)
        {
            var entries = new Dictionary<string, ValueExpression>(StringComparer.OrdinalIgnoreCase);
            using var reader = new StringReader(text ?? string.Empty);
            var lineNumber = 0;
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                lineNumber++;
                var trimmed = line.Trim();
                if (trimmed.Length == 0 || trimmed[0] == '#')
                {
                    continue;
                }

                var separator = trimmed.IndexOf('=');
                if (separator <= 0)
                {
                    throw new LocException($"Line {lineNumber} of '{sourcePath}' is not 'key = value'");
                }

                var key = trimmed.Substring(0, separator).Trim();
                var value = trimmed.Substring(separator + 1).Trim();
                try
                {
                    entries[key] = StringTemplateParser.Parse(value);
                }
                catch (LocException e)
                {
                    throw new LocException($"Line {lineNumber} of '{sourcePath}': {e.Message}", e);
                }
            }

            return new ScopeDictionary(entries);
        }
    }
}
