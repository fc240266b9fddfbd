using System;
using System.Collections.Generic;
using System.Threading;
using NorveVia.UI.Framework.Eka.Utility;
using NorveVia.UI.Framework.Threading.Executing;
using Xunit;

namespace NorveVia.Tests.Eka
{
    public sealed class ActionQueueTests
    {
        [Fact]
        public void Enqueue_RunsActionsOneAtATimeInOrder_OnAConcurrentExecutor()
        {
            var queue = new ActionQueue(new LimitedThreadPoolExecutor(4));
            var order = new List<int>();
            int running = 0, overlaps = 0;
            using var done = new ManualResetEventSlim();

            for (int i = 0; i < 200; i++)
            {
                int index = i;
                queue.Enqueue(() =>
                {
                    if (Interlocked.Increment(ref running) > 1) Interlocked.Increment(ref overlaps);
                    order.Add(index);
                    Thread.SpinWait(100);
                    Interlocked.Decrement(ref running);
                    if (index == 199) done.Set();
                });
            }

            Assert.True(done.Wait(TimeSpan.FromSeconds(10)));
            Assert.Equal(0, overlaps);
            Assert.Equal(200, order.Count);
            for (int i = 0; i < 200; i++) Assert.Equal(i, order[i]);
        }

        [Fact]
        public void Enqueue_AfterAFailingAction_StillRunsTheRest()
        {
            var queue = new ActionQueue(new LimitedThreadPoolExecutor(1));
            var ran = new List<string>();
            using var gate = new ManualResetEventSlim();
            using var done = new ManualResetEventSlim();

            queue.Enqueue(() => gate.Wait());
            queue.Enqueue(() => throw new InvalidOperationException("boom"));
            queue.Enqueue(() => ran.Add("after"));
            queue.Enqueue(() => done.Set());
            gate.Set();

            Assert.True(done.Wait(TimeSpan.FromSeconds(10)));
            Assert.Equal(new[] { "after" }, ran);
        }
    }
}
