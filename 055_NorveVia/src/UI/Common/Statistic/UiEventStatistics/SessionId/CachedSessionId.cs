/*
 * Immutable record pairing a session Guid with the WPF Window and TriggerType it was captured for;
 * SessionIdCache holds one at a time.
 */
using System;
using System.Windows;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId;

public sealed class CachedSessionId
{
    public CachedSessionId(Guid sessionId, Window window, TriggerType triggerType)
    {
        SessionId = sessionId;
        Window = window;
        TriggerType = triggerType;
    }

    public Guid SessionId { get; }
    public Window Window { get; }
    public TriggerType TriggerType { get; }
}
