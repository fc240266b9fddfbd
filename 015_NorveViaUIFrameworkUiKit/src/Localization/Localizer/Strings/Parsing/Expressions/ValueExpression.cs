using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Globalization;

namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings.Parsing.Expressions
{
    /// <summary>
    /// A parsed localized value: text with named parameters.
    /// </summary>
    public abstract class ValueExpression
    {
        /// <summary>
        /// The value with each parameter replaced by what resolve gives for it, formatted with
        /// culture. A parameter that resolves to null keeps its placeholder.
        /// </summary>
        public abstract string Evaluate(Func<string, object> resolve, CultureInfo culture);

        /// <summary>
        /// The names of the parameters, in order of appearance.
        /// </summary>
        public abstract IEnumerable<string> GetParameterNames();
    }
}
