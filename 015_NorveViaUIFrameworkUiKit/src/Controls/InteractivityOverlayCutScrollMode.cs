namespace NorveVia.UI.Framework.UiKit.Controls;

/// <summary>
/// Режим прокрутки к вырезу оверлея.
/// </summary>
public enum InteractivityOverlayCutScrollMode
{
    /// <summary>
    /// ScrollToTop is zero, so it is the default value.
    /// </summary>
    ScrollToTop = 0,
    ScrollToCenter = 1,
}
