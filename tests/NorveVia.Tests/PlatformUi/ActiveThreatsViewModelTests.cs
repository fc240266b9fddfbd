using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using NorveVia.Kis.UI.NotificationCenter.ViewModel;
using Xunit;

namespace NorveVia.Tests.PlatformUi
{
    /// <summary>
    /// 028's active threats list reloads through a throttler: a reload asked for while the last one
    /// is finishing on a pool thread still runs, and runs once.
    /// </summary>
    public class ActiveThreatsViewModelTests
    {
        [Fact]
        public void AReloadAskedForWhileTheLastOneFinishesIsNeitherLostNorRunTwice()
        {
            var type = typeof(ActiveThreatsViewModel).GetNestedType("TaskThrottler", BindingFlags.NonPublic);
            var throttler = Activator.CreateInstance(type, CancellationToken.None);
            var enqueue = type.GetMethod("Enqueue");
            var runs = new int[2000];

            for (int i = 0; i < runs.Length; i++)
            {
                int request = i;
                // A first load, then, as it ends, the reload that must follow it.
                enqueue.Invoke(throttler, new object[] { (Action)(() => { }) });
                Thread.SpinWait(i % 200);
                enqueue.Invoke(throttler, new object[] { (Action)(() => Interlocked.Increment(ref runs[request])) });

                var clock = Stopwatch.StartNew();
                while (Volatile.Read(ref runs[request]) == 0 && clock.ElapsedMilliseconds < 10000)
                {
                    Thread.Yield();
                }

                Assert.Equal(1, Volatile.Read(ref runs[request]));
            }

            Thread.Sleep(100);
            Assert.All(runs, count => Assert.Equal(1, count));
        }
    }
}
