namespace NorveVia.UI.Core.Browser.Services.Events
{
    /// <summary>
    /// Handles a navigation error reported by <see cref="WebBrowserEvents"/>.
    /// </summary>
    public delegate void WebBrowserNavigateErrorEventHandler(object sender, WebBrowserNavigationErrorEventArgs e);
}
