using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;

namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings.Parsing.Expressions
{
    /// <summary>
    /// A "{Name}" or "{Name:format}" placeholder.
    /// </summary>
    public sealed class ParameterExpression : ValueExpression
    {
        public ParameterExpression(string name, string format)
        {
            Name = name;
            Format = format;
        }

        public string Name { get; }

        public string Format { get; }

        public override string Evaluate(Func<string, object> resolve, CultureInfo culture)
        {
            var value = resolve?.Invoke(Name);
            if (value == null)
            {
                return string.IsNullOrEmpty(Format) ? "{" + Name + "}" : "{" + Name + ":" + Format + "}";
            }

            return string.IsNullOrEmpty(Format)
                ? Convert.ToString(value, culture)
                : string.Format(culture, "{0:" + Format + "}", value);
        }

        public override IEnumerable<string> GetParameterNames() => new[] { Name };
    }
}
