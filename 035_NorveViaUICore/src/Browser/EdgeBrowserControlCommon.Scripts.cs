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
}
