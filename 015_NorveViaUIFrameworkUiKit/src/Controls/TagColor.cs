namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// The colours of a <see cref="TagButton"/>, one for each tag colour of the palette.
/// </summary>
public enum TagColor
{
    Emerald,
    Grass,
    Marengo,
    Marina,
    Neutral,
    Orange,
    Purple,
    Red,
    Violet,
    Yellow,
}
