using System.Collections.Generic;
using Prism.Events;
using Xunit;

namespace NorveVia.Tests.Stubs
{
    public class EventAggregatorTests
    {
        private sealed class TextEvent : PubSubEvent<string>
        {
        }

        [Fact]
        public void Subscribers_of_the_shared_event_get_each_payload_until_they_unsubscribe()
        {
            var aggregator = new EventAggregator();
            var first = new List<string>();
            var second = new List<string>();

            var token = aggregator.GetEvent<TextEvent>().Subscribe(first.Add);
            aggregator.GetEvent<TextEvent>().Subscribe(second.Add);
            aggregator.GetEvent<TextEvent>().Publish("a");
            aggregator.GetEvent<TextEvent>().Unsubscribe(token);
            aggregator.GetEvent<TextEvent>().Publish("b");

            Assert.Equal(new[] { "a" }, first);
            Assert.Equal(new[] { "a", "b" }, second);
        }
    }
}
