/*
 * Scroll choices on opening a view; NoScroll is the zero default.
 */
namespace NorveVia.Ksde.UI.Settings.ViewModel
{
    public enum ScrollScenario
    {
        NoScroll,
        ScrollToSplitTunneling
    }
}
