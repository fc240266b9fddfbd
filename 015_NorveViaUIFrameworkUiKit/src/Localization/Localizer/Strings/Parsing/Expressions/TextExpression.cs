using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;

namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings.Parsing.Expressions
{
    public sealed class TextExpression : ValueExpression
    {
        public TextExpression(string text)
        {
            Text = text ?? string.Empty;
        }

        public string Text { get; }

        public override string Evaluate(Func<string, object> resolve, CultureInfo culture) => Text;

        public override IEnumerable<string> GetParameterNames() => Enumerable.Empty<string>();
    }
}
