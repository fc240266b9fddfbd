using System.Collections.Generic;
using System.IO;
using System.Linq;
namespace NorveVia.UI.Framework.UiKit.Localization.Localizer.Strings
{
    /// <summary>
    /// The parsed strings of one scope: each key with the expression of its value.
    /// </summary>
    public interface IScopeDictionary : IReadOnlyDictionary<string, Parsing.Expressions.ValueExpression>
    {
    }
}
