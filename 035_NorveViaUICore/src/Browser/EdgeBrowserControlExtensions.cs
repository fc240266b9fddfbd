using System.Globalization;
using System.Windows.Media;

namespace NorveVia.UI.Core.Browser;

/// <summary>
/// Page helpers over a browser control's script interface.
/// </summary>
public static class EdgeBrowserControlExtensions
{
    /// <summary>
    /// Sets the page body's background to the given colour; onCompleted runs once the page has
    /// run the script.
    /// </summary>
    public static void SetHtmlBodyColor(this EdgeBrowserControlBase browserControl, Color color, Action onCompleted)
    {
        var alpha = (color.A / 255.0).ToString(CultureInfo.InvariantCulture);
        browserControl.InvokeScript(
            $"document.body.style.backgroundColor = 'rgba({color.R}, {color.G}, {color.B}, {alpha})'",
            _ => onCompleted?.Invoke());
    }
}
