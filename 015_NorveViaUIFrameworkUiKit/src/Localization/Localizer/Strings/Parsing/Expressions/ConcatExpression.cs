using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Text;

namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings.Parsing.Expressions
{
    public sealed class ConcatExpression : ValueExpression
    {
        public ConcatExpression(IReadOnlyList<ValueExpression> parts)
        {
            Parts = parts;
        }

        public IReadOnlyList<ValueExpression> Parts { get; }

        public override string Evaluate(Func<string, object> resolve, CultureInfo culture)
        {
            var builder = new StringBuilder();
            foreach (var part in Parts)
            {
                builder.Append(part.Evaluate(resolve, culture));
            }

            return builder.ToString();
        }

        public override IEnumerable<string> GetParameterNames() => Parts.SelectMany(p => p.GetParameterNames());
    }
}
