using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.UI.Common;
using Xunit;

namespace NorveVia.Tests.Common
{
    /// <summary>
    /// 001's single-flight task factory: callers share the running task, and once it ends,
    /// however it ends, the next call starts a new one with its own argument.
    /// </summary>
    public class SingletonTaskFactoryTests
    {
        [Fact]
        public void CallersShareTheRunningTaskAndANewOneStartsAfterItEnds()
        {
            var started = new List<(int Argument, TaskCompletionSource<string> Source)>();
            var factory = new SingletonTaskFactory<int, string>(argument =>
            {
                var source = new TaskCompletionSource<string>();
                started.Add((argument, source));
                return source.Task;
            });

            var first = factory.GetTask(1);
            Assert.Same(first, factory.GetTask(2));
            Assert.Single(started);

            started[0].Source.SetException(new InvalidOperationException());
            Task second = null;
            Assert.True(SpinWait.SpinUntil(() => (second = factory.GetTask(3)) != first, TimeSpan.FromSeconds(5)));
            Assert.Equal(new[] { 1, 3 }, started.ConvertAll(s => s.Argument));

            started[1].Source.SetResult("done");
            Assert.True(SpinWait.SpinUntil(() => factory.GetTask(4) != second, TimeSpan.FromSeconds(5)));
            Assert.Equal(3, started.Count);
        }
    }
}
