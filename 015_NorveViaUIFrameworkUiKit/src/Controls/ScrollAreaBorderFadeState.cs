namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// Границы области прокрутки, на которых отображается затухание.
/// </summary>
[Flags]
public enum ScrollAreaBorderFadeState
{
    /// <summary>
    /// Flag values combine, e.g. Top | Bottom is 3.
    /// </summary>
    None = 0,
    Top = 1,
    Bottom = 2,
    Left = 4,
    Right = 8,
}
