using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using NorveVia.UI.Core.Eka;
using Xunit;

namespace NorveVia.Tests.Core
{
    /// <summary>
    /// The common exception policy: a critical exception is thrown on before anything is logged,
    /// another one is logged after the caller's message, and one from an event handler is only
    /// logged, critical or not.
    /// </summary>
    public class CommonExceptionPolicyTests
    {
        private sealed class Errors : TraceListener
        {
            public List<string> Messages { get; } = new();

            public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string message)
            {
                if (eventType == TraceEventType.Error && message.Contains("policy-test"))
                {
                    lock (Messages)
                    {
                        Messages.Add(message);
                    }
                }
            }

            public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args) =>
                TraceEvent(eventCache, source, eventType, id, args == null ? format : string.Format(format, args));

            public override void Write(string message)
            {
            }

            public override void WriteLine(string message)
            {
            }
        }

        [Fact]
        public void CriticalExceptionsAreThrownOnOthersLoggedAndHandlerExceptionsOnlyLogged()
        {
            var errors = new Errors();
            Trace.Listeners.Add(errors);
            try
            {
                Assert.Throws<OutOfMemoryException>(() => CommonExceptionPolicy.ProcessException(new OutOfMemoryException("policy-test oom")));
                Assert.Throws<AccessViolationException>(() => CommonExceptionPolicy.ProcessExceptionInView(new AccessViolationException("policy-test av")));
                var error = new InvalidOperationException("policy-test broken");
                CommonExceptionPolicy.ProcessException(error, "while saving");
                var critical = new OutOfMemoryException("policy-test handler");
                CommonExceptionPolicy.ProcessExceptionInEventHandler(critical);

                Assert.Equal(new[] { "while saving\n" + error, critical.ToString() }, errors.Messages.ToArray());
            }
            finally
            {
                Trace.Listeners.Remove(errors);
            }
        }
    }
}
