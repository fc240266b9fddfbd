namespace NorveVia.UI.Core.Browser.ControlOptions;

/// <summary>
/// The answer an <see cref="IBrowserRequestResourceHandler"/> gives the browser page: the body,
/// the HTTP status and the raw header lines.
/// </summary>
public sealed class BrowserResourceResponse
{
    public BrowserResourceResponse(Stream content, int statusCode, string reasonPhrase, string headers)
    {
        Content = content;
        StatusCode = statusCode;
        ReasonPhrase = reasonPhrase;
        Headers = headers;
    }

    public Stream Content { get; }

    public int StatusCode { get; }

    public string ReasonPhrase { get; }

    /// <summary>
    /// Header lines such as "Content-Type: text/html", separated by CRLF.
    /// </summary>
    public string Headers { get; }

    /// <summary>
    /// A 200 OK answer with the given body and headers.
    /// </summary>
    public static BrowserResourceResponse Success(Stream content, string headers) => new BrowserResourceResponse(content, 200, "OK", headers);
}
