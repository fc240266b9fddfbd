namespace NorveVia.UI.Core.Visuals.Controls.HtmlBlock;

/// <summary>
/// For executing navigation type command
/// </summary>
public interface IHtmlBlockNavigationCallback
{
    /// <summary>
    /// The uri may be null; target is always passed.
    /// </summary>
    void Navigate(Uri? uri, string target);
}
