using System;
using System.Collections.Generic;
using NorveVia.UI.Core.Threading;
using Xunit;

namespace NorveVia.Tests.Setup
{
    public class SequentialExecutorTests
    {
        [Fact]
        public void ActionsWaitUntilAllowedThenRunInOrderAndDeferredFailuresAreOnlyReported()
        {
            var executor = new SequentialExecutor();
            var log = new List<string>();
            Exception reported = null;
            executor.ActionException += (_, ex) => reported = ex;

            executor.Execute(() => log.Add("a"));
            executor.Execute(() => throw new InvalidOperationException("deferred"));
            executor.Execute(() => log.Add("b"));
            Assert.Empty(log);

            executor.AllowExecutingAndExecuteDeferredActions();

            Assert.Equal(new[] { "a", "b" }, log);
            Assert.Equal("deferred", reported?.Message);
        }

        [Fact]
        public void DirectFailureIsRethrownAndDoesNotBlockLaterActions()
        {
            var executor = new SequentialExecutor();
            executor.AllowExecutingAndExecuteDeferredActions();
            var ran = false;

            Assert.Throws<InvalidOperationException>(() => executor.Execute(() => throw new InvalidOperationException()));
            executor.Execute(() => ran = true);

            Assert.True(ran);
            Assert.Throws<ArgumentNullException>(() => executor.Execute(null));
        }
    }
}
