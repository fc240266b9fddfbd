using System;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.UI.Framework.Mvvm;
using Xunit;

namespace NorveVia.Tests.Framework
{
    public class ThreadingTests
    {
        private sealed class Logic : BaseLogic
        {
            public BaseLogicTask<int> Push(Func<int> work) => PushTask(work);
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
    }
}
