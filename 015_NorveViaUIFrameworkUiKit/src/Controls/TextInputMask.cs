namespace NorveVia.UI.Framework.UiKit.Controls;

using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using NorveVia.UI.Framework.Guards;

/// <summary>
/// One position of a text input mask: the pattern a character there must match and the character
/// shown while the position is empty.
/// </summary>
public sealed class TextInputMaskRegexItem
{
    public TextInputMaskRegexItem(Regex regex, char placeholder)
    {
        Regex = Guard.EnsureArgumentIsNotNull(regex);
        Placeholder = placeholder;
    }

    public Regex Regex { get; }

    public char Placeholder { get; }
}

/// <summary>
/// A text input mask, one item per position; its text is the placeholders of all positions, so a
/// mask of six items with '_' reads "______".
/// </summary>
public sealed class TextInputMaskPlaceholder
{
    public TextInputMaskPlaceholder(IEnumerable<TextInputMaskRegexItem> items)
    {
        Items = Guard.EnsureArgumentIsNotNull(items).ToList();
    }

    public IReadOnlyList<TextInputMaskRegexItem> Items { get; }

    public override string ToString() => new string(Items.Select(item => item.Placeholder).ToArray());
}
