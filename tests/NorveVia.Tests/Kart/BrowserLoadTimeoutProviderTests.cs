extern alias kart;
using System;
using kart::NorveVia.Kart.UI.Registration.Services;
using kart::NorveVia.Kart.UI.Services;
using NorveVia.UI.Core.Times;
using Xunit;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// The registration page gets the short load timeout on a quiet machine and the long one when
    /// the processor is busy or its load can't be read.
    /// </summary>
    public class BrowserLoadTimeoutProviderTests
    {
        [Theory]
        [InlineData(49.9, 15000)]
        [InlineData(50.0, 60000)]
        [InlineData(double.NaN, 60000)]
        public void ProcessorLoadPicksTheTimeout(double cpuUsage, int expected)
        {
            using var provider = new BrowserLoadTimeoutProvider(new Cpu(cpuUsage), new Times());

            Assert.Equal(expected, provider.GetTimeoutInMilliseconds());
        }

        private sealed class Cpu : IPerformanceCounter
        {
            private readonly double _usage;

            public Cpu(double usage) => _usage = usage;

            public double GetTotalCpuUsage() => _usage;
        }

        private sealed class Times : ITimesProvider
        {
            public event Action<TimeId> TimeChanged { add { } remove { } }

            public TimeSpan GetTimeSpan(TimeId timeId) =>
                timeId == TimeId.KartRegistrationFormLoadTimeout ? TimeSpan.FromSeconds(15)
                : timeId == TimeId.KartRegistrationFormLoadTimeoutLong ? TimeSpan.FromSeconds(60)
                : throw new ArgumentOutOfRangeException(nameof(timeId));
        }
    }
}
