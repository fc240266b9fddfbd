namespace NorveVia.Kis.UI.AsyncRequests.Alerts.Handlers;

using NorveVia.Kis.UI.AsyncRequests.Common;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Platform.Services.Settings;

/// <summary>
/// Represents async request from services.
/// </summary>
public interface IAlertRequest : ICancelableRequest
{
    /// <summary>
    /// Gets async request identifier.
    /// </summary>
    PragueMessageIdentifier Id { get; }

    /// <summary>
    /// Gets async request argument struct.
    /// </summary>
    PragueStruct Data { get; }

    /// <summary>
    /// Gets cancel token if cancelable.
    /// </summary>
    uint? CancelToken { get; }

    /// <summary>
    /// Creates <see cref="PragueMessageArgs"/> for sending via architecture.
    /// </summary>
    PragueMessageArgs CreatePragueMessageArgs();

    /// <summary>
    /// Sends async response according alert action.
    /// </summary>
    /// <param name="errorCode">Error of <see cref="PragueErrorCode"/>.</param>
    void SetAlertResult(PragueErrorCode errorCode);
}
