namespace NorveVia.Kis.UI.AsyncRequests.Queues;

using System;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;

/// <summary>
/// Represents service queue.
/// </summary>
public interface IRequestQueue
{
    /// <summary>
    /// Occurs when async request was added to queue or executed from it.
    /// </summary>
    event Action QueueChanged;

    /// <summary>
    /// Resolves next request that queued in its own queue.
    /// </summary>
    bool ResolveNextAction(IActionRequestResolver actionRequestResolver);
}
