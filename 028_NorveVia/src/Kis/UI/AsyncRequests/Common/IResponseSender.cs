namespace NorveVia.Kis.UI.AsyncRequests.Common;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.RequestQueue;

/// <summary>
/// Contains methods of sending async requests responses.
/// </summary>
public interface IResponseSender
{
    /// <summary>
    /// Sends async response with <see cref="RequestResult"/>.
    /// </summary>
    bool SendResponse(RequestResult result);

    /// <summary>
    /// Sends async response with <see cref="EkaStruct"/> response data and <see cref="RequestResult"/>.
    /// </summary>
    bool SendResponse(RequestResult result, EkaStruct response);
}
