using System;
using System.Collections.Generic;
using System.Diagnostics;
using NorveVia.UI.Framework.Eka.Log;
using Xunit;

namespace NorveVia.Tests.Eka
{
    public class TraceLevelTests
    {
        [Theory]
        [InlineData(TraceEventType.Critical, EkaTraceLevel.Critical)]
        [InlineData(TraceEventType.Error, EkaTraceLevel.Critical)]
        [InlineData(TraceEventType.Warning, EkaTraceLevel.Warn)]
        [InlineData(TraceEventType.Information, EkaTraceLevel.Info)]
        [InlineData(TraceEventType.Verbose, EkaTraceLevel.Debug)]
        public void ConvertToTraceLevel_MapsEachEventType(TraceEventType eventType, EkaTraceLevel expected)
        {
            Assert.Equal(expected, EkaTraceLevelConverter.ConvertToTraceLevel(eventType));
        }

        [Theory]
        [InlineData(EkaTraceLevel.Debug, TraceEventType.Verbose)]
        [InlineData(EkaTraceLevel.Info, TraceEventType.Information)]
        [InlineData(EkaTraceLevel.Important, TraceEventType.Warning)]
        [InlineData(EkaTraceLevel.Critical, TraceEventType.Error)]
        [InlineData(EkaTraceLevel.None, default(TraceEventType))]
        public void ConvertToEventType_UsesTheThresholds(EkaTraceLevel level, TraceEventType expected)
        {
            Assert.Equal(expected, EkaTraceLevelConverter.ConvertToEventType(level));
        }

        [Fact]
        public void Backend_ForwardsWithTheConvertedLevel()
        {
            var tracer = new RecordingTracer();
            var backend = new EkaTracerBackend(tracer);

            backend.Trace("message", TraceEventType.Warning);
            backend.Flush();

            Assert.Equal((EkaTraceLevel.Warn, "message"), Assert.Single(tracer.Lines));
            Assert.Equal(1, tracer.Flushes);
            Assert.Throws<ArgumentNullException>(() => backend.Trace(null, TraceEventType.Information));
            Assert.Throws<ArgumentNullException>(() => new EkaTracerBackend(null));
        }

        private sealed class RecordingTracer : IEkaTracer
        {
            public List<(EkaTraceLevel, string)> Lines { get; } = new List<(EkaTraceLevel, string)>();
            public int Flushes { get; private set; }
            public EkaTraceLevel GetMaxTraceLevel() => EkaTraceLevel.Debug;
            public void Trace(EkaTraceLevel level, string message) => Lines.Add((level, message));
            public void Flush() => Flushes++;
        }
    }
}
