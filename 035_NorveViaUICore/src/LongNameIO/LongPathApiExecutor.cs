using System;
using System.Text;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core.LongNameIO;

/// <summary>
/// Calls a path-returning API with a buffer, doubling the buffer while the API reports
/// BufferNotEnough, up to the longest path the wide functions accept.
/// </summary>
public static class LongPathApiExecutor
{
    private const int InitialCapacity = 260;

    public static Option<string> Execute(Func<StringBuilder, PathApiResult> apiCall)
    {
        Guard.ArgumentIsNotNull(apiCall, nameof(apiCall));

        for (var capacity = InitialCapacity; ; capacity = Math.Min(capacity * 2, LongPath.MaxPathLength))
        {
            var buffer = new StringBuilder(capacity);
            switch (apiCall(buffer))
            {
                case PathApiResult.Ok:
                    return Option.Some(buffer.ToString());
                case PathApiResult.InsufficientBuffer when capacity < LongPath.MaxPathLength:
                    continue;
                default:
                    return Option.None<string>();
            }
        }
    }
}
