/*
 * Holds one cached session id: Set stores it, Get reads it, Clear drops it.
 */
using JetBrains.Annotations;

namespace NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId
{
    [PublicAPI]
    public interface ISessionIdCache
    {
        public void Set(CachedSessionId cachedSessionId);

        public CachedSessionId? Get();

        public void Clear();
    }
}
