extern alias kart;
using System;
using System.Collections.Generic;
using kart::NorveVia.Kart.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration;
using Xunit;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// The Kes trial events handed to the product: a started migration names its source as a
    /// camel-cased JSON string, a shown migration window carries no payload.
    /// </summary>
    public class KesTrialEventsCollectorTests
    {
        private sealed class Collector : IKesTrialEventsCollector
        {
            public readonly List<(string Name, string Value)> Events = new();

            public void AddEvent(string name, string value) => Events.Add((name, value));
            public T QueryInterface<T>() => throw new NotSupportedException();
            public void Dispose() { }
        }

        [Fact]
        public void EachEventIsSentUnderItsNameWithItsPayload()
        {
            var native = new Collector();
            var collector = new KesTrialEventsCollector(native);

            collector.SendUserStartsMigrationEvent(StartMigrationSource.ProtectionPage);
            collector.SendMigrationWindowShownEvent();

            Assert.Equal(new[]
            {
                ("Kes.UserStartMigration", "{\"source\":\"ProtectionPage\"}"),
                ("Kes.StartWindow", string.Empty),
            }, native.Events);
        }
    }
}
