using System;
using System.Threading;
using NorveVia.UI.Core.Threading;
using Xunit;

namespace NorveVia.Tests.Core
{
#pragma warning disable CS0618 // the polling timer is marked obsolete but still used by the backup task rows
    public class PollingTimerTests
    {
        [Fact]
        public void StopAfterTwoStarts_StopsPolling()
        {
            var polls = 0;
            var timer = new PollingTimer(() => Interlocked.Increment(ref polls), TimeSpan.FromMilliseconds(20));

            timer.Start();
            timer.Start();
            Thread.Sleep(100);
            timer.Stop();
            Thread.Sleep(1000);
            var pollsAfterStop = Volatile.Read(ref polls);
            Thread.Sleep(300);

            Assert.Equal(pollsAfterStop, Volatile.Read(ref polls));
        }
    }
#pragma warning restore CS0618
}
