extern alias kart;
using System.Collections.Generic;
using kart::NorveVia.Kart.UI.Services.Scan;
using NorveVia.Platform.NativeInterop.Eka.Product.Bl;
using NorveVia.UI.Core;
using Xunit;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// Whether a scan task waits in the queue: the product's checker answers when it is available;
    /// without it no task is queued and the checker is never created.
    /// </summary>
    public class QueuedOdsTaskCheckerTests
    {
        private sealed class Checker : IQueuedOdsTaskChecker
        {
            public readonly List<string> Asked = new();

            public bool IsQueuedOdsTask(string taskName) { Asked.Add(taskName); return true; }
            public T QueryInterface<T>() => throw new System.NotSupportedException();
        }

        [Theory]
        [InlineData(true, true)]
        [InlineData(false, false)]
        public void OnlyAnAvailableCheckerIsAsked(bool available, bool queued)
        {
            var native = new Checker();
            var created = 0;
            var checker = new QueuedOdsTaskChecker(new OptionalService<IQueuedOdsTaskChecker>(() => available, () => { created++; return native; }));

            Assert.Equal(queued, checker.IsQueuedOdsTask("Scan_Full"));
            Assert.Equal(available ? 1 : 0, created);
            Assert.Equal(available ? new[] { "Scan_Full" } : new string[0], native.Asked);
        }
    }
}
