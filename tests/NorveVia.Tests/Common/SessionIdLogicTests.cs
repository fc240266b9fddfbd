using System;
using NorveVia.UI.Common.Statistic.UiEventStatistics.SessionId;
using Xunit;

namespace NorveVia.Tests.Common
{
    /// <summary>
    /// Which session id the UI statistics carry before any click or main-window page: the
    /// process's own id, no previous id, and a fresh id for each shown toast.
    /// </summary>
    public class SessionIdLogicTests
    {
        // SessionIdCache traces the cached window, which needs WPF: a plain cache in its place.
        private sealed class Cache : ISessionIdCache
        {
            private CachedSessionId _value;
            public void Set(CachedSessionId cachedSessionId) => _value = cachedSessionId;
            public CachedSessionId Get() => _value;
            public void Clear() => _value = null;
        }

        [Fact]
        public void WithNothingCached_TheProcessSessionIsCurrentAndToastsGetTheirOwn()
        {
            var logic = new SessionIdLogic(new Cache());

            var processSessionId = logic.GetCurrentSessionId();
            Assert.NotEqual(Guid.Empty, processSessionId);
            Assert.Equal(Guid.Empty, logic.GetCurrentSessionIdAsPrevious());
            Assert.Equal(processSessionId, logic.HandleManualClickEvent());

            var toast = logic.HandleToastShownEvent();
            Assert.NotEqual(processSessionId, toast);
            Assert.NotEqual(toast, logic.HandleToastShownEvent());

            logic.HandleMainWindowClosed();
            Assert.Equal(processSessionId, logic.GetCurrentSessionId());
        }
    }
}
