namespace NorveVia.UI.Core.Browser;

/// <summary>
/// Settings that a caller hands to an Edge browser control when creating it.
/// </summary>
public sealed class EdgeBrowserConfiguration
{
    /// <summary>
    /// Called with each message that the loaded page posts to the host.
    /// </summary>
    public Action<WebMessage> WebMessageReciever { get; set; }
}
