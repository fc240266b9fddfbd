using System.Net;

namespace NorveVia.UI.Core.Browser;

/// <summary>
/// How a resource requested by a page was answered: its HTTP status and, when the request
/// failed below HTTP, the browser's error status.
/// </summary>
public sealed class ResponseState
{
    public ResponseState(HttpStatusCode statusCode, string errorStatus)
    {
        StatusCode = statusCode;
        ErrorStatus = errorStatus;
    }

    public HttpStatusCode StatusCode { get; }

    public string ErrorStatus { get; }
}
