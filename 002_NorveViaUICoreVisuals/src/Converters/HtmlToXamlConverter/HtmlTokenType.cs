namespace NorveVia.UI.Core.Visuals.Converters.HtmlToXamlConverter;

/// <summary>
/// Token kinds produced while scanning HTML for conversion to XAML.
/// </summary>
internal enum HtmlTokenType
{
    // Characters with which html tokens start:
    OpeningTagStart, // Element opening
    ClosingTagStart, // Element closing
    TagEnd, // Tag end
    EmptyTagEnd, // Empty element tag end
    EqualSign, // Equal sign between attribute name and value
    Name, // Works as attribute name or tag name
    /// <summary>
    /// A value written without quotes.
    /// </summary>
    Atom, // (unqouted string atomic symbol) This is actually a structural token with a preposition htmlValue.
    Text, // May contain nested quotations, ending with matching quotation
    Comment, // Comment, or CData

    /// <summary>
    /// Marks the end of input; the scanner returns it when nothing is left.
    /// </summary>
    Eof // End of file
}
