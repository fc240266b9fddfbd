/*
 * Token kinds for HTML-to-inlines conversion: a, b, i, u tags, br, text, literals, end.
 */
namespace NorveVia.UI.Core.Visuals.Converters.HtmlToInlinesConverter;

public enum TokenType
{
    Eof,
    StringLiteral,
    OpenA,
    OpenB,
    OpenI,
    OpenU,
    CloseA,
    CloseB,
    CloseI,
    CloseU,
    Br,
    Text
}
