using System.Collections.Generic;
using System.Diagnostics;
using NorveVia.Setup.UI.InteropLayer;
using Xunit;

namespace NorveVia.Tests.Setup
{
    /// <summary>
    /// The setup host's tracer before the UI's tracing is up: messages wait until the flush, then
    /// go straight through, each once and in order.
    /// </summary>
    public class EarlyTracerTests
    {
        [Fact]
        public void MessagesBeforeTheFlushAreHeldAndDeliveredOnceInOrder()
        {
            var traced = new List<string>();
            var tracer = new EarlyTracer();

            tracer.TraceInfo("first");
            tracer.SetTracer((type, message) => traced.Add($"{type}:{message}"));
            tracer.TraceError("second");
            Assert.Empty(traced);

            tracer.FlushLogs();
            tracer.TraceInfo("third");
            tracer.FlushLogs();

            Assert.Equal(new[] { "Information:first", "Error:second", "Information:third" }, traced);
        }
    }
}
