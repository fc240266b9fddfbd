namespace NorveVia.UI.Core.Browser;

using Microsoft.Web.WebView2.Core;

public abstract partial class EdgeBrowserControlCommon
{
    /// <summary>
    /// The product pages ask for no device or site permission: each request (camera, microphone,
    /// location, notifications, ...) is denied, so no permission prompt is shown over the product window.
    /// </summary>
    private void OnPermissionRequested(object? sender, CoreWebView2PermissionRequestedEventArgs e)
    {
        this.TraceInformation($"{nameof(this.OnPermissionRequested)}, {nameof(e.PermissionKind)}={e.PermissionKind}, {nameof(e.Uri)}={e.Uri}: denied");
        e.State = CoreWebView2PermissionState.Deny;
    }
}
