using System;
using System.IO;
using NorveVia.UI.Framework.Eka.Log;
using Xunit;

namespace NorveVia.Tests.Eka
{
    public sealed class ManagedTracerTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "eka-tracer-" + Guid.NewGuid().ToString("N"));

        public ManagedTracerTests() => Directory.CreateDirectory(_folder);

        public void Dispose() => Directory.Delete(_folder, true);

        [Fact]
        public void Trace_WritesHeaderAndTaggedLines_UntilClosed()
        {
            var primary = Path.Combine(_folder, "primary.log");
            var tracer = new EkaManagedTracer(primary, "extra header");

            tracer.Trace(EkaTraceLevel.Warn, "first");
            tracer.Close();
            tracer.Trace(EkaTraceLevel.Warn, "after close");

            var lines = File.ReadAllLines(primary);
            Assert.Equal("Trace File", lines[0]);
            Assert.Contains(lines, l => l.EndsWith("\tINF\tHeader\textra header"));
            Assert.Contains(lines, l => l.EndsWith("\tWRN\tfirst"));
            Assert.DoesNotContain(lines, l => l.Contains("after close"));
            Assert.Equal(primary, tracer.FileName);
        }

        [Fact]
        public void AddFile_CopiesLinesUntilItsHandleIsDisposed()
        {
            var primary = Path.Combine(_folder, "primary.log");
            var extra = Path.Combine(_folder, "extra.log");
            var tracer = new EkaManagedTracer(primary);

            var handle = tracer.AddFile(extra);
            tracer.Trace(EkaTraceLevel.Info, "shared");
            Assert.Equal(new[] { extra }, tracer.AdditionalFiles);

            handle.Dispose();
            tracer.Trace(EkaTraceLevel.Info, "primary only");
            tracer.Close();

            Assert.Empty(tracer.AdditionalFiles);
            var extraText = File.ReadAllText(extra);
            Assert.Contains("\tINF\tshared", extraText);
            Assert.DoesNotContain("primary only", extraText);
            Assert.Contains("primary only", File.ReadAllText(primary));
        }
    }
}
