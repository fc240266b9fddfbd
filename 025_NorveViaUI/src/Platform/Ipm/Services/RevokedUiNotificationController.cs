/*
 * Records revoked notification tags in a thread-safe queue that holds only the most recent ten.
 * IsNotificationRevoked checks membership in that queue, and each revocation is recorded there
 * before the base class handles it.
 */
using System.Collections.Concurrent;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Core.Shared.Ipm;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Platform.Ipm.Services;

/// <inheritdoc cref="NorveVia.UI.Core.Shared.Ipm.RevokedUiNotificationControllerBase" />
public sealed class RevokedUiNotificationController : RevokedUiNotificationControllerBase
{
    private const int HistoryLength = 10;
    private readonly ConcurrentQueue<string> _revokedTags = new();

    /// <inheritdoc />
    public RevokedUiNotificationController(UINotificationQueueEventsSubscription subscription)
        : base(subscription)
    {
    }

    /// <summary>
    /// Scans at most ten tags. A tag that later revocations have pushed out reports false again.
    /// </summary>
    public override bool IsNotificationRevoked(string tag)
        => _revokedTags.Contains(tag);

    protected override void ProcessRevocationByTag(string tag)
    {
        _revokedTags.Enqueue(tag);
        // Trims after adding, so at most HistoryLength tags remain; the loop also absorbs
        // concurrent additions.
        while (_revokedTags.Count > HistoryLength)
        {
            if (_revokedTags.TryDequeue(out var result))
            {
                Trace.TraceInformation($"RevokedUiNotification dequeue {result}");
            }
        }

        // The base handling runs after the tag is recorded.
        base.ProcessRevocationByTag(tag);
    }
}
