/*
 * Pairs a WPF horizontal and vertical alignment for placing text. The static presets cover the
 * nine left/centre/right by top/centre/bottom combinations.
 */
using System.Windows;

namespace NorveVia.Kis.UI.WiFiAnalyzer.Models.Draft;

public struct TextAlignment
{
    /// <summary>
    /// The explicit constructor makes new() run the property initialisers. default(TextAlignment)
    /// skips them and yields Left/Top, because both enums start at Left and Top.
    /// </summary>
    public TextAlignment()
    {
    }

    public HorizontalAlignment HorizontalAlignment { get; init; } = HorizontalAlignment.Left;

    /// <summary>
    /// Bottom is the default only through new(); a default value of the struct gets Top.
    /// </summary>
    public VerticalAlignment VerticalAlignment { get; init; } = VerticalAlignment.Bottom;

    /// <summary>
    /// Each preset builds a fresh value on every access, overriding one or both of the constructor
    /// defaults.
    /// </summary>
    public static TextAlignment LeftTop => new() { HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Top };

    public static TextAlignment RightTop => new() { HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Top };

    public static TextAlignment CenterTop => new() { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Top };

    public static TextAlignment LeftBottom => new() { HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Bottom };

    public static TextAlignment RightBottom => new() { HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Bottom };

    public static TextAlignment CenterBottom => new() { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Bottom };
    
    public static TextAlignment LeftCenter => new() { HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Center };

    public static TextAlignment RightCenter => new() { HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Center };
    
    public static TextAlignment Center => new() { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
}
