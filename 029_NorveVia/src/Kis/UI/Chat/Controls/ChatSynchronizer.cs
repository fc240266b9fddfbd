/*
 * Keeps one process-wide list of ChatControl instances so callers can ask whether any chat still
 * has pending messages, take a snapshot of the registered controls, or dump their state for
 * tracing. The list is a plain List shared without locking, so every member except TraceState
 * asserts it runs on the UI thread. TraceState instead runs its work synchronously on the UI
 * thread, so it can be called from any thread.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.Kis.UI.Chat.Controls;

public static class ChatSynchronizer
{
    /// <summary>
    /// Duplicates are allowed; RemoveChatControl drops only the first matching entry.
    /// </summary>
    private static readonly List<ChatControl> ChatControls = new List<ChatControl>();

    public static bool HasPendingMessages
    {
        get
        {
            Guard.AssertIsUiThread();
            // Returns false when no controls are registered.
            return ChatControls.Any(x => x.HasPendingMessages);
        }
    }

    internal static void AddChatControl([NotNull] ChatControl chatControl)
    {
        Guard.AssertIsUiThread();
        Guard.ArgumentIsNotNull(chatControl, nameof(chatControl));
        ChatControls.Add(chatControl);
    }

    internal static void RemoveChatControl([NotNull] ChatControl chatControl)
    {
        Guard.AssertIsUiThread();
        Guard.ArgumentIsNotNull(chatControl, nameof(chatControl));
        ChatControls.Remove(chatControl);
    }
    
    internal static ChatControl[] GetChatControls()
    {
        Guard.AssertIsUiThread();
        // Returns a copy, so callers can iterate while controls are added or removed.
        return ChatControls.ToArray();
    }

    internal static string TraceState()
    {
        return NorveVia.UI.Framework.Threading.Executing.Executers.InUiSync(() => $"HasPendingMessages={HasPendingMessages} " +
                                                                         $"Count={ChatControls.Count} " +
                                                                         $"[{string.Join(", ", ChatControls.Select(x => $"(hc={x.GetHashCode()} IsLoaded={x.IsLoaded} HasPendingMessages={x.HasPendingMessages})"))}]");
    }
}
