using System;
using System.Collections.Generic;
using System.Threading;
using NorveVia.Kis.UI.NetworkMonitor.Service;
using NorveVia.UI.Core.Threading;
using Xunit;

namespace NorveVia.Tests.Core
{
#pragma warning disable CS0618 // the throttles are marked obsolete but still used by the settings and feature providers
    public class ThrottleTests
    {
        [Fact]
        public void ExecutionThrottleFoldsRequestsMadeDuringAPassIntoOneMorePass()
        {
            var passes = 0;
            var firstPassRunning = new ManualResetEventSlim();
            var releaseFirstPass = new ManualResetEventSlim();
            var secondPassDone = new ManualResetEventSlim();
            var throttle = new ExecutionThrottle(() =>
            {
                if (Interlocked.Increment(ref passes) == 1)
                {
                    firstPassRunning.Set();
                    releaseFirstPass.Wait(TimeSpan.FromSeconds(10));
                }
                else
                {
                    secondPassDone.Set();
                }
            });

            throttle.RequestExecution();
            Assert.True(firstPassRunning.Wait(TimeSpan.FromSeconds(10)));
            throttle.RequestExecution();
            throttle.RequestExecution();
            throttle.RequestExecution();
            releaseFirstPass.Set();

            Assert.True(secondPassDone.Wait(TimeSpan.FromSeconds(10)));
            Thread.Sleep(200);
            Assert.Equal(2, Volatile.Read(ref passes));
        }

        [Fact]
        public void ExecutionThrottleRunsAgainAfterAFailingPass()
        {
            var passes = 0;
            var secondPassDone = new ManualResetEventSlim();
            var throttle = new ExecutionThrottle(() =>
            {
                if (Interlocked.Increment(ref passes) == 1)
                    throw new InvalidOperationException("first pass fails");
                secondPassDone.Set();
            });

            throttle.RequestExecution();
            Assert.True(SpinWait.SpinUntil(() => Volatile.Read(ref passes) == 1, TimeSpan.FromSeconds(10)));
            throttle.RequestExecution();

            Assert.True(secondPassDone.Wait(TimeSpan.FromSeconds(10)));
        }

        [Fact]
        public void ThreadPoolEventThrottleRunsOnceWithTheLatestArgumentAndSurvivesAFailingAction()
        {
            var seen = new List<int>();
            var ran = new ManualResetEventSlim();
            var throttle = new ThreadPoolEventThrottle<int>(arg =>
            {
                lock (seen) seen.Add(arg);
                ran.Set();
                if (arg < 0) throw new InvalidOperationException("action failed");
            }, TimeSpan.FromMilliseconds(300));

            throttle.RequestExecution(-1);
            throttle.RequestExecution(-2);
            Assert.True(ran.Wait(TimeSpan.FromSeconds(10)));
            ran.Reset();
            throttle.RequestExecution(3);
            Assert.True(ran.Wait(TimeSpan.FromSeconds(10)));
            Thread.Sleep(200);

            lock (seen) Assert.Equal(new[] { -2, 3 }, seen);
        }

        [Fact]
        public void ThrottledFuncServesTheCachedResultWithinTheIntervalAndRetriesAfterAFailure()
        {
            var calls = 0;
            var fail = true;
            var func = ThrottledFunc<int>.ThrottleFunc(() =>
            {
                calls++;
                if (fail) throw new InvalidOperationException("not yet");
                return calls;
            }, TimeSpan.FromHours(1));

            Assert.Throws<InvalidOperationException>(() => func.Execute());
            fail = false;
            Assert.Equal(2, func.Execute());
            Assert.Equal(2, func.Execute());
            func.ClearCache();
            Assert.Equal(3, func.Execute());
        }
    }
#pragma warning restore CS0618
}
