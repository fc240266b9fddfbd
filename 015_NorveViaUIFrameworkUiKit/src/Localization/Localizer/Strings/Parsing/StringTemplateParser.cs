using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using NorveVia.UI.Framework.UiKit.Localization.Exceptions;
using NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings.Parsing.Expressions;

namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings.Parsing
{
    /// <summary>
    /// Parses a localized value: plain text with "{Name}" or "{Name:format}" parameters; a
    /// backslash takes the next character as text, so "\{" is a brace and "\"" a quote.
    /// </summary>
    public static class StringTemplateParser
    {
        public static ValueExpression Parse(string template)
        {
            var parts = new List<ValueExpression>();
            var text = new StringBuilder();
            var value = template ?? string.Empty;

            for (var i = 0; i < value.Length; i++)
            {
                var c = value[i];
                if (c == '\\' && i + 1 < value.Length)
                {
                    text.Append(value[++i]);
                    continue;
                }

                if (c != '{')
                {
                    text.Append(c);
                    continue;
                }

                var end = value.IndexOf('}', i + 1);
                if (end < 0)
                {
                    throw new LocException($"Unclosed parameter at {i} in '{value}'");
                }

                if (text.Length > 0)
                {
                    parts.Add(new TextExpression(text.ToString()));
                    text.Clear();
                }

                var body = value.Substring(i + 1, end - i - 1);
                var colon = body.IndexOf(':');
                var name = (colon < 0 ? body : body.Substring(0, colon)).Trim();
                if (name.Length == 0)
                {
                    throw new LocException($"Empty parameter name at {i} in '{value}'");
                }

                parts.Add(new ParameterExpression(name, colon < 0 ? null : body.Substring(colon + 1)));
                i = end;
            }

            if (text.Length > 0 || parts.Count == 0)
            {
                parts.Add(new TextExpression(text.ToString()));
            }

            return parts.Count == 1 ? parts[0] : new ConcatExpression(parts);
        }
    }
}
