namespace NorveVia.Kis.UI.AsyncRequests.Common;

using System;

/// <summary>
/// Represents in-view-visible cancellable async request.
/// </summary>
public interface ICancelableRequest
{
    /// <summary>
    /// Occurs when request was canceled by service.
    /// </summary>
    event EventHandler CanceledByService;

    /// <summary>
    /// Gets value which indicates whether request was canceled by service or not.
    /// </summary>
    bool IsCanceledByService { get; }

    /// <summary>
    /// Tries to cancel async request.
    /// </summary>
    bool Cancel();
}
