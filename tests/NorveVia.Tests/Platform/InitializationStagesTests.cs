using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Lifetime;
using Xunit;

namespace NorveVia.Tests.Platform
{
    public class InitializationStagesTests
    {
        private static readonly ConcurrentQueue<string> Order = new ConcurrentQueue<string>();

        public abstract class RecordingStage : BaseInitializationStage
        {
            protected override void Run(IUnityContainer container)
            {
                Thread.Sleep(GetType() == typeof(SlowStage) ? 100 : 0);
                Order.Enqueue(GetType().Name);
            }
        }

        public sealed class FirstStage : RecordingStage { }
        public sealed class SlowStage : RecordingStage { }
        public sealed class FastStage : RecordingStage { }
        public sealed class LastStage : RecordingStage { }

        [Fact]
        public void AStageAfterAWaitStageStartsOnlyOnceEveryAwaitedStageHasCompleted()
        {
            Order.Clear();
            var container = new UnityContainer();
            foreach (var type in new[] { typeof(FirstStage), typeof(SlowStage), typeof(FastStage), typeof(LastStage) })
                container.RegisterType(type, type, LifetimeType.Singleton, null);
            var configuration = new InitializationStagesConfiguration(container);

            var first = configuration.RegisterStage<FirstStage>();
            var slow = first.ContinueWith<SlowStage>();
            var fast = first.ContinueWith<FastStage>();
            configuration.RegisterWaitStage(slow, fast).ContinueWith<LastStage>();
            configuration.Run();

            var last = container.Resolve<LastStage>();
            Assert.True(SpinWait.SpinUntil(() => last.IsCompleted, TimeSpan.FromSeconds(10)));
            var order = new List<string>(Order);
            Assert.Equal(new[] { "FirstStage", "FastStage", "SlowStage", "LastStage" }, order);
        }

        [Fact]
        public void ContinuationsWaitForTheStageAndRunAtOnceAfterIt()
        {
            IInitializationStage stage = new FastStage();
            var calls = new List<string>();
            stage.ContinueWith(() => calls.Add("before"));
            Assert.False(stage.IsCompleted);

            stage.Run(new UnityContainer());
            stage.WaitCompletion(true);
            stage.ContinueWith(() => calls.Add("after"));

            Assert.Equal(new[] { "before", "after" }, calls);
        }
    }
}
