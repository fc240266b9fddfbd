using System;
using NorveVia.UI.Core.Times;
using Xunit;

namespace NorveVia.Tests.Core
{
    public class TimesProviderTests
    {
        [Fact]
        public void SessionIdCacheTimeout_IsTheSessionIdCacheLifeTime()
        {
            var provider = new TimesProvider();

            Assert.Equal(TimeSpan.FromHours(1), provider.GetTimeSpan(TimeId.SessionIdCacheLifeTime));
        }
    }
}
