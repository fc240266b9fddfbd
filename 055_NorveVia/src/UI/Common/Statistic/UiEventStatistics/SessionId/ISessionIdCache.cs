/*
 * Stores, reads and clears a single cached session id.
 */
namespace NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId
{
    public interface ISessionIdCache
    {
        void Set(CachedSessionId cachedSessionId);

        CachedSessionId Get();

        void Clear();
    }
}
