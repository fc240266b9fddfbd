/*
 * Immutable pair of the current view session id and the previous one, with ToString printing both
 * in brackets.
 */
using System;

namespace NorveVia.UI.Core.Shared.Statistics.UiEventStatistics.SessionId;

public sealed class SessionIds
{
    public Guid ViewSessionId { get; }
    public Guid PreviousSessionId { get; }

    public SessionIds(Guid viewSessionId, Guid previousSessionId)
    {
        ViewSessionId = viewSessionId;
        PreviousSessionId = previousSessionId;
    }

    public override string ToString()
    {
        return $"[viewSessionId: {ViewSessionId}, prevSessionId: {PreviousSessionId}]";
    }
}
