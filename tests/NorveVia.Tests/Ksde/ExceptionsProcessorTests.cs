extern alias ksde;
using System;
using System.Collections.Generic;
using ksde::NorveVia.Ksde.UI;
using Xunit;

namespace NorveVia.Tests.Ksde
{
    /// <summary>
    /// The loader's startup filter (055): a failing start is shown to the filter while its stack
    /// is still intact, before the start's own cleanup runs, and still reaches the caller.
    /// </summary>
    public class ExceptionsProcessorTests
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void FilterSeesFailureBeforeCleanupAndFailureStillReachesCaller(bool filterAnswer)
        {
            var order = new List<string>();
            var failure = new InvalidOperationException("start failed");

            var thrown = Assert.Throws<InvalidOperationException>(() =>
                ExceptionsProcessor.ExecuteActionWithExceptionFilter(
                    () =>
                    {
                        try
                        {
                            throw failure;
                        }
                        finally
                        {
                            order.Add("cleanup");
                        }
                    },
                    e =>
                    {
                        order.Add(e == failure ? "filter" : "other");
                        return filterAnswer;
                    }));

            Assert.Same(failure, thrown);
            Assert.Equal(new[] { "filter", "cleanup" }, order);
        }

        [Fact]
        public void SuccessfulStartNeverCallsTheFilter()
        {
            var ran = false;
            ExceptionsProcessor.ExecuteActionWithExceptionFilter(() => ran = true, _ => throw new Exception("filter called"));
            Assert.True(ran);
        }
    }
}
