namespace NorveVia.UI.Core.Browser;

/// <summary>
/// The control runs the custom scripts of its options itself (<see cref="CustomScriptsExecuter"/>).
/// </summary>
public abstract partial class EdgeBrowserControlCommon : IAsyncCustomScriptsProcessor
{
    /// <summary>
    /// The rendered width of the page, such as "812.5px".
    /// </summary>
    private string GetHtmlWidthScript => "window.getComputedStyle(document.documentElement).width";

    /// <summary>
    /// The rendered height of the page, such as "600px".
    /// </summary>
    private string GetHtmlHeightScript => "window.getComputedStyle(document.documentElement).height";

    /// <summary>
    /// The number of the width set in the page's own html style, such as 600 for "600px"; an empty
    /// string when the style sets no number (so that dimension is not resized, and the other still may be).
    /// </summary>
    protected string GetHtmlWidthValueInStyleScript => "(function(){var v=parseFloat(document.documentElement.style.width);return isNaN(v)?'':v;})()";

    /// <summary>
    /// The number of the height set in the page's own html style, such as 600 for "600px"; an empty
    /// string when the style sets none.
    /// </summary>
    protected string GetHtmlHeightValueInStyleScript => "(function(){var v=parseFloat(document.documentElement.style.height);return isNaN(v)?'':v;})()";

    /// <summary>
    /// The unit of the width set in the page's own html style, such as "px" for "600px" or "%" for
    /// "100%"; an empty string when the style sets no width.
    /// </summary>
    protected string GetHtmlWidthUnitInStyleScript => "document.documentElement.style.width.replace(/^[-+]?[0-9.]+/,'')";

    /// <summary>
    /// The unit of the height set in the page's own html style, such as "px" for "600px".
    /// </summary>
    protected string GetHtmlHeightUnitInStyleScript => "document.documentElement.style.height.replace(/^[-+]?[0-9.]+/,'')";
}
