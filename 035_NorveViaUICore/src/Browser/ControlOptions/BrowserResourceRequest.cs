namespace NorveVia.UI.Core.Browser.ControlOptions;

/// <summary>
/// A request of the browser page that an <see cref="IBrowserRequestResourceHandler"/> answers in
/// place of the network.
/// </summary>
public sealed class BrowserResourceRequest
{
    public BrowserResourceRequest(Stream content)
    {
        Content = content;
    }

    /// <summary>
    /// The request's body; null for a request without one.
    /// </summary>
    public Stream Content { get; }
}
