extern alias setupcore;
using System;
using System.Diagnostics;
using setupcore::NorveVia.UI.Core.Eka;
using Xunit;

namespace NorveVia.Tests.Setup
{
    /// <summary>
    /// 036's exception policy for the setup UI: out-of-memory and access violations pass on to the caller,
    /// any other exception is only traced as an error, after the caller's message when one is given.
    /// </summary>
    public class SetupCommonExceptionPolicyTests
    {
        private sealed class Listener : TraceListener
        {
            public string Text { get; private set; } = string.Empty;

            public override void Write(string message) => Text += message;

            public override void WriteLine(string message) => Text += message + "\n";
        }

        [Fact]
        public void OnlyCriticalExceptionsPassOnAndOthersAreTracedAfterTheMessage()
        {
            var critical = new OutOfMemoryException();
            var listener = new Listener();
            Trace.Listeners.Add(listener);
            try
            {
                CommonExceptionPolicy.ProcessException(new InvalidOperationException("setup-page-failed"), "while showing page");

                Assert.Same(critical, Assert.Throws<OutOfMemoryException>(() => CommonExceptionPolicy.ProcessException(critical)));
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }

            Assert.Contains("while showing page\nSystem.InvalidOperationException: setup-page-failed", listener.Text);
        }
    }
}
