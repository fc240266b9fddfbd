using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.UI.Framework.Events;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Throttlers;
using NorveVia.UI.Framework.Threading.Timers;
using Xunit;

namespace NorveVia.Tests.Framework
{
    public class ThreadingTests
    {
        private sealed class Logic : BaseLogic
        {
            public BaseLogicTask<int> Push(Func<int> work) => PushTask(work);
        }

        private sealed class Listener
        {
            public int Calls { get; private set; }

            public void OnEvent(object sender, EventArgs args) => Calls++;
        }

        [Fact]
        public void ThreadPoolTimerTicksUntilStopped()
        {
            using var ticked = new SemaphoreSlim(0);
            using var timer = TimerFactory.CreateOnTp(() => ticked.Release(), TimeSpan.FromMilliseconds(20));

            Assert.True(timer.Start(TimeSpan.Zero));
            Assert.False(timer.Start());
            Assert.True(ticked.Wait(TimeSpan.FromSeconds(5)));
            Assert.True(ticked.Wait(TimeSpan.FromSeconds(5)));

            Assert.True(timer.Stop());
            Assert.Equal(TimerState.Stopped, timer.State);
            Assert.True(timer.TickExecutionEvent.WaitOne(TimeSpan.FromSeconds(5)));
        }

        [Fact]
        public void ThrottlerMergesCallsMadeWhileARunIsPending()
        {
            int runs = 0;
            using var done = new ManualResetEventSlim();
            using var throttler = DeferredActionFactory.CreateThrottlerOnTp(() => { Interlocked.Increment(ref runs); done.Set(); }, TimeSpan.FromMilliseconds(200));

            throttler.Execute();
            throttler.Execute();
            throttler.Execute();
            Assert.True(done.Wait(TimeSpan.FromSeconds(5)));
            Thread.Sleep(300);
            Assert.Equal(1, runs);
        }

        [Fact]
        public void LogicContinuationsRunInOrderAndSeeTheAntecedentFailure()
        {
            var logic = new Logic();
            var result = logic.Push(() => 20).ContinueWith(value => value + 1);
            var failed = logic.Push(() => throw new InvalidOperationException("first")).ContinueWith(value => value + 1);

            SpinWait.SpinUntil(() => failed.Status == TaskStatus.Faulted && result.Status == TaskStatus.RanToCompletion, TimeSpan.FromSeconds(5));
            Assert.Equal(TaskStatus.RanToCompletion, result.Status);
            Assert.Equal(TaskStatus.Faulted, failed.Status);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static (EventHandler, WeakReference) WrapForCollectedListener(Action<EventHandler> cleanup)
        {
            var listener = new Listener();
            return (WeakEventHandlerFactory.Wrap<EventHandler>(listener.OnEvent, cleanup), new WeakReference(listener));
        }

        [Fact]
        public void WeakHandlerForwardsWhileItsTargetLivesAndCleansUpAfter()
        {
            var listener = new Listener();
            var wrapper = WeakEventHandlerFactory.Wrap<EventHandler>(listener.OnEvent, _ => throw new InvalidOperationException());
            wrapper(this, EventArgs.Empty);
            Assert.Equal(1, listener.Calls);

            EventHandler cleaned = null;
            var (collectedWrapper, reference) = WrapForCollectedListener(handler => cleaned = handler);
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.False(reference.IsAlive);

            collectedWrapper(this, EventArgs.Empty);
            Assert.Same(collectedWrapper, cleaned);
        }
    }
}
